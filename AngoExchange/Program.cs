/*
 * Starts the application as a single instance. Main first looks for another process with the same
 * name. If it finds one, SendArguments packs this launch's arguments into a WM_COPYDATA message to
 * that process's main window, and this process exits. Otherwise Main handles the command-line
 * flags and shows the splash screen. It then runs FormMain between MasterBootstrap Startup and
 * Cleanup. Application_Idle closes the splash on the first idle tick after the message loop
 * starts.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.pSystem;
using melveLia.pSystemClr;

namespace melveLia.MedullaEnigmaServiceClr
{
	static class Program
	{
		/// <summary>
		/// Set to null by Application_Idle once it is disposed, which tells later idle ticks to
		/// unsubscribe instead.
		/// </summary>
		static FormSplash Splash;

		[DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Unicode)]
		public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
		static uint WM_COPYDATA = 0x4a;
		/// <summary>
		/// Set only by the -new flag, before any window is created.
		/// </summary>
		public static bool PrivateAddressBook = false;

		[STAThread]
		static void Main()
		{
			string[] AArgv = Environment.GetCommandLineArgs();
			System.Diagnostics.Process AProcess = FindAlreadyRunningProcess();
			if (AProcess != null) {
				StringBuilder AArguments = new StringBuilder();
				// The loop starts at 1 because element 0 is the program path. Each argument is
				// followed by "\x8", so arguments a and b become "a\x8b\x8".
				for (int AIndex = 1; AIndex < AArgv.Length; AIndex++) {
					AArguments.Append(AArgv[AIndex]);
					AArguments.Append("\x8");
				}
				SendArguments(AProcess, AArguments.ToString());
				return;
			}

			for (int AIndex = 1; AIndex < AArgv.Length; AIndex++) {
				String AArgument = AArgv[AIndex];
				if (AArgument == "-verbose")
					Medulla.ActivateVerbose();
				else if (AArgument == "-debug")
					Medulla.ActivateDebug();
				else if (AArgument == "-tryout")
					PAV2ServiceComponentClr.Tryout();
				else if (AArgument == "-disable-extended")
					PAV2ServiceComponentClr.DisableExtendedLicense();
				else if (AArgument == "-new")
					PrivateAddressBook = true;
			}
			Medulla.EnvReadArgs();

			Medulla.VerboseWriteLine("Run: " + Environment.CommandLine);
			Medulla.VerboseWriteLine("pwd: " + Environment.CurrentDirectory);

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Splash = new FormSplash();
			Splash.Show();
			// Paints the splash at once, because no message loop is running yet to process its
			// paint messages.
			Splash.Update();
			Application.Idle += new EventHandler(Application_Idle);
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
			// Startup runs before the culture and program settings are loaded. Cleanup runs last,
			// after the settings are saved and finalizers have run.
			using (MasterBootstrap ABootstrap = new MasterBootstrap()) {
				EnigmaMsgFilterClr AEnigmaMsgFilter = new EnigmaMsgFilterClr();
				ABootstrap.Startup();
				Localize.ApplyCulture();
				RibbonMediaTranscodeUIGrearComponent.LoadProgramSettings();
				try {
					// The filter is active only while Run executes. The finally block removes it
					// even if Run throws, and Close is called only after removal.
					Application.AddMessageFilter(AEnigmaMsgFilter);
					Application.Run(new FormMain());
				}
				catch (Exception E) {
					Medulla.ShowException(E);
				}
				finally {
					Application.RemoveMessageFilter(AEnigmaMsgFilter);
				}
				AEnigmaMsgFilter.Close();
				RibbonMediaTranscodeUIGrearComponent.SaveProgramSettings();
				if (global::melveLia.MedullaEnigmaServiceClr.Properties.Settings.Default != null)
					global::melveLia.MedullaEnigmaServiceClr.Properties.Settings.Default.Save();
				// Runs pending finalizers while the bootstrap is still started, before Cleanup
				// tears it down.
				GC.Collect();
				GC.WaitForPendingFinalizers();
				ABootstrap.Cleanup();
			}

			Medulla.VerboseWriteLine("Exit: " + Environment.CommandLine);
		}

		private static Process FindAlreadyRunningProcess()
		{
			System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
			// Returns the first other process whose name matches exactly under an ordinal
			// comparison. The current process is skipped by Id.
			foreach (System.Diagnostics.Process process in System.Diagnostics.Process.GetProcesses()) {
				if (process.Id == currentProcess.Id)
					continue;
				if (process.MainWindowHandle == IntPtr.Zero)
					continue;
				if (process.ProcessName.Equals(currentProcess.ProcessName, StringComparison.Ordinal))
					return process;
			}
			return null;
		}

		[StructLayout(LayoutKind.Sequential)]
		struct COPYDATASTRUCT
		{
			public IntPtr dwData;
			public int cbData;
			public IntPtr lpData;
		}

		private static bool SendArguments(Process p, string arg)
		{
			bool AResult = true;
			IntPtr ptrCopyData = IntPtr.Zero;
			COPYDATASTRUCT AMessage = new COPYDATASTRUCT();
			try {
				AMessage.dwData = new IntPtr(2);
				// The length counts the string's bytes in the ANSI code page plus one for the
				// terminating null.
				AMessage.cbData = Encoding.Default.GetByteCount(arg) + 1;
				AMessage.lpData = Marshal.StringToHGlobalAnsi(arg);
				// The struct and the string are copied into unmanaged memory. SendMessage blocks
				// until the receiver returns, so the finally block can free both afterwards.
				ptrCopyData = Marshal.AllocCoTaskMem(Marshal.SizeOf(AMessage));
				Marshal.StructureToPtr(AMessage, ptrCopyData, false);
				SendMessage(p.MainWindowHandle, WM_COPYDATA, IntPtr.Zero, ptrCopyData);
			}
			catch (Exception E) {
				Medulla.VerboseException(E);
				AResult = false;
			}
			finally {
				if (ptrCopyData != IntPtr.Zero)
					Marshal.FreeCoTaskMem(ptrCopyData);
				if (AMessage.lpData != IntPtr.Zero)
					Marshal.FreeHGlobal(AMessage.lpData);
			}
			return AResult;
		}

		static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			// Exceptions on the UI thread are only logged here, so the application keeps running.
			Medulla.VerboseException(e.Exception);
		}

		static void Application_Idle(object sender, EventArgs e)
		{
			if (Splash != null) {
				Splash.Dispose();
				Splash = null;
			}
			else
				Application.Idle -= new EventHandler(Application_Idle);
		}

	}
}
