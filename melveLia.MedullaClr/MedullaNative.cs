/*
 * The other half of the partial Medulla class: the log writers, the exception printer, the
 * per-user environment archive (Envarc) and the routines that MedullaClr.cs calls as natives.
 * There is no native library here, so each routine is done with managed calls; the ones that
 * only a Win32 desktop has (window messages, the image-list drag image) do nothing and report
 * success, so that callers go on as if the call had worked.
 */
namespace melveLia.MedullaClr
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	public partial class Medulla
	{
		#region Log
		public static void VerboseWriteLine(string s)
		{
			// The log goes to the trace listeners (the debug output on Windows), only while
			// verbose or debug mode is on.
			if (gbVerboseMode)
			{
				Trace.WriteLine(s);
			}
		}

		public static void VerboseEvent(string s)
		{
			VerboseWriteLine("Event: " + s);
		}

		/// <summary>
		/// Level 1 (ShowException) shows the message to the user and logs it; level 0
		/// (VerboseException) only logs in verbose mode and level -1 (DebugException) only in
		/// debug mode.
		/// </summary>
		static void PrintException(Exception e, int level)
		{
			if (e == null)
			{
				return;
			}
			if (level > 0)
			{
				ShowErrorMessageBox(e, Application.ProductName);
				return;
			}
			if ((level == 0) ? gbVerboseMode : gbDebugMode)
			{
				VerboseWriteLine((level == 0 ? "Exception: " : "Debug exception: ") + e.GetType().FullName + ": " + e.Message + "\n" + e.StackTrace);
			}
		}

		public static bool IsControlReallyVisible(Control control)
		{
			if ((control == null) || !control.IsHandleCreated || !control.Visible)
			{
				return false;
			}
			Form form = control.FindForm();
			return (form == null) || (form.WindowState != FormWindowState.Minimized);
		}
		#endregion

		#region Environment archive
		/// <summary>
		/// The per-user archive of environment values: one line "guid=value" a key.
		/// </summary>
		static string EnvarcFileName
		{
			get
			{
				return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "melveLia"), "Envarc.txt");
			}
		}

		static Dictionary<Guid, string> PrvLoadEnvarc()
		{
			Dictionary<Guid, string> values = new Dictionary<Guid, string>();
			if (File.Exists(EnvarcFileName))
			{
				foreach (string line in File.ReadAllLines(EnvarcFileName))
				{
					int i = line.IndexOf('=');
					Guid key;
					if ((i > 0) && Guid.TryParse(line.Substring(0, i), out key))
					{
						values[key] = line.Substring(i + 1);
					}
				}
			}
			return values;
		}

		public static void EnvarcGetBool(Guid key, [MarshalAs(UnmanagedType.U1)] out bool value, [MarshalAs(UnmanagedType.U1)] bool defaultValue)
		{
			value = defaultValue;
			if (!EnvReadable)
			{
				return;
			}
			string text;
			if (PrvLoadEnvarc().TryGetValue(key, out text))
			{
				value = text == "1";
			}
		}

		public static void EnvarcSetBool(Guid key, [MarshalAs(UnmanagedType.U1)] bool value)
		{
			if (!Envwriteable)
			{
				return;
			}
			Dictionary<Guid, string> values = PrvLoadEnvarc();
			values[key] = value ? "1" : "0";
			List<string> lines = new List<string>();
			foreach (KeyValuePair<Guid, string> item in values)
			{
				lines.Add(item.Key.ToString("B") + "=" + item.Value);
			}
			Directory.CreateDirectory(Path.GetDirectoryName(EnvarcFileName));
			File.WriteAllLines(EnvarcFileName, lines.ToArray());
		}
		#endregion

		#region Native routines
		static void Medulla_SetLogMode(uint mode)
		{
			// The managed flags beside each call are the whole log state here.
		}

		static uint Sys_GetTickCount1000()
		{
			return unchecked((uint)Environment.TickCount);
		}

		static uint Sys_AbsTickCount1000Diff(uint a, uint b)
		{
			// The counter wraps, so the shorter way round between the two counts is the distance.
			return (uint)Math.Abs((long)unchecked((int)(a - b)));
		}

		static int Sys_GetErrorHR(int hr)
		{
			return hr;
		}

		static string Sys_FormatErrorMessage(int hr)
		{
			Exception e = Marshal.GetExceptionForHR(hr);
			return e == null ? String.Empty : e.Message;
		}

		static unsafe void* PrvHandleOf(Control control)
		{
			return (control == null) ? null : control.Handle.ToPointer();
		}

		static unsafe void* User_GetFocus()
		{
			Control control = Form.ActiveForm;
			while ((control is ContainerControl) && (((ContainerControl)control).ActiveControl != null))
			{
				control = ((ContainerControl)control).ActiveControl;
			}
			return PrvHandleOf(control);
		}

		static unsafe void* User_GetParent(void* h)
		{
			Control control = Control.FromHandle(new IntPtr(h));
			return PrvHandleOf(control == null ? null : control.Parent);
		}

		static unsafe void* User_GetActiveWindow()
		{
			return PrvHandleOf(Form.ActiveForm);
		}

		static unsafe void* User_GetForegroundWindow()
		{
			return PrvHandleOf(Form.ActiveForm);
		}

		static uint User_GetDoubleClickTime()
		{
			return (uint)SystemInformation.DoubleClickTime;
		}

		static unsafe long User_SendMessage(void* h, uint msg, long wParam, long lParam)
		{
			// No window-message pump to send to: the message is dropped.
			return 0;
		}

		// The drag image of an image list is drawn by the Win32 common controls only; the drag
		// itself goes on without it.
		static unsafe int User_ImageList_BeginDrag(void* himlTrack, int iTrack, int dxHotspot, int dyHotspot)
		{
			return 1;
		}

		static int User_ImageList_DragMove(int x, int y)
		{
			return 1;
		}

		static void User_ImageList_EndDrag()
		{
		}

		static unsafe int User_ImageList_DragEnter(void* hwndLock, int x, int y)
		{
			return 1;
		}

		static unsafe int User_ImageList_DragLeave(void* hwndLock)
		{
			return 1;
		}

		static int User_ImageList_DragShowNolock(int fShow)
		{
			return 1;
		}
		#endregion
	}
}
