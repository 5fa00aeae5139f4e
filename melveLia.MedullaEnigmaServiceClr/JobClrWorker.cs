/*
 * The worker's half of the job: its live status and progress, which the engine's worker thread
 * writes while the UI reads them on its idle passes, and the cancel and release that detach a job
 * from the worker. Status and progress are the only state shared between the two threads.
 */
using System;
using melveLia.MedullaClr;

namespace melveLia.MedullaEnigmaServiceClr
{
	public unsafe partial class JobClr
	{
		readonly object mSync = new object();
		MedullaEnigmaClr mOwner;
		float mProgress;
		volatile bool mCancel;
		bool mReleased;

		public JobStatus Status { get { lock (mSync) { return mStatus; } } }

		/// <summary>
		/// 0..1; it reaches 1 only when the job succeeds.
		/// </summary>
		public float Progress { get { lock (mSync) { return mProgress; } } }

		/// <summary>
		/// A queued or running job stops and ends as Failed without an error text; a finished job
		/// keeps its state.
		/// </summary>
		public void Abort()
		{
			bool changed = false;
			lock (mSync)
			{
				mCancel = true;
				if (mStatus == JobStatus.Queued || mStatus == JobStatus.Running)
				{
					mStatus = JobStatus.Failed;
					mError = JobError.None;
					changed = true;
				}
			}
			if (changed && mOwner != null)
			{
				mOwner.JobStateChanged();
			}
		}

		/// <summary>
		/// Detaches the job from the worker and frees its result. It may be called again, and the
		/// job's names, dates and status stay readable afterwards.
		/// </summary>
		public void Release()
		{
			ComObject result;
			lock (mSync)
			{
				if (mReleased)
				{
					return;
				}
				mReleased = true;
			}
			Abort();
			lock (mSync)
			{
				result = mTargetDataStream;
				mTargetDataStream = null;
			}
			if (result != null)
			{
				result.Dispose();
			}
			if (mOwner != null)
			{
				mOwner.JobReleased();
			}
		}

		private void ReleaseJob()
		{
			Release();
		}

		internal bool Cancelled { get { return mCancel; } }

		internal void Attach(MedullaEnigmaClr owner)
		{
			mOwner = owner;
		}

		/// <summary>
		/// False if the job was cancelled meanwhile; its state is left as the cancel set it.
		/// </summary>
		internal bool SetRunning()
		{
			lock (mSync)
			{
				if (mCancel)
				{
					return false;
				}
				mStatus = JobStatus.Running;
				return true;
			}
		}

		internal void SetProgress(float progress)
		{
			lock (mSync)
			{
				mProgress = progress;
			}
		}

		/// <summary>
		/// A result makes the job Succeeded, none makes it Failed with the given error. A cancelled
		/// job drops the result.
		/// </summary>
		internal void Finish(ComObject result, JobError error)
		{
			lock (mSync)
			{
				if (!mCancel)
				{
					mTargetDataStream = result;
					mError = error;
					mStatus = (result != null) ? JobStatus.Succeeded : JobStatus.Failed;
					if (result != null)
					{
						mProgress = 1.0f;
					}
					return;
				}
			}
			if (result != null)
			{
				result.Dispose();
			}
		}
	}
}
