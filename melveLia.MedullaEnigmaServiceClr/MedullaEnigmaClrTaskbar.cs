/*
 * Progress on the program's taskbar button through the Windows shell's taskbar list
 * (ITaskbarList3). Where there is no Windows taskbar, as under Mono on other systems, nothing
 * is shown.
 */
using System;
using System.Runtime.InteropServices;

using melveLia.MedullaClr;

namespace melveLia.MedullaEnigmaServiceClr
{
    [ComImport, Guid("ea1afb91-9e28-4b86-90e9-9e9f8a5eee6f"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface ITaskbarList3
    {
        // The methods of ITaskbarList and ITaskbarList2 come first, in their vtable order.
        void HrInit();
        void AddTab(IntPtr hwnd);
        void DeleteTab(IntPtr hwnd);
        void ActivateTab(IntPtr hwnd);
        void SetActiveAlt(IntPtr hwnd);
        void MarkFullscreenWindow(IntPtr hwnd, [MarshalAs(UnmanagedType.Bool)] bool fullscreen);
        void SetProgressValue(IntPtr hwnd, UInt64 completed, UInt64 total);
        void SetProgressState(IntPtr hwnd, TbpFlags flags);
    }

    [ComImport, Guid("56FDF344-FD6D-11d0-958A-006097C9A090"), ClassInterface(ClassInterfaceType.None)]
    internal class TaskbarList
    {
    }

    public partial class MedullaEnigmaClr
    {
        private ITaskbarList3 mTaskbar;

        /// <summary>
        /// A failure of the shell is only logged: the progress bar in the window still shows.
        /// </summary>
        unsafe public void SetTaskbarProgress(IntPtr hwnd, TbpFlags flags, float progress)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT || hwnd == IntPtr.Zero)
            {
                return;
            }
            try
            {
                if (mTaskbar == null)
                {
                    mTaskbar = (ITaskbarList3)new TaskbarList();
                    mTaskbar.HrInit();
                }
                mTaskbar.SetProgressState(hwnd, flags);
                if (flags == TbpFlags.TBPF_NORMAL)
                {
                    mTaskbar.SetProgressValue(hwnd, (UInt64)(progress * 1000), 1000);
                }
            }
            catch (Exception ex)
            {
                Medulla.DebugException(ex);
            }
        }
    }
}
