/*
 * The media bin: its clips, the selected clips and the caret clip, each with a change event.
 * A change of the clips drops removed clips from the selection and the caret; a change of the
 * selection sets each clip's Selected flag, and a flag set elsewhere changes the selection.
 * Files are taken in as new clips (their stream info read through the media decoder), clips are
 * removed, moved and renamed here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using melveLia.MedullaClr.MediaClr;
using melveLia.pSystemClr.ContainerClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
	public class MediaBinComponent : Component
	{
		IMediaClipCollection mBinClips;
		MediaClipCollection mSelectedClips = new MediaClipCollection();
		MediaClip mCaretClip;
		bool mMultiSelectEnabled = true;
		List<MediaClip> mWatchedClips = new List<MediaClip>();

		public event EventHandler BinClipsChanged;
		public event EventHandler SelectedClipsChanged;
		public event EventHandler CaretClipChanged;
		public event EventHandler<MediaClipEventArgs> ClipPropertyChanged;

		public MediaBinComponent()
		{
			mSelectedClips.Modified += PrvSelectedClipsModified;
			BinClips = new MediaClipCollection();
		}

		public MediaBinComponent(IContainer container) : this()
		{
			container.Add(this);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IMediaClipCollection BinClips
		{
			get { return mBinClips; }
			set
			{
				if (mBinClips != value)
				{
					if (mBinClips is ContainerCollection<MediaClip>)
					{
						((ContainerCollection<MediaClip>)mBinClips).Modified -= PrvBinClipsModified;
					}
					mBinClips = value;
					if (mBinClips is ContainerCollection<MediaClip>)
					{
						((ContainerCollection<MediaClip>)mBinClips).Modified += PrvBinClipsModified;
					}
					PrvBinClipsModified(this, EventArgs.Empty);
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IMediaClipCollection SelectedClips
		{
			get { return mSelectedClips; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public MediaClip CaretClip
		{
			get { return mCaretClip; }
			set
			{
				if (mCaretClip != value)
				{
					mCaretClip = value;
					if (CaretClipChanged != null)
					{
						CaretClipChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		[DefaultValue(true)]
		public bool MultiSelectEnabled
		{
			get { return mMultiSelectEnabled; }
			set { mMultiSelectEnabled = value; }
		}

		/// <summary>
		/// An empty bin of its own, nothing selected.
		/// </summary>
		public void Defaults()
		{
			BinClips = new MediaClipCollection();
		}

		void PrvBinClipsModified(object sender, EventArgs e)
		{
			foreach (MediaClip clip in mWatchedClips)
			{
				clip.SelectedChanged -= PrvClipSelectedChanged;
			}
			mWatchedClips = (mBinClips == null) ? new List<MediaClip>() : new List<MediaClip>(mBinClips);
			foreach (MediaClip clip in mWatchedClips)
			{
				clip.SelectedChanged += PrvClipSelectedChanged;
			}
			List<MediaClip> kept = new List<MediaClip>();
			foreach (MediaClip clip in mSelectedClips)
			{
				if ((mBinClips != null) && mBinClips.Contains(clip))
				{
					kept.Add(clip);
				}
			}
			mSelectedClips.Exchange(kept);
			if ((mCaretClip != null) && ((mBinClips == null) || !mBinClips.Contains(mCaretClip)))
			{
				CaretClip = null;
			}
			PrvUpdateSelectedFlags();
			if (BinClipsChanged != null)
			{
				BinClipsChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// A clip whose Selected flag was set goes into the selection, one whose flag was
		/// cleared leaves it.
		/// </summary>
		void PrvClipSelectedChanged(object sender, EventArgs e)
		{
			MediaClip clip = (MediaClip)sender;
			if (clip.Selected != mSelectedClips.Contains(clip))
			{
				if (clip.Selected)
				{
					mSelectedClips.Add(clip);
				}
				else
				{
					mSelectedClips.Remove(clip);
				}
			}
		}

		void PrvSelectedClipsModified(object sender, EventArgs e)
		{
			PrvUpdateSelectedFlags();
			if (SelectedClipsChanged != null)
			{
				SelectedClipsChanged(this, EventArgs.Empty);
			}
		}

		void PrvUpdateSelectedFlags()
		{
			if (mBinClips != null)
			{
				foreach (MediaClip clip in mBinClips)
				{
					clip.Selected = mSelectedClips.ContainsGID(clip.GID);
				}
			}
		}

		/// <summary>
		/// New clips for the files, at index (-1 or past the end: appended). Each gets an output
		/// name of its own and, where the decoder opens the file, its stream info.
		/// </summary>
		public void InsertMediaRange(int index, IEnumerable<String> files)
		{
			List<MediaClip> clips = new List<MediaClip>(mBinClips);
			if ((index < 0) || (index > clips.Count))
			{
				index = clips.Count;
			}
			MediaClipCollection names = new MediaClipCollection();
			names.AddRange(clips);
			foreach (String file in files)
			{
				MediaClip clip = new MediaClip();
				clip.FileName = file;
				clip.OutputFileName = MediaClipCollection.FindUniqueOutputFileName(names, Path.GetFileName(file));
				clip.Status = File.Exists(file) ? MediaClip.StatusType.Online : MediaClip.StatusType.Lost;
				ISuperMedia media = SuperMedia.FromPath(file, Guid.Empty, null);
				if (media != null)
				{
					clip.VideoStreamInf = media.VideoStreamInf;
					media.Close();
				}
				names.Add(clip);
				clips.Insert(index++, clip);
			}
			mBinClips.Exchange(clips);
		}

		public void RemoveMediaRange(IEnumerable<MediaClip> clips)
		{
			mBinClips.RemoveRange(clips);
		}

		public void MoveBefore(MediaClip clip, MediaClip next)
		{
			PrvMove(clip, next, 0);
		}

		public void MoveAfter(MediaClip clip, MediaClip next)
		{
			PrvMove(clip, next, 1);
		}

		void PrvMove(MediaClip clip, MediaClip next, int after)
		{
			if (clip == next)
			{
				return;
			}
			List<MediaClip> clips = new List<MediaClip>(mBinClips);
			clips.Remove(clip);
			clips.Insert(clips.IndexOf(next) + after, clip);
			mBinClips.Exchange(clips);
		}

		/// <summary>
		/// newName is the name without folder and extension (as the list shows it); the clip keeps
		/// the folder and extension of its output file.
		/// </summary>
		static String PrvRenamed(MediaClip clip, String newName)
		{
			return Path.Combine(Path.GetDirectoryName(clip.OutputFileName), newName + Path.GetExtension(clip.OutputFileName));
		}

		/// <summary>
		/// A name is refused when it is empty, holds characters no file name may hold, or another
		/// clip of the bin has the output file name it gives (in any case).
		/// </summary>
		public bool CanRenameOutputFileName(MediaClip clip, String newName)
		{
			if (String.IsNullOrEmpty(newName) || (newName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0))
			{
				return false;
			}
			String fileName = PrvRenamed(clip, newName);
			foreach (MediaClip other in mBinClips)
			{
				if ((other != clip) && String.Equals(other.OutputFileName, fileName, StringComparison.OrdinalIgnoreCase))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// The bin's clips of those GIDs as value sets (in the form CollectClips makes), for the
		/// clipboard; with cut they leave the bin.
		/// </summary>
		public ClipboardValueSetData CreateClipboardValueSetData(Guid[] clipIDs, bool cut)
		{
			ValueSet values = new ValueSet();
			List<MediaClip> clips = new List<MediaClip>();
			List<Guid> keys = new List<Guid>();
			foreach (Guid clipID in clipIDs)
			{
				MediaClip clip = mBinClips.FindByGID(clipID);
				if (clip != null)
				{
					values.SetValueSet(clip.GID, clip.CreateAsValueSet(this));
					clips.Add(clip);
					keys.Add(clip.GID);
				}
			}
			if (cut)
			{
				RemoveMediaRange(clips);
			}
			Guid[] types = new Guid[keys.Count];
			for (int i = 0; i < types.Length; i++)
			{
				types[i] = MediaParam.MediaObjectValue_Clip;
			}
			return new ClipboardValueSetData(values, keys.ToArray(), types);
		}

		public void RenameOutputFileName(MediaClip clip, String newName)
		{
			clip.OutputFileName = PrvRenamed(clip, newName);
			if (ClipPropertyChanged != null)
			{
				ClipPropertyChanged(this, new MediaClipEventArgs(clip));
			}
		}
	}
}
