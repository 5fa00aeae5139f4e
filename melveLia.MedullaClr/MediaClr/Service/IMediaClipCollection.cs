/*
 * What the media components ask of a clip list (MediaClipCollection is the one at hand), and the
 * infos that travel with an import or export of clips: the import rules going in and, per clip,
 * the GID it came with and the one it got (Guid.Empty when it was left out) coming back.
 */
using System;
using System.Collections.Generic;

using melveLia.MedullaClr.MediaClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
	public interface IMediaClipCollection : melveLia.pSystemClr.ContainerClr.IContainerCollection<MediaClip>
	{
		bool ContainsGID(Guid gid);
		bool Contains(MediaClip clip);
		int IndexOf(MediaClip clip);
		MediaClip FindByGID(Guid gid);
		bool ContainsOutputFileName(String fileName, bool plainFileName);
		void Insert(int index, MediaClip clip);
		void RemoveRange(IEnumerable<MediaClip> clips);
		void Exchange(IEnumerable<MediaClip> clips);
		void ClearAddRange(IEnumerable<MediaClip> clips);
	}

	public class ImportMediaClipInfo
	{
		public Guid OriginalGID;
		public Guid CurrentGID;
		/// <summary>
		/// The key the clip was stored under in a value-set collection.
		/// </summary>
		public Guid ContainerItemKey;
	}

	/// <summary>
	/// Import rules: clips whose GID is in the collection already are skipped with
	/// IgnoreExistClips, others are skipped with IgnoreNewClips; InsertIndex (-1: append) places
	/// the imported clips. The GIDs of new and of skipped new clips are kept for undoing.
	/// </summary>
	public class ImportMediaClipCollectionInfo
	{
		public bool IgnoreExistClips;
		public bool IgnoreNewClips;
		public int InsertIndex = -1;
		public ImportMediaClipInfo[] ClipInfos;
		public readonly List<Guid> NewClips = new List<Guid>();
		public readonly List<Guid> IgnoredNewClips = new List<Guid>();

		public void AddMeta_NewClip(Guid gid)
		{
			NewClips.Add(gid);
		}

		public void AddMeta_IgnoredNewClip(Guid gid)
		{
			IgnoredNewClips.Add(gid);
		}
	}

	public class MediaClipEventArgs : EventArgs
	{
		public readonly MediaClip Clip;

		public MediaClipEventArgs(MediaClip clip)
		{
			Clip = clip;
		}
	}
}
