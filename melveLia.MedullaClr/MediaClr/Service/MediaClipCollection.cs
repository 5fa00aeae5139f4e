/*
 * Keeps an ordered list of media clips with a GUID index beside it, answers lookups by source
 * file, output file and GUID, and moves clips in and out of the Medulla serialization formats. The
 * GUID dictionary is updated from the base collection's insert, remove and clear notifications, so
 * every path that changes the list keeps it in step. Both import paths pass each clip through one
 * shared step that resolves GUID and output-name clashes, records the outcome and adds the clip.
 */
using System;
using System.Collections.Generic;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;

	namespace melveLia.MedullaClr.MediaClr.Service
	{
		public class MediaClipCollection: melveLia.pSystemClr.ContainerClr.ContainerCollection<MediaClip>
			, IMediaClipCollection
		{
			public bool ContainsFileName(String fileName)
			{
				return null != Find(delegate(MediaClip clip) {
					return clip.FileName == fileName;
                });
			}
			/// <summary>
			/// With plainFileName true only names without directory and extension are compared, so
			/// "a\clip.mp4" matches an output of "b\clip.mov", and "Clip" matches "clip"; otherwise
			/// whole strings must match, case-sensitively.
			/// </summary>
			public bool ContainsOutputFileName(String fileName, bool plainFileName)
			{
				return null != Find(
					delegate(MediaClip clip)
					{
                        if (!plainFileName)
                            return clip.OutputFileName == fileName;

                        String thisName = System.IO.Path.GetFileNameWithoutExtension(clip.OutputFileName);
                        String searchedName = System.IO.Path.GetFileNameWithoutExtension(fileName);

                        return String.Equals(thisName, searchedName, StringComparison.OrdinalIgnoreCase);
					});
			}
			public bool ContainsGID(Guid gid)
			{
				return GID_Map.ContainsKey(gid);
			}
			public MediaClip FindByFileName(String fileName)
			{
				return Find(delegate(MediaClip clip) {
					return clip.FileName == fileName;
				});
			}
			public MediaClip FindByOutputFileName(String fileName)
			{
				return Find(delegate(MediaClip clip) {
					return clip.OutputFileName == fileName;
                });
			}
			public MediaClip FindByGID(Guid gid)
			{
				MediaClip clip;
				if (!GID_Map.TryGetValue(gid, out clip))
					clip = null;

				return clip;
			}

			/// <summary>
			/// Returns fileName unchanged when no clip has that name; otherwise appends " (n)"
			/// before the extension, trying n from 2. Example: with "clip.mp4" and "clip (2).mp4"
			/// taken, the result is "clip (3).mp4". Throws when list is null or every n up to 9999
			/// is taken.
			/// </summary>
			public static String FindUniqueOutputFileName(IMediaClipCollection list, String fileName)
			{
				if (list == null)
					throw new NullReferenceException("list");

				if (!list.ContainsOutputFileName(fileName, true))
					return fileName;

				String dirName = System.IO.Path.GetDirectoryName(fileName);
				String baseName = System.IO.Path.GetFileNameWithoutExtension(fileName);
				String ext = System.IO.Path.GetExtension(fileName);

                //  for aaa (2) (3) (4) .ext has in mind: use aaa, not aaa (4)...
                if (baseName.Length > 3)
                {
                    // A trailing counter is cut off so numbering restarts from the plain base: for
                    // "clip (7)" the parentheses sit at 5 and 7, the ')' is last and they are at
                    // most 6 apart, so the base is cut before the " (". A '(' at index 0 or a
                    // ')' not at the end leaves the name alone.
                    int number_idx = baseName.LastIndexOf('(');
                    int number_end_idx = baseName.LastIndexOf(')');

                    if (number_idx > 0 && number_end_idx == baseName.Length - 1 && number_end_idx - number_idx <= 6)
                    {
                        // found
                        baseName = baseName.Substring(0, number_idx).TrimEnd();
                    }

                }
				for (int i = 2; i < 10000; i++)
				{
					String file = System.IO.Path.Combine(dirName, baseName);
					file = String.Format("{0} ({1})", file, i);
					file += ext;
					if (!list.ContainsOutputFileName(file, true))
						return file;
				}
				throw new Exception("Could not find unique output filename");
			}

			#region Events
			protected override void OnCleared(EventArgs e)
			{
				GID_Map.Clear();
				base.OnCleared(e);
			}
			protected override void OnItemRemoved(melveLia.pSystemClr.ContainerClr.ContainerCollectionItemEventArgs<MediaClip> e)
			{
				GID_Map.Remove(e.Item.GID);
				base.OnItemRemoved(e);
			}
			/// <summary>
			/// Dictionary.Add throws on a GUID already indexed, which is why import gives clashing
			/// clips a new GUID before adding them.
			/// </summary>
			protected override void OnItemInserted(melveLia.pSystemClr.ContainerClr.ContainerCollectionItemEventArgs<MediaClip> e)
			{
				GID_Map.Add(e.Item.GID, e.Item);
				base.OnItemInserted(e);
			}
			#endregion Events

			#region Serialization
			public void SerializeValue(melveLia.MedullaClr.MedullaSerialization writer, ExportMediaClipCollectionInfo info)
			{
				foreach (MediaClip clip in this)
				{
					clip.SerializeValue(writer, info);
					writer.CommitContinue();
				}
			} 
			/// <summary>
			/// MI starts with the clip's own GID. A GID already present is skipped when inf is null
			/// or IgnoreExistClips is set, else renewed; a new GID is dropped with CurrentGID set
			/// to Guid.Empty when IgnoreNewClips is set. Survivors get a unique output name if
			/// theirs matches, ignoring case, a name present before the import began.
			/// </summary>
			private void FinishDeserializedClip(MediaClip Clip, ImportMediaClipInfo MI, ImportMediaClipCollectionInfo inf, Dictionary<String, int> uniqueFileNames)
			{
				// save original GID to the result
				MI.OriginalGID = Clip.GID;
				MI.CurrentGID = Clip.GID;

				// !!! found clip in our collection already
				if (ContainsGID(Clip.GID))
				{
                    if (inf == null || inf.IgnoreExistClips)
                        return;

					Clip.GID = Guid.NewGuid();
				}
				else
				{
					// new clip
					if (inf != null && inf.IgnoreNewClips)
					{
						MI.CurrentGID = Guid.Empty;
                        // store GID for further undoing
                        inf.AddMeta_IgnoredNewClip(MI.OriginalGID);
						return;
					}
					else if (inf != null)
					{
                        inf.AddMeta_NewClip(MI.OriginalGID);
                    }
				}

				{
					String fileName = Clip.OutputFileName;
					String resultFileName = fileName;
					if (uniqueFileNames.ContainsKey(fileName.ToLower()))
						resultFileName = FindUniqueOutputFileName(this, fileName);
					if (fileName != resultFileName)
						Clip.OutputFileName = resultFileName;
				}

				MI.CurrentGID = Clip.GID;

				//  add or insert into collection
				if (inf != null && inf.InsertIndex >= 0 && inf.InsertIndex <= Count)
				{
					Insert(inf.InsertIndex, Clip);
					inf.InsertIndex += 1;
				}
				else
					Add(Clip);
			}

			/// <summary>
			/// The modify counter is restored in the finally, where OnModifiled then runs once, even if
			/// a clip fails. inf.ClipInfos is filled only after all clips were read, one entry per
			/// clip, skipped ones included.
			/// </summary>
			public void DeserializeValue(melveLia.MedullaClr.MedullaSerialization reader, ImportMediaClipCollectionInfo inf)
			{
				List<ImportMediaClipInfo> resultInfos = new List<ImportMediaClipInfo>();
				int count = reader.GetCount();
				Dictionary<String, int> uniqueFileNames = new Dictionary<string, int>();
				
				// fill dictionary with unique file names
				foreach (MediaClip clip in this)
					uniqueFileNames[clip.OutputFileName.ToLower()] = 0;

				// increase disable event count
				try
				{
					DisableModifyEventCount++;

					for (int i = 0; i < count; i++)
					{
						ImportMediaClipInfo MI = new ImportMediaClipInfo();
						MediaClip Clip = new MediaClip();
						reader.Select(i);
						Clip.DeserializeValue(reader);

						FinishDeserializedClip(Clip, MI, inf, uniqueFileNames);

						resultInfos.Add(MI);
					}
				}
				finally
				{
					// decrement disable event count
					DisableModifyEventCount--;
					OnModifiled(EventArgs.Empty);
				}

				if (inf != null)
				{
					inf.ClipInfos = resultInfos.ToArray();
				}
			}

			public void DeserializeCollection(melveLia.MedullaClr.ValueSet collection, ImportMediaClipCollectionInfo inf)
			{
				List<ImportMediaClipInfo> resultInfos = new List<ImportMediaClipInfo>();
				Dictionary<String, int> uniqueFileNames = new Dictionary<string, int>();
				
				// fill dictionary with unique file names
				foreach (MediaClip clip in this)
					uniqueFileNames[clip.OutputFileName.ToLower()] = 0;

				using (MedullaEnumeratorGuidClr enumer = collection.GetEnumeratorGuid())
				{
					while (enumer.MoveNext())
					{
						Guid key = enumer.Current;

						// An empty key or a key without a value set aborts with an exception;
						// clips added before stay in the collection.
						if (key == Guid.Empty)
							throw new Exception("Key == Guid.Empty not allowed");

						ValueSet ClipVS = collection.GetValueSet(key);
						if (null == ClipVS)
							throw new NullReferenceException("ClipVS");

						ImportMediaClipInfo MI = new ImportMediaClipInfo();
						MediaClip Clip = new MediaClip();
						Clip.DeserializeValue(ClipVS);

						FinishDeserializedClip(Clip, MI, inf, uniqueFileNames);
						MI.ContainerItemKey = key;

						resultInfos.Add(MI);
					}
				}

				if (inf != null)
				{
					inf.ClipInfos = resultInfos.ToArray();
				}
			}
			#endregion Serialization

            /// <summary>
            /// Stores each clip as a value set under its GID, the shape DeserializeCollection reads
            /// back.
            /// </summary>
            public void CollectClips(ValueSet collection)
            {
                if (collection == null)
                    throw new NullReferenceException("collection");

                foreach (MediaClip clip in this)
                {
                    collection.SetValueSet(clip.GID, clip.CreateAsValueSet(null));
				}
			}

			/// <summary>
			/// GID index kept in step by the three overrides above; ContainsGID and FindByGID read
			/// it instead of scanning.
			/// </summary>
			Dictionary<Guid, MediaClip> GID_Map = new Dictionary<Guid, MediaClip>();
		}
	}
