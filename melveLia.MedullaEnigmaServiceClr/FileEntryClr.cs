/*
 * Carries one item's type, name and optional data stream, plus sender and recipient Guids and a
 * command to run when its job finishes. Type, name and stream are fixed at construction, while the
 * other three are set afterwards.
 */
using System;
using melveLia.MedullaClr;

namespace melveLia.MedullaEnigmaServiceClr
{
	public class FileEntryClr
	{
		public FileEntryClr(DataObjectType type, string name, ComObject dataStream)
		{
			mObjType = type;
			mName = name;
			mDataStream = dataStream;
		}
		/// <summary>
		/// This overload leaves DataStream null, so consumers must handle an entry that has no
		/// stream.
		/// </summary>
		public FileEntryClr(DataObjectType type, string name)
		{
			mObjType = type;
			mName = name;
		}
		public Guid Sender
		{
			set { mSender = value; }
			get { return mSender; }
		}
		public Guid Recipient
		{
			set { mRecipient = value; }
			get { return mRecipient; }
		}

		public string Name { get { return mName; } }
		public DataObjectType ObjType { get { return mObjType; } }
		public ComObject DataStream { get { return mDataStream; } }
		public JobCommandClr JobFinishCommand
		{
			set { mJobFinCommand = value; }
			get { return mJobFinCommand; }
		}

		private string mName;
		private DataObjectType mObjType;
		private Guid mSender;
		private Guid mRecipient;
		private ComObject mDataStream;
		private JobCommandClr mJobFinCommand;
	}
}
