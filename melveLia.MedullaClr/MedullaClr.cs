/*
 * Shared static helpers for a Windows Forms host that also calls native routines declared
 * elsewhere in the partial Medulla class. Fixed Guid values identify value states, licence error
 * reasons, keys, workspaces, evaluation modes and undo texts. A small set of static flags holds
 * state for the whole process: the log-mode switches set the native log level and the managed
 * verbose, debug and dialog flags together, and an environment bit mask can be cleared from the
 * command line. The remaining helpers wrap window-handle lookups, message boxes, exception
 * formatting, screen fitting and redraw suspension. Two nested classes wrap the image-list drag
 * calls, which are meant to run in the order BeginDrag, DragEnter, DragMove, DragLeave, EndDrag.
 */
namespace melveLia.MedullaClr
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.IO;
	using System.IO.Compression;
	using System.Runtime.InteropServices;
	using System.Reflection;
	using System.Windows.Forms;

	using System.Drawing.Drawing2D;
	
	public partial class Medulla
	{
		static bool gbVerboseMode = false;
		static bool gbDebugMode = false;
		static bool gbUnlimited = false;
		/// <summary>
		/// Set to true by ActivateVerbose and ActivateDebug and cleared by DeactivateVerboseDebug,
		/// so it always follows the chosen log mode.
		/// </summary>
		static bool gbShowExcDialog = false;
		/// <summary>
		/// Bit mask in which a set bit forbids access: bit 1 blocks reading and bit 2 blocks
		/// writing. Zero, the start value, allows both.
		/// </summary>
		static int gbEnvStat = 0;

		/// <summary>
		/// Public static field that no code here assigns, so it keeps its default of false until a
		/// caller sets it.
		/// </summary>
		public static bool CompanyLicensee;

		/// <summary>
		/// The private constructor stops instances from being created; every member is static and
		/// is reached through the type.
		/// </summary>
		private Medulla()
		{
		}
		
		#region Guid constants
		/// <summary>Constant: Value State/Param "Enabled"</summary>
		public static Guid ValueStatusParam_Enabled = new Guid(545965389, unchecked((short)57664), unchecked((short)17317), new byte[] { 184, 56, 112, 143, 25, 94, 128, 3 });
		
		/// <summary>Constant: Value State/Param "Disabled"</summary>
		public static Guid ValueStatusParam_Disabled = new Guid(1134023180, unchecked((short)54516), unchecked((short)18530), new byte[] { 170, 36, 4, 253, 133, 61, 93, 114 });
		
		/// <summary>Constant: Value State/Param "Ignore"</summary>
		public static Guid ValueStatusParam_Ignore = new Guid(1337416760, unchecked((short)33280), unchecked((short)19602), new byte[] { 191, 149, 15, 154, 194, 153, 117, 253 });
		
		/// <summary>Constant: Value State/Param "Oneshot"</summary>
		public static Guid ValueStatusParam_OneShot = new Guid(1513597424, unchecked((short)45576), unchecked((short)17577), new byte[] { 174, 126, 4, 184, 90, 146, 244, 136 });
		
		/// <summary>Constant: Value State/Param "Error"</summary>
		public static Guid ValueStatusParam_Error = new Guid(unchecked((int)3776098918), unchecked((short)30670), unchecked((short)19173), new byte[] { 157, 87, 115, 22, 65, 133, 216, 191 });
		
		/// <summary>Constant: Value State/Param "Ambivalent"</summary>
		public static Guid ValueStatusParam_Ambivalent = new Guid(1710387521, unchecked((short)4798), unchecked((short)19866), new byte[] { 160, 130, 96, 39, 40, 116, 216, 176 });
		
		/// <summary>Constant: Value State/Param "Valid"</summary>
		public static Guid ValueStatusParam_Valid = new Guid(738350176, unchecked((short)43029), unchecked((short)16675), new byte[] { 179, 78, 250, 180, 17, 227, 58, 235 });
		
		/// <summary>Constant: Value State/Param "Invalid"</summary>
		public static Guid ValueStatusParam_Invalid = new Guid(unchecked((int)3395990124), unchecked((short)23630), unchecked((short)16676), new byte[] { 136, 242, 3, 107, 66, 70, 123, 142 });
		
		/// <summary>Constant: Value State/Param "Empty"</summary>
		public static Guid ValueStatusParam_Empty = new Guid(384508399, unchecked((short)15875), unchecked((short)16703), new byte[] { 161, 8, 98, 251, 226, 77, 32, 167 });
		
		/// <summary>Constant: Value State/Param "True"</summary>
		public static Guid ValueStatusParam_True = new Guid(1026957530, unchecked((short)27853), unchecked((short)18492), new byte[] { 170, 38, 25, 60, 29, 97, 134, 248 });
		
		/// <summary>Constant: Value State/Param "False"</summary>
		public static Guid ValueStatusParam_False = new Guid(1580330828, unchecked((short)29136), unchecked((short)18605), new byte[] { 183, 251, 176, 179, 82, 53, 215, 11 });
		
		/// <summary>Constant: PA-Error "Already Registered"</summary>
		public static Guid PAErrorReason_AlreadyRegistered = new Guid(unchecked((int)3566482647), unchecked((short)46905), unchecked((short)18475), new byte[] { 160, 225, 236, 211, 200, 240, 47, 50 });
		
		/// <summary>Constant: PA-Error "Expired"</summary>
		public static Guid PAErrorReason_Expired = new Guid(544851595, unchecked((short)22095), unchecked((short)19238), new byte[] { 142, 254, 32, 82, 45, 249, 184, 165 });
		
		/// <summary>Constant: PA-Error "Missing Validity-Date"</summary>
		public static Guid PAErrorReason_MissValidateDate = new Guid(1660834346, unchecked((short)35017), unchecked((short)17736), new byte[] { 144, 173, 128, 196, 208, 60, 72, 153 });
		
		/// <summary>Constant: PA-Error "Missing RC Signature"</summary>
		public static Guid PAErrorReason_MissRCSign = new Guid(unchecked((int)4235847833), unchecked((short)49880), unchecked((short)17589), new byte[] { 135, 64, 153, 19, 141, 198, 228, 107 });
		
		/// <summary>Constant: PA-Error "Wrong Validity-Date Signature"</summary>
		public static Guid PAErrorReason_WrongValidateDateSign = new Guid(1605227800, unchecked((short)2412), unchecked((short)17028), new byte[] { 149, 25, 80, 94, 143, 151, 68, 121 });
		
		/// <summary>Constant: PA-Error "Out Of Time"</summary>
		public static Guid PAErrorReason_OutOfTime = new Guid(226714339, unchecked((short)10653), unchecked((short)18826), new byte[] { 170, 100, 85, 127, 188, 231, 164, 162 });
		
		/// <summary>Constant: PA-Error "Unknown"</summary>
		public static Guid PAErrorReason_Unknown = new Guid(unchecked((int)3932021824), unchecked((short)2080), unchecked((short)16854), new byte[] { 185, 170, 85, 17, 231, 90, 150, 73 });
		
		/// <summary>Constant: SetNodeID "Root"</summary>
		public static Guid ValueSetNodeID_Root = new Guid(1499693648, unchecked((short)61814), unchecked((short)17096), new byte[] { 156, 243, 1, 110, 190, 32, 99, 6 });
		
		/// <summary>Constant: Key "Priority"</summary>
		public static Guid ValueKey_Priority = new Guid(unchecked((int)2420741674), unchecked((short)18515), unchecked((short)18910), new byte[] { 171, 220, 188, 154, 96, 178, 102, 126 });
		
		/// <summary>Constant: Key "Name"</summary>
		public static Guid ValueKey_Name = new Guid(unchecked((int)3550036963), unchecked((short)50853), unchecked((short)17136), new byte[] { 151, 211, 21, 222, 127, 2, 245, 190 });
		
		/// <summary>Constant: Key "Data"</summary>
		public static Guid ValueKey_Data = new Guid(unchecked((int)3403234558), unchecked((short)15558), unchecked((short)16970), new byte[] { 166, 18, 15, 155, 225, 141, 27, 210 });
		
		/// <summary>Constant: Key "DataType"</summary>
		public static Guid ValueKey_DataType = new Guid(1049533127, unchecked((short)36833), unchecked((short)19392), new byte[] { 129, 89, 233, 140, 202, 33, 77, 111 });
		
		/// <summary>Constant: Key "DataFilter"</summary>
		public static Guid ValueKey_DataFilter = new Guid(unchecked((int)3214533296), unchecked((short)48992), unchecked((short)17843), new byte[] { 166, 166, 252, 91, 2, 4, 152, 146 });
		
		/// <summary>Constant: Key "ID"</summary>
		public static Guid ValueKey_ID = new Guid(1593239044, unchecked((short)52675), unchecked((short)16905), new byte[] { 172, 25, 45, 249, 39, 33, 90, 81 });
		
		/// <summary>Constant: Key "Source"</summary>
		public static Guid ValueKey_Source = new Guid(2131482532, unchecked((short)28093), unchecked((short)17701), new byte[] { 168, 193, 169, 66, 190, 90, 173, 203 });
		
		/// <summary>Constant: Key "Target"</summary>
		public static Guid ValueKey_Target = new Guid(52973074, unchecked((short)25154), unchecked((short)17759), new byte[] { 140, 133, 144, 87, 239, 81, 232, 217 });
		
		/// <summary>Constant: Type "EffectPreset"</summary>
		public static Guid ValueTreeDataType_EffectPreset = new Guid(unchecked((int)3789407337), unchecked((short)7340), unchecked((short)18115), new byte[] { 173, 222, 121, 225, 181, 0, 240, 93 });
		
		/// <summary>Constant: WorkspaceID "ImageMediaBin"</summary>
		public static Guid WorkspaceID_ImageMediaBin = new Guid(1372088380, unchecked((short)59704), unchecked((short)17144), new byte[] { 184, 129, 124, 25, 222, 254, 182, 181 });
		
		/// <summary>Constant: WorkspaceID "PresetTreeView"</summary>
		public static Guid WorkspaceID_PresetTreeView = new Guid(522646907, unchecked((short)30551), unchecked((short)18046), new byte[] { 176, 8, 9, 219, 209, 160, 205, 50 });
		
		/// <summary>Constant: WorkspaceID "Histogram"</summary>
		public static Guid WorkspaceID_Histogram = new Guid(1597749046, unchecked((short)53297), unchecked((short)20425), new byte[] { 132, 178, 234, 5, 163, 30, 193, 212 });
		
		/// <summary>Constant: WorkspaceID "MediaDevice"</summary>
		public static Guid WorkspaceID_MediaDevice = new Guid(unchecked((int)2590471500), unchecked((short)14050), unchecked((short)19741), new byte[] { 173, 72, 237, 96, 203, 82, 62, 208 });
		
		/// <summary>Constant: WorkspaceID "Timelines"</summary>
		public static Guid WorkspaceID_Timelines = new Guid(2082138381, unchecked((short)27093), unchecked((short)19481), new byte[] { 140, 43, 24, 104, 252, 157, 248, 9 });
		
		/// <summary>Constant: Evaluate-Mode "Multiply"</summary>
		public static Guid EvaluateValue_Mul = new Guid(1777059539, unchecked((short)21326), unchecked((short)18415), new byte[] { 153, 56, 204, 227, 133, 51, 222, 116 });
		
		/// <summary>Constant: Evaluate-Mode "Add"</summary>
		public static Guid EvaluateValue_Add = new Guid(unchecked((int)2302529098), unchecked((short)17664), unchecked((short)18428), new byte[] { 190, 85, 160, 5, 239, 162, 102, 187 });
		
		/// <summary>Constant: Evaluate-Mode "Minimum"</summary>
		public static Guid EvaluateValue_Min = new Guid(unchecked((int)2322027420), unchecked((short)48926), unchecked((short)18554), new byte[] { 160, 185, 144, 50, 21, 111, 104, 78 });
		
		/// <summary>Constant: Evaluate-Mode "Maximum"</summary>
		public static Guid EvaluateValue_Max = new Guid(856274845, unchecked((short)7071), unchecked((short)19135), new byte[] { 133, 156, 178, 61, 79, 13, 191, 49 });
		
		/// <summary>Constant: UndoText "Reset"</summary>
		public static Guid UndoText_Reset = new Guid(unchecked((int)2229342675), unchecked((short)24009), unchecked((short)16679), new byte[] { 171, 32, 92, 197, 23, 184, 129, 98 });
		
		/// <summary>Constant: UndoText "ApplyPreset"</summary>
		public static Guid UndoText_ApplyPreset = new Guid(1008823567, unchecked((short)36007), unchecked((short)17223), new byte[] { 137, 247, 44, 61, 165, 176, 55, 91 });
		
		/// <summary>Constant: UndoText "Medium"</summary>
		public static Guid UndoText_LevelMedium = new Guid(unchecked((int)4127042960), unchecked((short)30148), unchecked((short)16574), new byte[] { 166, 155, 192, 228, 37, 84, 196, 52 });
		
		/// <summary>Constant: UndoText "Strong"</summary>
		public static Guid UndoText_LevelStrong = new Guid(1386653179, unchecked((short)4419), unchecked((short)19670), new byte[] { 179, 136, 39, 150, 44, 87, 152, 212 });
		
		/// <summary>Constant: UndoText "On"</summary>
		public static Guid UndoText_On = new Guid(unchecked((int)3629221774), unchecked((short)13194), unchecked((short)16624), new byte[] { 155, 158, 48, 255, 187, 77, 111, 31 });
		
		/// <summary>Constant: UndoText "Off"</summary>
		public static Guid UndoText_Off = new Guid(unchecked((int)3099909917), unchecked((short)63150), unchecked((short)17780), new byte[] { 177, 232, 146, 120, 158, 221, 152, 241 });
		
		/// <summary>Constant: UndoText "OpenDialog"</summary>
		public static Guid UndoText_OpenDialog = new Guid(unchecked((int)3983564971), unchecked((short)22995), unchecked((short)20066), new byte[] { 174, 99, 162, 75, 73, 25, 1, 50 });
		
		/// <summary>Constant: UndoText "CloseDialog"</summary>
		public static Guid UndoText_CloseDialog = new Guid(unchecked((int)3604799746), unchecked((short)16076), unchecked((short)17938), new byte[] { 148, 56, 18, 4, 13, 167, 228, 120 });
		
		/// <summary>Constant: UndoText "Comment"</summary>
		public static Guid UndoText_Comment = new Guid(601325013, unchecked((short)57537), unchecked((short)16887), new byte[] { 191, 115, 73, 118, 155, 162, 25, 13 });
		
		/// <summary>Constant: UndoText "AppStart"</summary>
		public static Guid UndoText_AppStart = new Guid(unchecked((int)3230365267), unchecked((short)53099), unchecked((short)19135), new byte[] { 157, 5, 10, 205, 133, 236, 52, 201 });
		
		/// <summary>Constant: UndoText "AppName"</summary>
		public static Guid UndoText_AppName = new Guid(unchecked((int)3653008654), unchecked((short)58070), unchecked((short)17741), new byte[] { 130, 98, 136, 28, 33, 154, 212, 247 });
		
		/// <summary>Constant: UndoText "Version"</summary>
		public static Guid UndoText_Version = new Guid(unchecked((int)3118903284), unchecked((short)26011), unchecked((short)17590), new byte[] { 161, 3, 223, 15, 147, 229, 50, 127 });
		
		/// <summary>Constant: UndoText "User"</summary>
		public static Guid UndoText_User = new Guid(88053181, unchecked((short)27014), unchecked((short)16698), new byte[] { 144, 40, 160, 78, 110, 98, 107, 164 });
		
		/// <summary>Constant: UndoText "Machine"</summary>
		public static Guid UndoText_Machine = new Guid(unchecked((int)3773174977), unchecked((short)49906), unchecked((short)17970), new byte[] { 149, 97, 190, 40, 197, 197, 1, 28 });
		#endregion
		#region Guid conversion
		
		/// <summary>
		/// Reads a Guid through a raw pointer. A zero pointer gives Guid.Empty instead of a
		/// dereference. Any other pointer must point at 16 readable bytes, which are copied into
		/// the returned value.
		/// </summary>
		public static Guid GuidFrom(IntPtr guidPtr)
		{
		unsafe {
			Guid* pguid = (Guid*)guidPtr.ToPointer();
			return pguid==null ? Guid.Empty : *pguid;		
		}

		}
		#endregion

		public static void ReleaseObject(ref object obj)
		{
			// A null reference is ignored, so calling this twice on the same variable does nothing
			// the second time.
			if (obj!=null)
			{
				Marshal.ReleaseComObject(obj);
				// Clearing the caller's variable through ref keeps it from being used again after
				// the release.
				obj = null;
			}
		}	
		#region Tick Count
		//	
		// Tick count functions
		//
		public static uint GetTickCount1000()
		{
			unsafe
			{
				// Passes straight through to the native routine; the unsafe block only permits the
				// call.
				return Sys_GetTickCount1000();
			}
		}
		
		public static uint AbsTickCount1000Diff(uint a, uint b)
		{
			unsafe
			{
				// Takes two values from GetTickCount1000 and returns whatever the native routine
				// computes from them.
				return Sys_AbsTickCount1000Diff(a, b);
			}
		}
		#endregion

		//
		//	Environment variables
		//		  
		public static bool EnvReadable 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Readable while bit 1 of gbEnvStat is clear.
				return (gbEnvStat & 1) == 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// Setting true clears the blocking bit and setting false sets it, so bit 2 is
				// never changed here.
				if (value) gbEnvStat &= ~1; else gbEnvStat |= 1;
			}
		}

		public static bool Envwriteable 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Writeable while bit 2 of gbEnvStat is clear; this works the same way as
				// EnvReadable.
				return (gbEnvStat & 2) == 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (value) gbEnvStat &= ~2; else gbEnvStat |= 2;
			}
		}

		public static void NoEnv()
		{
			// ORing in 3 sets both blocking bits at once, so EnvReadable and Envwriteable both
			// turn false. No call shown here clears them again except the two setters.
			gbEnvStat |= 3;
		}

		/// <summary>
		/// Scans every command-line argument, including the program path at index 0, for an exact
		/// and case-sensitive "-noenv". A match calls NoEnv, and repeated matches have no further
		/// effect.
		/// </summary>
		public static void EnvReadArgs()
		{
			string[] args = Environment.GetCommandLineArgs();
			for(int i = 0; i < args.Length; ++i)
			{
				if (args[i] == "-noenv")
				{
					NoEnv();
				}
			}
		}
		//	
		// Log Mode
		//
		public static void ActivateVerbose()
		{
			unsafe
			{
				// The native log mode is set first, and then the managed flags are set so they
				// match it.
				Medulla_SetLogMode(84u);
			}
			gbVerboseMode=true;
			// Verbose mode clears debug, so moving from debug to verbose lowers the level rather
			// than adding to it.
			gbDebugMode=false;
			gbShowExcDialog = true;
		}

		public static void ActivateDebug()
		{
			unsafe
			{
				// Debug mode sets verbose as well, so Verbose reads true whenever Debug does.
				Medulla_SetLogMode(85u);
			}
			gbVerboseMode=true;
			gbDebugMode=true;
			gbShowExcDialog = true;
		}

		public static void DeactivateVerboseDebug()
		{
			unsafe
			{
				// Clears the native log mode and all three managed flags together.
				Medulla_SetLogMode(80u);
			}
			gbVerboseMode=false;
			gbDebugMode=false;
			gbShowExcDialog = false;
		}
		
		//
		// Verbose
		//
		public static bool Verbose
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Returns the managed flag only; it does not ask the native side for its mode.
				return gbVerboseMode;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// True activates verbose, false deactivates verbose and debug.
				if (value)
				{
					Medulla.ActivateVerbose();
				}
				else
				{
					Medulla.DeactivateVerboseDebug();
				}
			}
		}

		//
		// Determinate if the debugging is on or off
		//
		public static bool Debug
		{
			// Read-only; only ActivateDebug, ActivateVerbose and DeactivateVerboseDebug change the
			// flag behind it.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return gbDebugMode;
			}
		}

		/// <summary>
		/// Changes only the managed verbose flag. The native log mode, the debug flag and the
		/// dialog flag stay as they were.
		/// </summary>
		public static void SetVerboseClr([MarshalAs(UnmanagedType.U1)] bool value)
		{
			gbVerboseMode = value;
		}

		//
		// MessageBox helpers
		//
		public static void ShowErrorMessageBox(string text, string title)
		{
			// Log lines are written before and after the modal box, so the log shows both when it
			// opened and when it closed.
			VerboseWriteLine("\n++++++ ShowErrorMessageBox ++++++");
			VerboseWriteLine("<<<" + title + ">>>\n" + text);
			MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			VerboseWriteLine("--- ShowErrorMessageBox ---");
		}

		/// <summary>
		/// Shows only the exception message to the user, while the verbose log also gets the stack
		/// trace.
		/// </summary>
		public static void ShowErrorMessageBox(Exception e, string title)
		{
			VerboseWriteLine("\n++++++ ShowErrorMessageBox ++++++");
			VerboseWriteLine("<<<" + title + ">>>\n" + e.Message);
			VerboseWriteLine("Call Stack:\n" + e.StackTrace);
			VerboseWriteLine("---");
			MessageBox.Show(e.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			VerboseWriteLine("--- ShowErrorMessageBox ---");
		}

		public static DialogResult ShowQuestionMessageBox(string text, string title, MessageBoxButtons buttons)
		{
			VerboseWriteLine("\n++++++ ShowQuestionMessageBox ++++++");
			// The result is logged after the modal box returns, so the log line includes which
			// button was chosen.
			DialogResult dlgRes = MessageBox.Show(text, title, buttons, MessageBoxIcon.Question);
			VerboseWriteLine("<<<" + title + ">>>\n" + text + "\n--> " + dlgRes.ToString());
			VerboseWriteLine("--- ShowQuestionMessageBox ---");
			return dlgRes;
		}

		public static void StartDebugView()
		{
			// The fixed address is handed to Process.Start, which leaves it to the shell to open
			// with its registered handler.
			const string url = "https://live.sysinternals.com/Dbgview.exe";

			try
			{
				Process.Start(url);
			}
			catch (Exception excp)
			{
				// On failure the exception message is used as both the text and the caption of the
				// box. The exception is not thrown again.
				MessageBox.Show(excp.Message, excp.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Returns the first running process that has a main window and whose ProcessName matches
		/// name exactly, case-sensitive and without an extension. It returns null if there is none.
		/// Processes without a main window are skipped even when the name matches.
		/// </summary>
		public static Process FindProcess(string name)
		{
			Process[] processes = Process.GetProcesses();
			for(int i = 0; i < processes.Length; ++i)
			{
				Process process = processes[i];
				if (!process.MainWindowHandle.Equals(IntPtr.Zero) && String.Equals(process.ProcessName, name, StringComparison.Ordinal))
				{
					return process;
				}
			}
			return null;
		}

		public static void VerboseException(Exception e)
		{
			// The three exception helpers differ only in the level they pass to PrintException: 0
			// here, -1 for DebugException and 1 for ShowException.
			PrintException(e, 0);
		}

		public static void DebugException(Exception e)
		{
			PrintException(e, -1);
		}

		public static void ShowException(Exception e)
		{
			PrintException(e, 1);
		}

		public static bool  Unlimited
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// A plain static flag with no side effects; nothing shown here reads it except
				// this getter.
				return gbUnlimited;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				gbUnlimited = value;
			}
		}

		//
		// Creates a exception with a text and a Hr-Error message
		//
		public static Exception NewExceptionHR(int hr, string txt)
		{
		// Builds "txt : message [HEX]". For example, txt "Open failed" and hr -2147024891 give
		// "Open failed : <system text> [80070005]". When hr is 0 the formatting is skipped and the
		// text ends with " : ".
		unsafe
			{
				string s = null;
				if (hr != 0)
				{
					s = String.Format("{0} [{1:X}]", Sys_FormatErrorMessage(Sys_GetErrorHR(hr)), hr);
				}
				return new Exception(txt + " : " + s);
			}
		}

		/// <summary>
		/// Three-state cache: 0 means not yet checked, 1 means in a designer, and -1 means not in a
		/// designer.
		/// </summary>
		public static int _IsInDesigner = 0;		
		
		public static bool  IsInDesigner
		{
			[System.Diagnostics.DebuggerStepThroughAttribute()]
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				if (_IsInDesigner == 0)
				{
					// The entry assembly is checked only on the first read, and the result is kept
					// for all later reads.
					_IsInDesigner = Assembly.GetEntryAssembly()==null ? 1 : -1;
				}
				return _IsInDesigner > 0;
			}
		}

		public static string  ShortKeyText(Keys k)
		{
			// Uses the standard converter for Keys, so Keys.Control | Keys.S becomes text such as
			// "Ctrl+S".
			return TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString(k);
		}

		public static IntPtr GetFocusHwnd()
		{
		unsafe
			{
				// Wraps the native pointer in an IntPtr; a zero result becomes IntPtr.Zero.
				return new IntPtr((void*)User_GetFocus());
			}
		}
		
		public static IntPtr GetParentHwnd(IntPtr h)
		{
		unsafe
			{
				// Converts h to a raw pointer for the native call, then wraps the returned parent
				// pointer in an IntPtr.
				return new IntPtr((void*)User_GetParent(h.ToPointer()));
			}
		}
		
		public static IntPtr GetActiveWindowHwnd()
		{
		unsafe
			{
				return new IntPtr((void*)User_GetActiveWindow());
			}
		}
		
		public static IntPtr GetForegroundWindowHwnd()
		{
		unsafe
			{
				return new IntPtr((void*)User_GetForegroundWindow());
			}
		}

		/// <summary>
		/// Starts at the foreground window and looks for a Windows Forms Control that owns that
		/// handle. With goParent false only the foreground handle itself is tried. With true the
		/// loop climbs parent handles until it finds a control or reaches a null parent. It returns
		/// null when no Windows Forms control is found.
		/// </summary>
		public static Control GetForegroundControl([MarshalAs(UnmanagedType.U1)] bool goParent)
		{
		unsafe
			{
				Control ctrl = null;
				void* h = User_GetForegroundWindow();
				if (h != null)
				{
					do
					{
						IntPtr p = new IntPtr(h);
						ctrl = Control.FromChildHandle(p);
						if (ctrl == null)
						{
							// The parent is fetched only when the lookup failed, so a found
							// control ends the loop before the handle changes.
							h = User_GetParent(h);
						}
					}
					while ((ctrl == null) && (goParent && h != null));
				}
				return ctrl;
			}
		}

		/// <summary>
		/// Size is clamped first, so the window can never be larger than the screen and the later
		/// moves cannot push it off the other edge. For example, on a screen at 0,0 sized
		/// 1920x1080, bounds at X 1800 and width 400 have Right 2200, so X becomes 1800 - 280 =
		/// 1520. The left and top checks run last, so they win if both edges are crossed. A null
		/// screen returns bounds unchanged.
		/// </summary>
		public static Rectangle FitInScreen(Screen screen, Rectangle bounds)
		{
			if (screen == null)
			{
				return bounds;
			}
			bounds.Width = Math.Min(screen.Bounds.Width, bounds.Width);
			bounds.Height = Math.Min(screen.Bounds.Height, bounds.Height);
			if (bounds.Right > screen.Bounds.Right)
			{
				bounds.X -= (bounds.Right) - (screen.Bounds.Right);
			}
			if (bounds.Bottom > screen.Bounds.Bottom)
			{
				bounds.Y -= (bounds.Bottom) - (screen.Bounds.Bottom);
			}
			if (bounds.Left < screen.Bounds.Left)
			{
				bounds.X += (screen.Bounds.Left) - (bounds.Left);
			}
			if (bounds.Top < screen.Bounds.Top)
			{
				bounds.Y += (screen.Bounds.Top) - (bounds.Top);
			}
			return bounds;
		}

		public static void FormCenterUnderMouse(Form form)
		{
			// Forms that are null or not yet created are left untouched, because their bounds and
			// screen are not settled yet.
			if ((form == null) || !form.Created)
			{
				return;
			}
			Point p = Control.MousePosition;
			Screen s = Screen.FromPoint(p);
			Rectangle r = form.Bounds;
			// Centers on the cursor. For example, with the mouse at 500,400 and a 300x200 form, X
			// = 350 and Y = 300 before the screen fit.
			r.X = (p.X) - ((r.Width) / 2);
			r.Y = (p.Y) - ((r.Height) / 2);
			r = FitInScreen(s, r);
			form.Bounds = r;
		}

		public static double GetDoubleClickTime()
		{
		unsafe
			{
				// Scales the native result by 0.001, so a return of 500 gives 0.5.
				return User_GetDoubleClickTime() * 0.001;
			}
		}

		public static void EnableDoubleBuffer(IntPtr hwnd)
		{
		unsafe
			{
				// The two message numbers are LVM_FIRST plus fixed offsets: 4096 + 55 reads the
				// extended style and 4096 + 54 writes it.
				int LVM_FIRST = 4096;
				int LVM_SETEXTENDEDLISTVIEWSTYLE = (LVM_FIRST + 54);
				int LVM_GETEXTENDEDLISTVIEWSTYLE = (LVM_FIRST + 55);
				int flags = 0x0010000;
				long dw = User_SendMessage(hwnd.ToPointer(), (uint)LVM_GETEXTENDEDLISTVIEWSTYLE, 0, 0);
				// The style is written only when the bit is missing. The value written is the old
				// style ORed with the bit, so other extended-style bits keep their values.
				if ((dw & flags) == 0)
				{
					dw |= flags;
					dw = User_SendMessage(hwnd.ToPointer(), (uint)LVM_SETEXTENDEDLISTVIEWSTYLE, 0, dw);
				}
			}
		}

		public static Icon IconFromImage(Image img)
		{
			// Copies img into a new Bitmap and draws it again at the origin without scaling. The
			// icon is then built from that bitmap's HICON, and the Graphics and the bitmap are
			// released.
			Bitmap bmp = new Bitmap(img);
			Graphics g = Graphics.FromImage(bmp);
			g.DrawImageUnscaled(img, 0, 0);
			g.Dispose();
			Icon icon = Icon.FromHandle(bmp.GetHicon());
			bmp.Dispose();
			return icon;
		}

		//
		// Drawing Helper
		//
		public class WindowsControlUpdate
		{
		
			/// <summary>
			/// Sends WM_SETREDRAW with wParam 0 straight to the default window procedure, so the
			/// control stops redrawing. Every call should later be matched by Resume, or the
			/// control stays unpainted.
			/// </summary>
			public static void Suspend(Control control)
			{
				if (control == null)
				{
					throw new NullReferenceException("control");
				}
				// Reading control.Handle creates the native window if it does not exist yet, so
				// the message always has a handle to go to.
				IntPtr hwnd = control.Handle;
				int WM_SETREDRAW = 0x000B;
				Message msgSuspendUpdate = Message.Create(hwnd, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
			
				NativeWindow window = NativeWindow.FromHandle(control.Handle);
				window.DefWndProc(ref msgSuspendUpdate);
			
			}
			
			public static void Resume(Control control, [MarshalAs(UnmanagedType.U1)] bool refresh)
			{
				if (control == null)
				{
					throw new NullReferenceException("control");
				}
				// wParam 1 turns redrawing back on. It is the same WM_SETREDRAW message (0x000B)
				// that Suspend sent with 0.
				IntPtr wparam = new IntPtr(1);
				Message msgResumeUpdate = Message.Create(control.Handle, 0x000B, wparam, IntPtr.Zero);
			
				NativeWindow window = NativeWindow.FromHandle(control.Handle);
				window.DefWndProc(ref msgResumeUpdate);
				// Redraw was off, so changes made in the meantime were not painted. Invalidate
				// marks the whole control dirty, and Refresh also paints it at once when refresh
				// is true.
				control.Invalidate();
				if (refresh)
				{
					control.Refresh();
				}
			}
		
		}

		//
		//		ImageList_DragXXX wrapper functions.
		//
		public class DragImageList
		{
		
			[return: MarshalAs(UnmanagedType.U1)]
			public static bool BeginDrag(ImageList imageList, int iTrack, int dxHotspot, int dyHotspot)
			{
				// A null list returns false without making the native call.
				if (imageList == null)
				{
					return false;
				}
				return BeginDrag(imageList.Handle, iTrack, dxHotspot, dyHotspot);
			}
		
			[return: MarshalAs(UnmanagedType.U1)]
			public static bool BeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot)
			{
			unsafe
				{
					// Converts the native integer to bool; any nonzero value counts as success.
					return User_ImageList_BeginDrag(himlTrack.ToPointer(), iTrack, dxHotspot, dyHotspot) != 0;
				}
			}
			
			/// <summary>
			/// Expects x and y in screen coordinates. They are converted to mainControl client
			/// coordinates and then shifted by subControl's position. For example, a point that
			/// maps to 120,80 in the main control, with subControl at 20,10, is passed on as
			/// 100,70.
			/// </summary>
			[return: MarshalAs(UnmanagedType.U1)]
			public static bool DragMove(Control mainControl, Control subControl, int x, int y)
			{
				if ((mainControl == null) || (subControl == null))
				{
					// If either control is missing it returns false and the drag image does not
					// move.
					return false;
				}
				Point p = mainControl.PointToClient(new Point(x, y));
				return DragMove((p.X) - (subControl.Left), (p.Y) - (subControl.Top));
			}
		
			[return: MarshalAs(UnmanagedType.U1)]
			public static bool DragMove(int x, int y)
			{
			unsafe
				{
					return User_ImageList_DragMove(x, y) != 0;
				}
			}
		
			/// <summary>
			/// Ends the drag started by BeginDrag; the native result, if any, is not returned.
			/// </summary>
			public static void EndDrag()
			{
				unsafe
				{
					User_ImageList_EndDrag();
				}
			}
		
			[return: MarshalAs(UnmanagedType.U1)]
			public static bool DragEnter(Control control, int x, int y)
			{
				if (control == null)
				{
					return false;
				}
				// The control is repainted before the drag image is shown over it, so the image is
				// drawn on current content.
				control.Refresh();
				// Unlike DragMove, this takes x and y already relative to the control's parent and
				// only subtracts Left and Top. For example, 150,90 with the control at 30,10 gives
				// 120,80.
				return DragEnter(control.Handle, (x) - (control.Left), (y) - (control.Top));
			}
		
			[return: MarshalAs(UnmanagedType.U1)]
			public static bool DragEnter(IntPtr hwndLock, int x, int y)
			{
			unsafe
				{
					return User_ImageList_DragEnter(hwndLock.ToPointer(), x, y) != 0;
				}
			}
		
			[return: MarshalAs(UnmanagedType.U1)]
			public static bool DragLeave(Control control)
			{
				// A null control returns false; otherwise the call goes through with the control's
				// handle.
				if (control == null)
				{
					return false;
				}
				return DragLeave(control.Handle);
			}
		
			[return: MarshalAs(UnmanagedType.U1)]
			public static bool DragLeave(IntPtr hwndLock)
			{
			unsafe
				{
					// Passes the locked window handle to the native routine and treats any nonzero
					// result as true.
					return User_ImageList_DragLeave(hwndLock.ToPointer()) != 0;
				}
			}
		
			[return: MarshalAs(UnmanagedType.U1)]
			public static bool DragShowNolock([MarshalAs(UnmanagedType.U1)] bool fShow)
			{
			unsafe
				{
					// The bool is passed to the native routine as 1 or 0, and any nonzero result
					// is read back as true.
					return User_ImageList_DragShowNolock(fShow ? 1 : 0) != 0;
				}
			}
		}	
	}
}
