/*
 * Process-wide services of the framework. Idle forwards the Windows Forms idle pass to every
 * subscriber: the controls and the engine poll their state there. The forwarding is hooked on
 * the UI thread by the first subscriber and unhooked after the last one.
 */
namespace melveLia.MedullaClr
{
	using System;
	using System.Windows.Forms;

	public static class MedullaSingletonComponentClr
	{
		static EventHandler gIdle;

		public static event EventHandler Idle
		{
			add
			{
				if (gIdle == null)
				{
					Application.Idle += PrvApplicationIdle;
				}
				gIdle += value;
			}
			remove
			{
				gIdle -= value;
				if (gIdle == null)
				{
					Application.Idle -= PrvApplicationIdle;
				}
			}
		}

		static void PrvApplicationIdle(object sender, EventArgs e)
		{
			EventHandler handler = gIdle;
			if (handler != null)
			{
				handler(sender, e);
			}
		}
	}
}
