/*
 * The media components a program links together: the media service opens media through the
 * decoder, the property component holds the current media time code, the export service pairs
 * the bin of source clips with the bin of export targets, and the clip unit manager makes the
 * per-clip objects that other parts register by type (one object a clip and type).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using melveLia.MedullaClr.MediaClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
	public class MediaServiceComponent : Component
	{
		static readonly String[] gMediaExtensions =
		{
			".mp4", ".m4v", ".mov", ".avi", ".mkv", ".webm", ".wmv", ".mpg", ".mpeg", ".mts", ".m2ts", ".mxf",
			".dv", ".flv", ".3gp", ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff"
		};

		public event EventHandler PropertyTick;

		/// <summary>
		/// Tells by the extension alone (in any case) whether the file is of a media type that
		/// can be loaded.
		/// </summary>
		public static bool QuickCanLoadCheck(String fileName)
		{
			return Array.IndexOf(gMediaExtensions, System.IO.Path.GetExtension(fileName).ToLowerInvariant()) >= 0;
		}

		public ISuperMedia CreateMedia(String fileName)
		{
			return SuperMedia.FromPath(fileName, Guid.Empty, null);
		}
	}

	public class MediaPropertyComponent : Component
	{
		TimeCode mMediaTimeCode = TimeCode.Ntsc2997Frame0;

		/// <summary>
		/// A length in seconds as "m:ss.ff", from an hour on as "h:mm:ss.ff".
		/// </summary>
		public static String TimeText(double seconds)
		{
			TimeSpan time = TimeSpan.FromSeconds(Math.Round(seconds, 2));
			String text = String.Format("{0:00}.{1:00}", time.Seconds, time.Milliseconds / 10);
			if (time.TotalHours >= 1)
			{
				return String.Format("{0}:{1:00}:{2}", (int)time.TotalHours, time.Minutes, text);
			}
			return String.Format("{0}:{1}", time.Minutes, text);
		}

		public event EventHandler MediaTimeCodeChanged;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public TimeCode MediaTimeCode
		{
			get { return mMediaTimeCode; }
			set
			{
				if (mMediaTimeCode != value)
				{
					mMediaTimeCode = value;
					if (MediaTimeCodeChanged != null)
					{
						MediaTimeCodeChanged(this, EventArgs.Empty);
					}
				}
			}
		}
	}

	/// <summary>
	/// Tells whether a clip must be transcoded on export; p are its target properties, or null
	/// for the ones the request holds itself.
	/// </summary>
	public interface IMediaExportClipRequest
	{
		bool TranscodeRequired(MediaClip clip, TargetClipProperties p);
	}

	public class MediaExportBinServiceComponent : Component, IMediaExportClipRequest
	{
		MediaBinComponent mSourceMediaBin;
		MediaBinComponent mTargetMediaBin;

		public event EventHandler SourceClipsChanged;
		public event EventHandler TargetClipsChanged;
		public event EventHandler TranscodeRequiredChanged;

		/// <summary>
		/// SourceClipsChanged is raised when the bin is exchanged and when its clips change.
		/// </summary>
		public MediaBinComponent SourceMediaBin
		{
			get { return mSourceMediaBin; }
			set
			{
				if (mSourceMediaBin != value)
				{
					if (mSourceMediaBin != null)
					{
						mSourceMediaBin.BinClipsChanged -= PrvSourceClipsChanged;
					}
					mSourceMediaBin = value;
					if (mSourceMediaBin != null)
					{
						mSourceMediaBin.BinClipsChanged += PrvSourceClipsChanged;
					}
					PrvSourceClipsChanged(this, EventArgs.Empty);
				}
			}
		}

		public MediaBinComponent TargetMediaBin
		{
			get { return mTargetMediaBin; }
			set
			{
				if (mTargetMediaBin != value)
				{
					if (mTargetMediaBin != null)
					{
						mTargetMediaBin.BinClipsChanged -= PrvTargetClipsChanged;
					}
					mTargetMediaBin = value;
					if (mTargetMediaBin != null)
					{
						mTargetMediaBin.BinClipsChanged += PrvTargetClipsChanged;
					}
					PrvTargetClipsChanged(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// A clip needs transcoding until the target bin holds an online clip of its output file
		/// name (a target clip is that clip itself once its file is there).
		/// </summary>
		public bool TranscodeRequired(MediaClip clip, TargetClipProperties p)
		{
			if (mTargetMediaBin != null)
			{
				foreach (MediaClip target in mTargetMediaBin.BinClips)
				{
					if ((target.Status == MediaClip.StatusType.Online) && String.Equals(target.OutputFileName, clip.OutputFileName, StringComparison.OrdinalIgnoreCase))
					{
						return false;
					}
				}
			}
			return true;
		}

		void PrvSourceClipsChanged(object sender, EventArgs e)
		{
			if (SourceClipsChanged != null)
			{
				SourceClipsChanged(this, EventArgs.Empty);
			}
			PrvTranscodeRequiredChanged();
		}

		void PrvTargetClipsChanged(object sender, EventArgs e)
		{
			if (TargetClipsChanged != null)
			{
				TargetClipsChanged(this, EventArgs.Empty);
			}
			PrvTranscodeRequiredChanged();
		}

		void PrvTranscodeRequiredChanged()
		{
			if (TranscodeRequiredChanged != null)
			{
				TranscodeRequiredChanged(this, EventArgs.Empty);
			}
		}
	}

	/// <summary>
	/// How the unit manager makes a per-clip object of one type: ClipDurationRequired asks that
	/// the clip's stream info be there first.
	/// </summary>
	public class MediaClipUnitRequirement
	{
		public readonly bool ClipDurationRequired;
		readonly Func<MediaClip, object> mCreate;

		public MediaClipUnitRequirement(bool clipDurationRequired, Func<MediaClip, object> create)
		{
			ClipDurationRequired = clipDurationRequired;
			mCreate = create;
		}

		internal object PrvCreate(MediaClip clip)
		{
			return mCreate(clip);
		}
	}

	public class MediaClipUnitManagerComponent : Component
	{
		Dictionary<Type, MediaClipUnitRequirement> mRequirements = new Dictionary<Type, MediaClipUnitRequirement>();
		Dictionary<KeyValuePair<Guid, Type>, object> mObjects = new Dictionary<KeyValuePair<Guid, Type>, object>();

		public void RegisterClipUnit(Type type, MediaClipUnitRequirement requirement)
		{
			mRequirements[type] = requirement;
		}

		/// <summary>
		/// Null for a type nobody registered.
		/// </summary>
		public MediaClipUnitRequirement ClipUnitObjectRequirement(Type type)
		{
			MediaClipUnitRequirement requirement;
			return mRequirements.TryGetValue(type, out requirement) ? requirement : null;
		}

		/// <summary>
		/// The clip's object of that type, made on the first request.
		/// </summary>
		public object ObtainClipUnitObject(MediaClip clip, Type type)
		{
			KeyValuePair<Guid, Type> key = new KeyValuePair<Guid, Type>(clip.GID, type);
			object unit;
			if (!mObjects.TryGetValue(key, out unit))
			{
				MediaClipUnitRequirement requirement = ClipUnitObjectRequirement(type);
				unit = (requirement == null) ? null : requirement.PrvCreate(clip);
				mObjects[key] = unit;
			}
			return unit;
		}
	}
}
