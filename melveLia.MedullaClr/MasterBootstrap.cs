/*
 * Starts up and tears down the framework for the program's run: Startup hooks the idle
 * forwarding on the UI thread, Cleanup unhooks it. Dispose cleans up if Cleanup was not called.
 */
namespace melveLia.pSystem
{
	using System;
	using melveLia.MedullaClr;

	public class MasterBootstrap : IDisposable
	{
		bool mStarted;

		public void Startup()
		{
			if (!mStarted)
			{
				MedullaSingletonComponentClr.Idle += PrvIdle;
				mStarted = true;
			}
		}

		public void Cleanup()
		{
			if (mStarted)
			{
				MedullaSingletonComponentClr.Idle -= PrvIdle;
				mStarted = false;
			}
		}

		public void Dispose()
		{
			Cleanup();
		}

		static void PrvIdle(object sender, EventArgs e)
		{
		}
	}
}
