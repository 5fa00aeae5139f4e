/*
 * One clip of a media bin: the source file, the name it gets on output, the cut range and
 * time-code offset, the stream and file infos, the key of an encrypted source and a bag of further
 * properties keyed by value type (camera type, frame packing, spherical metric, IPD). A clip stores
 * itself in an element set, either the current set of a MedullaSerialization or a value set of its
 * own (CreateAsValueSet), and reads itself back from either.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace melveLia.MedullaClr.MediaClr
{
	public class MediaClip
	{
		public enum StatusType
		{
			Unknown,
			Online,
			Lost
		}

		static readonly Guid ID_GID = new Guid("0b7e35a4-8c51-4a0d-b3f1-5d2a6e9c4f10");
		static readonly Guid ID_FileName = new Guid("1c8f46b5-9d62-4b1e-84a2-6e3b7fad5021");
		static readonly Guid ID_OutputFileName = new Guid("2d9057c6-ae73-4c2f-95b3-7f4c80be6132");
		static readonly Guid ID_CutIn = new Guid("3ea168d7-bf84-4d30-a6c4-805d91cf7243");
		static readonly Guid ID_CutOut = new Guid("4fb279e8-c095-4e41-b7d5-916ea2d08354");
		static readonly Guid ID_Offset = new Guid("50c38af9-d1a6-4f52-88e6-a27fb3e19465");
		static readonly Guid ID_CryptType = new Guid("61d49b0a-e2b7-4063-99f7-b380c4f2a576");
		static readonly Guid ID_CryptKey = new Guid("72e5ac1b-f3c8-4174-aa08-c491d503b687");
		static readonly Guid ID_VideoStream = new Guid("83f6bd2c-04d9-4285-bb19-d5a2e614c798");
		static readonly Guid ID_MediaFile = new Guid("9407ce3d-15ea-4396-8c2a-e6b3f725d8a9");
		static readonly Guid ID_Properties = new Guid("a518df4e-26fb-44a7-9d3b-f7c40836e9ba");

		Guid mGID = Guid.NewGuid();
		string mFileName = String.Empty;
		string mOutputFileName = String.Empty;
		Dictionary<Guid, object> mProperties = new Dictionary<Guid, object>();

		public Guid GID
		{
			get { return mGID; }
			set { mGID = value; }
		}

		public string FileName
		{
			get { return mFileName; }
			set { mFileName = value; }
		}

		public string OutputFileName
		{
			get { return mOutputFileName; }
			set { mOutputFileName = value; }
		}

		public TimeCode CutInTimeCode { get; set; }
		public TimeCode CutOutTimeCode { get; set; }
		public TimeCode OffsetTimeCode { get; set; }
		public VideoStreamInfo VideoStreamInf { get; set; }
		public MediaFileInfo MediaFileInf { get; set; }
		public Guid CryptType { get; set; }
		public string CryptKey { get; set; }
		public StatusType Status { get; set; }
		bool mSelected;

		/// <summary>
		/// Whether the clip is among its bin's selected clips; the bin follows a change.
		/// </summary>
		public bool Selected
		{
			get { return mSelected; }
			set
			{
				if (mSelected != value)
				{
					mSelected = value;
					if (SelectedChanged != null)
					{
						SelectedChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		internal event EventHandler SelectedChanged;

		public IDictionary<Guid, object> Properties
		{
			get { return mProperties; }
		}

		public bool HasVideoStream
		{
			get { return VideoStreamInf != null; }
		}

		public string GetFullFileName()
		{
			return Path.GetFullPath(FileName);
		}

		/// <summary>
		/// A copy with a new GID, the same values and a property bag of its own; the stream and
		/// file infos of the one source file are shared. The copy is not selected.
		/// </summary>
		public MediaClip Clone()
		{
			MediaClip clip = (MediaClip)MemberwiseClone();
			clip.mGID = Guid.NewGuid();
			clip.mProperties = new Dictionary<Guid, object>(mProperties);
			clip.SelectedChanged = null;
			clip.mSelected = false;
			return clip;
		}

		#region Serialization
		public void SerializeValue(MedullaSerialization writer, ExportMediaClipCollectionInfo info)
		{
			PrvWrite(writer.ObtainElements().Set);
		}

		public void DeserializeValue(MedullaSerialization reader)
		{
			PrvRead(reader.ObtainElements().Set);
		}

		public ValueSet CreateAsValueSet(object parent)
		{
			return PrvWrite(new ValueSet());
		}

		public void DeserializeValue(ValueSet set)
		{
			PrvRead(set);
		}

		ValueSet PrvWrite(ValueSet set)
		{
			ValueSetObject e = new ValueSetObject(set);
			e.SetGuid(ID_GID, GID);
			e.PrvSet(ID_FileName, FileName);
			e.PrvSet(ID_OutputFileName, OutputFileName);
			CutInTimeCode.WriteTo(e, ID_CutIn);
			CutOutTimeCode.WriteTo(e, ID_CutOut);
			OffsetTimeCode.WriteTo(e, ID_Offset);
			e.SetGuid(ID_CryptType, CryptType);
			if (CryptKey != null)
			{
				e.PrvSet(ID_CryptKey, CryptKey);
			}
			if (VideoStreamInf != null)
			{
				ValueSet stream = new ValueSet();
				VideoStreamInf.SerializeValue(new ValueSetObject(stream));
				set.SetValueSet(ID_VideoStream, stream);
			}
			if (MediaFileInf != null)
			{
				ValueSet file = new ValueSet();
				MediaFileInf.SerializeValue(new ValueSetObject(file));
				set.SetValueSet(ID_MediaFile, file);
			}
			ValueSet properties = new ValueSet();
			foreach (KeyValuePair<Guid, object> item in mProperties)
			{
				properties.PrvSet(item.Key, item.Value);
			}
			set.SetValueSet(ID_Properties, properties);
			return set;
		}

		void PrvRead(ValueSet set)
		{
			ValueSetObject e = new ValueSetObject(set);
			e.PrvRead(ID_GID, ref mGID);
			e.PrvRead(ID_FileName, ref mFileName);
			e.PrvRead(ID_OutputFileName, ref mOutputFileName);
			TimeCode tc = CutInTimeCode;
			tc.ReadFrom(e, ID_CutIn);
			CutInTimeCode = tc;
			tc = CutOutTimeCode;
			tc.ReadFrom(e, ID_CutOut);
			CutOutTimeCode = tc;
			tc = OffsetTimeCode;
			tc.ReadFrom(e, ID_Offset);
			OffsetTimeCode = tc;
			Guid cryptType = CryptType;
			e.PrvRead(ID_CryptType, ref cryptType);
			CryptType = cryptType;
			string cryptKey = CryptKey;
			e.PrvRead(ID_CryptKey, ref cryptKey);
			CryptKey = cryptKey;
			ValueSet stream = set.GetValueSet(ID_VideoStream);
			if (stream != null)
			{
				VideoStreamInf = new VideoStreamInfo();
				VideoStreamInf.DeserializeValue(new ValueSetObject(stream));
			}
			ValueSet file = set.GetValueSet(ID_MediaFile);
			if (file != null)
			{
				MediaFileInf = new MediaFileInfo();
				MediaFileInf.DeserializeValue(new ValueSetObject(file));
			}
			ValueSet properties = set.GetValueSet(ID_Properties);
			if (properties != null)
			{
				using (MedullaEnumeratorGuidClr keys = properties.GetEnumeratorGuid())
				{
					while (keys.MoveNext())
					{
						mProperties[keys.Current] = properties.PrvGet(keys.Current);
					}
				}
			}
		}
		#endregion Serialization
	}

	/// <summary>
	/// Options of an export of clips; there are none yet.
	/// </summary>
	public class ExportMediaClipCollectionInfo
	{
	}
}
