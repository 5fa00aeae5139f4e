/*
 * Records one encryption job: its code, status, error, sender and recipient, the file name, the
 * original file's name, date and size, the encrypted file's date, an optional finish command and a
 * native worker pointer. Each instance gets a fresh random ID. Disposal reaches ReleaseJob through
 * the same two-step pattern as the contact entry.
 */
using System;
using System.Runtime.InteropServices;
using melveLia.MedullaClr;

namespace melveLia.MedullaEnigmaServiceClr
{
	public unsafe partial class JobClr : IDisposable
	{
		public unsafe JobClr(JobCode code, JobStatus status, String fileName)
		{
			mCode = code;
			mStatus = status;
			// Guid.NewGuid gives every job a distinct ID, even when two jobs use the same file.
			ID = Guid.NewGuid();
			mFileName = fileName;
			// Both names start as the given file name; their internal setters let code in this
			// assembly change them independently afterwards.
			mOrignFileName = fileName;
		}

		public JobCode Code { get { return mCode; } }
		public Guid ID { get { return mID; } internal set { mID = value; } }
		public JobError Error { get { return mError; } set { mError = value; } }
		public Guid Sender { get { return mSender; } set { mSender = value; } }
		public Guid Recipient { get { return mRecipient; } set { mRecipient = value; } }
		
		public String FileName { get { return mFileName; } internal set { mFileName = value; } }
		
		public DateTime OrignFileDate { get { return mOrignFileDate; } set { mOrignFileDate = value; } }
		public ulong OrignFileSize { get { return mOrignFileSize; } internal set { mOrignFileSize = value; } }
		public String OrignFileName { get { return mOrignFileName; } internal set { mOrignFileName = value; } }
		public DateTime CryptoFileDate { get { return mCryptoFileDate; } set { mCryptoFileDate = value; } }
		
		public JobCommandClr FinishCommand { get { return mFinCommand; } set { mFinCommand = value; } }
		public bool IsFolder { [return: MarshalAs(UnmanagedType.U1)] get { return mIsFolder; } }
		
		public ComObject TargetDataStream { get { return mTargetDataStream; } }
		
		unsafe IEnigmaWorker * mWorker;
		Guid mID;
		Guid mSender;
		Guid mRecipient;
		JobCode mCode;
		JobStatus mStatus;
		JobError mError;
		bool mValid;
		String mFileName;
		String mOrignFileName;
		ComObject mTargetDataStream;
		JobCommandClr mFinCommand;
		DateTime mOrignFileDate;
		DateTime mCryptoFileDate;
		UInt64 mOrignFileSize;
		bool mIsFolder;
		
		/// <summary>
		/// With disposing false this calls Dispose(), which re-enters with true, so ReleaseJob runs
		/// on either path.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseJob();
				return;
			}
			Dispose();
		}
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
