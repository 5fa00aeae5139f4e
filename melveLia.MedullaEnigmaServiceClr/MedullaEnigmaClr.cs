/*
 * Bridges a native encryption engine to a Windows Forms host by polling its state on idle and
 * turning changes into .NET events. BeginInit and EndInit bracket setup, and EndInit hooks the
 * shared idle event. On each idle pass, Medulla_Idle compares the engine's modification counters
 * and progress, plus a local flag, with the last values seen, and raises AddressBookChanged,
 * WorkerCollectionChanged, ActiveAccountChanged and WorkerProgressChanged only for what moved.
 * DisableNotifyCount is shared state that keeps idle passes from re-entering while any handler
 * runs. Audit entries flow from the AddProtocol_ helpers through ProtocolEventLine, which formats
 * a timestamped line, to AddProtocolEvent, which appends it to a per-user file.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using melveLia.MedullaClr;

using melveLia;


namespace melveLia.MedullaEnigmaServiceClr
{
    using Medulla = melveLia.MedullaClr.Medulla;

    public partial class MedullaEnigmaClr : Component, ISupportInitialize
    {
        private IContainer components;
        /// <summary>
        /// Native interface pointers. Both constructors set them to null first, and the
        /// counter-based Raise methods do nothing while mEngine is null, so no such event fires
        /// before an engine is attached.
        /// </summary>
        unsafe private IEnigmaEngine* mEngine;
        unsafe private IEnigmaAddressBook* mAddressBook;
        unsafe private IEnigmaWorker* mWorker;
        unsafe private IEnigmaTools* mTools;
        unsafe private IWinTaskbarList* mTaskbarList;
        /// <summary>
        /// Counter value seen when AddressBookChanged last fired. PrvInit sets it to 0, so if the
        /// first reading is 3, the first idle pass fires the event and stores 3; later passes stay
        /// silent until the counter moves again.
        /// </summary>
        private UInt32 mLastAddressBookMC;
        private UInt32 mSaveAddressBookMC;
        /// <summary>
        /// Same bookkeeping for WorkerCollectionModifiedCounter and WorkerCollectionChanged.
        /// </summary>
        private UInt32 mLastWorkerMC;
        /// <summary>
        /// Last progress value reported through WorkerProgressChanged; it is compared with exact
        /// float inequality, so any change, however small, fires the event once.
        /// </summary>
        private Single mLastWorkerProgress;
        /// <summary>
        /// Pending flag for ActiveAccountChanged; RaiseActiveAccountChangedEvent fires while it is
        /// true and clears it first.
        /// </summary>
        private bool mActiveAccountModified;
        private bool mDefaultClientModified;
        /// <summary>
        /// Jobs owned by this component; the Jobs property hands out this same list rather than a
        /// copy, and ClearJobs releases and disposes every entry.
        /// </summary>
        private List<JobClr> mJobs;
        private bool Initialized;
        /// <summary>
        /// Paths of temporary files written by TmpFileFor or registered by callers, all deleted
        /// together by DeleteTmpFiles.
        /// </summary>
        private List<String> mTmpFileNames;
        /// <summary>
        /// Nesting depth of running notifications. Every Raise method increments it around its
        /// handler, and Medulla_Idle skips its whole pass while it is above zero, so an idle event
        /// arriving during a handler cannot start a second, nested round of events.
        /// </summary>
        private int DisableNotifyCount;

        /// <summary>
        /// If InitializeComponent or PrvInit throws, the finally block disposes through the base
        /// class before the exception propagates; calling base.Dispose instead of Dispose skips
        /// PrvDispose on the half-built object.
        /// </summary>
        unsafe public MedullaEnigmaClr(IContainer container)
        {
            bool success = false;
            try
            {
                mEngine = null;
                mAddressBook = null;
                mWorker = null;
                mTools = null;
                mTaskbarList = null;

                // Registering with the container lets its owner dispose this component along with
                // everything else it holds; if a later step fails, base.Dispose(true) removes it
                // from the container again.
                container.Add(this);
                InitializeComponent();
                PrvInit();
                success = true;
            }
            finally
            {
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }



        /// <summary>
        /// Same construction path without a container; the creator is responsible for disposing it.
        /// </summary>
        unsafe public MedullaEnigmaClr()
        {
            bool success = false;
            try
            {
                mEngine = null;
                mAddressBook = null;
                mWorker = null;
                mTools = null;
                mTaskbarList = null;

                InitializeComponent();
                PrvInit();
                success = true;
            }
            finally
            {
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Resets per-instance state; mJobs and mTmpFileNames are created only here, so the job and
        /// temp-file methods depend on this having run.
        /// </summary>
        private void PrvInit()
        {
            Initialized = false;
            mJobs = new List<JobClr>();
            mTmpFileNames = new List<String>();

            mSaveAddressBookMC = 0;
            mLastAddressBookMC = 0;
            mLastWorkerMC = 0;
            mLastWorkerProgress = 0.0f;
        }

        /// <summary>
        /// On the explicit path, PrvDispose runs first and then the designer container; the finally
        /// makes sure the base Component still unregisters itself if either throws. The finalizer
        /// path (disposing false) goes only to the base class and leaves managed members alone.
        /// </summary>
        override protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    PrvDispose();
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        public virtual void BeginInit()
        {
            Initialized = false;
        }

        public virtual void EndInit()
        {
            // Automatic notifications start only here: subscribing to the shared idle event drives
            // the Raise methods, so an instance that never gets EndInit raises no events by
            // itself.
            Initialized = true;
            MedullaSingletonComponentClr.Idle += Medulla_Idle;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Polls for changes and raises the events in a fixed order: address book, worker
        /// collection, active account, progress. The Raise methods swallow handler exceptions
        /// themselves, so this catch deals with failures while reading counters; such a failure
        /// skips the remaining checks for this pass only, and the next idle pass tries again.
        /// </summary>
        void Medulla_Idle(object sender, EventArgs e)
        {
            if (DisableNotifyCount == 0)
            {
                try
                {
                    // Raising the count before the calls keeps nested idle passes out for the
                    // whole round, not only while each single handler runs.
                    DisableNotifyCount++;
                    RaiseAddressBookChangedEvent(false);
                    RaiseWorkerCollectionChangedEvent(false);
                    RaiseActiveAccountChangedEvent(false);
                    RaiseWorkerProgressChangedEvent(false);
                }
                catch (Exception ex)
                {
                    Medulla.DebugException(ex);
                }
                finally
                {
                    DisableNotifyCount--;
                }
            }
        }



        //- EVENTS -------------------------------------------------------------------
        //----------------------------------------------------------------------------
        //----------------------------------------------------------------------------

        #region Events

        [Category("Modified")]
        public event EventHandler AddressBookChanged;
        [Category("Modified")]
        public event EventHandler WorkerCollectionChanged;
        [Category("Modified")]
        public event EventHandler ActiveAccountChanged;
        [Category("Status")]
        public event EventHandler WorkerProgressChanged;

        /// <summary>
        /// The On methods call handlers synchronously on the caller's thread. Calling them directly
        /// fires the event without touching the stored counters or DisableNotifyCount.
        /// </summary>
        public void OnAddressBookChanged(EventArgs e)
        {
            if (AddressBookChanged != null)
            {
                AddressBookChanged(this, e);
            }
        }

        public void OnWorkerCollectionChanged(EventArgs e)
        {
            if (WorkerCollectionChanged != null)
            {
                WorkerCollectionChanged(this, e);
            }
        }

        public void OnActiveAccountChanged(EventArgs e)
        {
            if (ActiveAccountChanged != null)
            {
                ActiveAccountChanged(this, e);
            }
        }

        public void OnWorkerProgressChanged(EventArgs e)
        {
            if (WorkerProgressChanged != null)
            {
                WorkerProgressChanged(this, e);
            }
        }

        #endregion

        //----------------------------------------------------------------------------

        public Guid[] GetAddressBookEntryIDs()
        {
            int i;

            // IDs come back in the same order as GetAddressBookEntries returns the entries; an
            // empty address book yields an empty array, not null.
            AddressBookEntryClr[] entries = GetAddressBookEntries();
            int n = entries.Length;
            Guid[] entryIDs = new Guid[n];

            for (i = 0; i < n; i++)
            {
                entryIDs[i] = entries[i].ID;
            }
            return entryIDs;
        }

        public void AutoSaveAddressBook()
        {
            SaveAddressBook(false);
        }

        //----------------------------------------------------------------------------

        [Browsable(false)]
        public ICollection<JobClr> Jobs
        {
            [DebuggerStepThrough]
            get
            {
                // Returns the live list itself, so adding or removing through this collection
                // changes mJobs directly and bypasses AddJobW and RemJob, including its Release
                // call.
                return mJobs;
            }
        }

        public JobClr FindJobByFileName(String fn)
        {
            // JobCode.Unknown acts as a wildcard, so any job code matches.
            return FindJobByFileName(fn, JobCode.Unknown);
        }

        public JobClr FindJobByFileName(String fn, JobCode code)
        {
            // Linear scan in list order. The first job whose name matches, ignoring case under the
            // current culture, is returned, so with duplicate names the earliest added wins; no
            // match gives null.
            foreach (JobClr item in mJobs)
            {
                if (code == JobCode.Unknown || code == item.Code)
                {
                    if (item.FileName.Equals(fn, StringComparison.CurrentCultureIgnoreCase))
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        public JobClr CreateStatusJob(JobCode code, JobStatus status, String fileName)
        {
            // The new job is not added to mJobs; callers pass it to AddJobW when it should be
            // tracked.
            return new JobClr(code, status, fileName);
        }

        public JobClr SetupJobDefaults(JobClr job, FileEntryClr file)
        {
            // The file entry's sender and recipient are copied first, and only empty GUIDs are
            // replaced. A file with a known sender but a Guid.Empty recipient keeps its sender and
            // gets GetDefaultClientID as recipient. The job passed in is changed in place and also
            // returned.
            job.Sender = file.Sender;
            job.Recipient = file.Recipient;

            if (job.Sender == Guid.Empty)
            {
                job.Sender = GetActiveAcountID();
            }
            if (job.Recipient == Guid.Empty)
            {
                job.Recipient = GetDefaultClientID();
            }
            return job;
        }

        public void AddJobW(JobClr e)
        {
            mJobs.Add(e);
        }

        public void RemJob(JobClr e)
        {
            // Release runs before removal and is called even if the job is not in the list, where
            // Remove simply returns false. Unlike ClearJobs, this method does not call Dispose.
            e.Release();
            mJobs.Remove(e);
        }

        public void RemJobs(JobClr[] e)
        {
            // A job listed twice in the array is released once per occurrence.
            foreach (JobClr item in e)
            {
                RemJob(item);
            }
        }

        public void ClearJobs()
        {
            // Does nothing if mJobs is null. Otherwise each job is released and then disposed, and
            // the list is emptied in one step afterwards.
            if (mJobs != null)
            {
                for (int i = 0; i < mJobs.Count; ++i)
                {
                    mJobs[i].Release();
                    mJobs[i].Dispose();
                }
                mJobs.Clear();
            }
        }

        //----------------------------------------------------------------------------

        unsafe public void RaiseAddressBookChangedEvent([MarshalAs(UnmanagedType.U1)] bool force)
        {
            UInt32 cur;

            // Without an engine there is no counter to read, so nothing fires, even with force
            // set.
            if (mEngine != null)
            {
                cur = this.AddressBookModifiedCounter;
                if (cur != mLastAddressBookMC || force)
                {
                    // The stored counter is updated before the handlers run, so a handler that
                    // throws is not called again on the next pass for the same change. force fires
                    // even when the counter is unchanged and still records the current value.
                    mLastAddressBookMC = cur;
                    try
                    {
                        DisableNotifyCount++;
                        // Handler exceptions are logged and swallowed here, so a throwing
                        // subscriber cannot stop the other events of the idle round; finally
                        // restores DisableNotifyCount either way.
                        OnAddressBookChanged(EventArgs.Empty);
                    }
                    catch (Exception ex)
                    {
                        Medulla.DebugException(ex);
                    }
                    finally
                    {
                        DisableNotifyCount--;
                    }
                }
            }
        }

        unsafe public void RaiseWorkerCollectionChangedEvent([MarshalAs(UnmanagedType.U1)] bool force)
        {
            UInt32 cur;

            if (mEngine != null)
            {
                // Same scheme as for the address book: compare with the last value, record it,
                // then fire.
                cur = this.WorkerCollectionModifiedCounter;
                if (cur != mLastWorkerMC || force)
                {
                    mLastWorkerMC = cur;
                    try
                    {
                        DisableNotifyCount++;
                        OnWorkerCollectionChanged(EventArgs.Empty);
                    }
                    catch (Exception ex)
                    {
                        Medulla.DebugException(ex);
                    }
                    finally
                    {
                        DisableNotifyCount--;
                    }
                }
            }
        }

        unsafe public void RaiseWorkerProgressChangedEvent([MarshalAs(UnmanagedType.U1)] bool force)
        {
            Single cur;

            if (mEngine != null)
            {
                // Progress is compared directly instead of through a counter: 0.5 after 0.5 fires
                // nothing, while 0.5 after 0.49 fires once.
                cur = this.WorkerProgress;
                if (cur != mLastWorkerProgress || force)
                {
                    mLastWorkerProgress = cur;
                    try
                    {
                        DisableNotifyCount++;
                        OnWorkerProgressChanged(EventArgs.Empty);
                    }
                    catch (Exception ex)
                    {
                        Medulla.DebugException(ex);
                    }
                    finally
                    {
                        DisableNotifyCount--;
                    }
                }
            }
        }

        public void RaiseActiveAccountChangedEvent([MarshalAs(UnmanagedType.U1)] bool force)
        {
            // Driven by a flag instead of a counter, and it does not need mEngine. The flag is
            // cleared before firing, so if it is set again while handlers run, a later pass fires
            // once more.
            if (mActiveAccountModified || force)
            {
                mActiveAccountModified = false;
                try
                {
                    DisableNotifyCount++;
                    OnActiveAccountChanged(EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    Medulla.DebugException(ex);
                }
                finally
                {
                    DisableNotifyCount--;
                }
            }
        }



        //- MODIFY ADDRESSBOOK ENTRIES -----------------------------------------------
        //----------------------------------------------------------------------------
        //----------------------------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool CheckRV(AddressBookEntryClr entry)
        {
            // A null entry fails at once. Otherwise Mystery and then MysterySecondary must both
            // pass the CheckRV overload, and checking stops at the first failure.
            if (entry == null)
            {
                return false;
            }
            else if (!CheckRV(entry.Mystery))
            {
                return false;
            }
            else if (!CheckRV(entry.MysterySecondary))
            {
                return false;
            }
            return true;
        }

        //----------------------------------------------------------------------------

        public void SendEmail(String emailAddr, String subject, String body, String[] attaFileNames)
        {
            String path;
            String cmds;
            Process proc = null;
            Process outlook = null;

            // use OUTLOOK.EXE if available
            {
                String proc_name = "OUTLOOK";
                // First choice is the desktop mail client with the process name set above; a
                // running instance is needed because its executable path is read from it.
                outlook = Process.GetProcessesByName(proc_name).FirstOrDefault();
                Medulla.VerboseWriteLine(outlook == null ? "OUTLOOK not running" : "OUTLOOK is running");

                if (outlook == null)
                {
                    try
                    {
                        Medulla.VerboseWriteLine("Try to start OUTLOOK");
                        // Starting the client by name and then polling every 500 ms for up to 100
                        // tries can block the calling thread for up to 50 seconds. A failed start
                        // is only logged, and control falls through to the helper tool.
                        Process.Start(proc_name);

                        for (int w = 0; w < 100 && outlook == null; w++)
                        {
                            System.Threading.Thread.Sleep(500);
                            outlook = Process.GetProcessesByName(proc_name).FirstOrDefault();
                        }
                        Medulla.VerboseWriteLine(outlook == null ? "Starting OUTLOOK failed" : "OUTLOOK has started");
                    }
                    catch (System.Exception ex)
                    {
                        Medulla.VerboseWriteLine("Can't start OUTLOOK");
                    }
                }


                if (outlook != null)
                {
                    proc = new Process();
                    // The new process is launched from the running instance's main-module path,
                    // quoted so that paths with spaces survive.
                    proc.StartInfo.FileName = String.Format("\"{0}\"", outlook.Modules[0].FileName);

                    // Asks the client for a new note and passes recipient, subject and body
                    // together after /m in mailto-like form: address a@b and subject Hi give /c
                    // ipm.note /m "a@b&subject=..." with the subject run through EncodeUrl. Quotes
                    // are stripped from the address so it cannot end the quoted argument early.
                    cmds = "/c ipm.note";
                    path = "";

                    if (!string.IsNullOrEmpty(emailAddr))
                    {
                        path = path + emailAddr.Replace("\"", "");
                    }

                    if (!string.IsNullOrEmpty(subject))
                    {
                        // With no address, path starts directly with &subject= or &body=.
                        path = path + "&subject=" + util_util.EncodeUrl(subject);
                    }

                    if (!string.IsNullOrEmpty(body))
                    {
                        path = path + "&body=" + util_util.EncodeUrl(body);
                    }

                    if (!string.IsNullOrEmpty(path))
                    {
                        cmds = cmds + " /m \"" + path + "\"";
                    }

                    // attaFileNames must be an array, possibly empty; each file becomes its own
                    // quoted /a argument.
                    if (attaFileNames.Length > 0)
                    {
                        foreach (String fn in attaFileNames)
                        {
                            cmds = cmds + " /a \"" + fn + "\"";
                        }
                    }

                    proc.StartInfo.Arguments = cmds;
                    bool res = proc.Start();
                    Medulla.VerboseWriteLine(res ?  "Compose Email: " + cmds : "Compose Email failed");
                    // Once the client has been launched, the helper path is never reached; whether
                    // Start succeeded is only logged.
                    return;
                }
            }

            // use ToolEmail.exe
            Medulla.VerboseWriteLine("Use ToolEmail.exe");

            {
                proc = new Process();
                // The helper executable lies beside the program and is named by its full path,
                // unquoted, so that Mono starts it as well as Windows does.
                proc.StartInfo.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ToolEmail.exe");

                // Arguments begin with -detach, add -to, -subject, -body and one -file per
                // attachment, each value passed through SpaceEsc, and end with -send; missing
                // values simply leave out their option. Exceptions from Start here are not caught.
                cmds = "-detach ";

                if (!string.IsNullOrEmpty(emailAddr))
                {
                    cmds = cmds + "-to " + util_util.SpaceEsc(emailAddr);
                }
                if (!string.IsNullOrEmpty(subject))
                {
                    cmds = cmds + "-subject " + util_util.SpaceEsc(subject);
                }
                if (!string.IsNullOrEmpty(body))
                {
                    cmds = cmds + "-body " + util_util.SpaceEsc(body);
                }
                if (attaFileNames.Length > 0)
                {
                    foreach (String fn in attaFileNames)
                    {
                        cmds = cmds + "-file " + util_util.SpaceEsc(fn);
                    }
                }
                proc.StartInfo.Arguments = cmds + "-send";

                bool res = proc.Start();
                Medulla.VerboseWriteLine(res ? "ToolEmail.exe " + cmds : "ToolEmail.exe failed");
            }
        }



        //- PROTOCOL LOG -------------------------------------------------------------
        //----------------------------------------------------------------------------
        //----------------------------------------------------------------------------
        private static String ProtocolEventText(ProtocolEvent evt)
        {
            String returnValue = "";
            // Maps each event to the word written in the log. The W-suffixed members are logged
            // without the suffix (DecryptFileW becomes DecryptFile), so log readers must match
            // these strings, not enum names. Any other value throws; ProtocolEventLine catches
            // that and returns only the timestamp and a trailing space.
            switch (evt)
            {
                case ProtocolEvent.AppStart:
                    returnValue = "AppStart";
                    break;
                case ProtocolEvent.AppExit:
                    returnValue = "AppExit";
                    break;
                case ProtocolEvent.DropFile:
                    returnValue = "DropFile";
                    break;
                case ProtocolEvent.DecryptFileW:
                    returnValue = "DecryptFile";
                    break;
                case ProtocolEvent.DecryptUnkAccounts:
                    returnValue = "DecryptUnkAccounts";
                    break;
                case ProtocolEvent.DecryptFailed:
                    returnValue = "DecryptFailed";
                    break;
                case ProtocolEvent.EncryptFileW:
                    returnValue = "EncryptFile";
                    break;
                case ProtocolEvent.RemoveAccount:
                    returnValue = "RemoveAccount";
                    break;
                case ProtocolEvent.ExportAccounts:
                    returnValue = "ExportAccounts";
                    break;
                case ProtocolEvent.DecryptAccountFileOkay:
                    returnValue = "DecryptAccountFileOkay";
                    break;
                case ProtocolEvent.DecryptAccountFileFailed:
                    returnValue = "DecryptAccountFileFailed";
                    break;
                case ProtocolEvent.AddAccount:
                    returnValue = "AddAccount";
                    break;
                case ProtocolEvent.MergeAccount:
                    returnValue = "MergeAccount";
                    break;
                default:
                    throw new Exception("Not defined event: " + evt.ToString());
            }
            return returnValue;
        }

        private static String ProtocolArgText(DateTime e)
        {
            // Writes the four-digit year, month and day, a hyphen, then 24-hour hour, minute and
            // second with no separators, so 9:05:03 ends in -090503. The DateTime is used as
            // given, with no time-zone conversion.
            return string.Format(
                                            "{0:0000}{1:00}{2:00}-{3:00}{4:00}{5:00}",
                                            e.Year, e.Month, e.Day,
                                            e.Hour, e.Minute, e.Second);
        }

        private static String ProtocolArgText(String e)
        {
            {
                StringBuilder escaped = new StringBuilder();
                char ch;
                int i;

                bool wasTableArgument;
                int tableArgLen;
                // A table argument is a label written as :Name:, longer than one character and
                // starting and ending with a colon. It loses every colon and gets one colon
                // appended, so :File: becomes File: and :a:b: becomes ab:. Any other string is
                // treated as a value.
                if (e.Length > 1 && e[0] == ':' && e[e.Length - 1] == ':')
                {
                    tableArgLen = 1;
                }
                else
                {
                    tableArgLen = 0;
                }
                wasTableArgument = tableArgLen != 0;

                // Escapes newline, carriage return, tab, backslash and double quote as
                // two-character backslash sequences, so each argument stays on one log line and
                // inside its quotes. Colons inside values are kept.
                for (i = 0; i < e.Length; ++i)
                {
                    ch = e[i];
                    switch (ch)
                    {
                        case '\n':
                            escaped.Append(@"\n");
                            break;
                        case '\r':
                            escaped.Append(@"\r");
                            break;
                        case '\t':
                            escaped.Append(@"\t");
                            break;
                        case '\\':
                            escaped.Append(@"\\");
                            break;
                        case '"':
                            escaped.Append(@"\" + '"');
                            break;
                        case ':':
                            if (!wasTableArgument)
                            {
                                escaped.Append(ch);
                            }
                            break;
                        default:
                            escaped.Append(ch);
                            break;
                    }
                }
                String text = escaped.ToString();
                if (wasTableArgument)
                {
                    text = text + ":";
                }
                else
                {
                    // Values are wrapped in double quotes: C:\x becomes "C:\\x" and say "hi"
                    // becomes "say \"hi\"".
                    text = "\"" + text + '"';
                }
                return text;
            }
        }

        public static String ProtocolEventLine(ProtocolEvent evt, String[] args)
        {
            {
                String space = " ";
                StringBuilder line = new StringBuilder();
                // Each line is stamped with the current UTC time. A finished line reads: stamp,
                // event word, then each argument, all separated by single spaces, for example:
                // stamp DropFile Window: "Main" File: "C:\\x.txt".
                DateTime utcTime = DateTime.UtcNow;

                try
                {
                    line.Append(ProtocolArgText(utcTime));
                    line.Append(space);
                    line.Append(ProtocolEventText(evt));

                    if (args != null)
                    {
                        foreach (String item in args)
                        {
                            line.Append(space);
                            line.Append(ProtocolArgText(item));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A formatting failure, such as an unknown event or a null argument, is
                    // logged, and the text built so far is still returned, so callers always get a
                    // string, possibly cut short.
                    Medulla.VerboseException(ex);
                }
                return line.ToString(0, line.Length);
            }
        }

        public void AddProtocolEvent(ProtocolEvent evt, params String[] args)
        {
            // Builds the line immediately, so its timestamp is the moment of this call.
            AddProtocolEvent(ProtocolEventLine(evt, args));
        }

        public void AddProtocolEvent(String line)
        {
            StreamWriter sw = null;

            // Null or empty lines are dropped without touching the file.
            if (!String.IsNullOrEmpty(line))
            {
                // The log lives in a fixed subfolder of the current user's local application-data
                // folder; CreateDirectory does nothing if the folder already exists.
                String protocolFileName = Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);

                try
                {
                    protocolFileName = Path.Combine(protocolFileName, @"melveLia\Ango");
                    Directory.CreateDirectory(protocolFileName);
                    protocolFileName = Path.Combine(protocolFileName, @"AngoX1-Protocol.txt");

                    // The file is opened for append, created if absent, and closed again for every
                    // line, so each call adds one complete line and no handle stays open between
                    // events. Errors are logged and swallowed, so audit logging never throws to
                    // the caller.
                    sw = File.AppendText(protocolFileName);
                    sw.WriteLine(line);
                }
                catch (Exception ex)
                {
                    Medulla.VerboseException(ex);
                }
                finally
                {
                    if (sw != null)
                    {
                        sw.Close();
                    }
                }
            }
        }

        //----------------------------------------------------------------------------

        public void AddProtocol_AppStart()
        {
            // Arguments alternate between label and value; the :Label: form is what
            // ProtocolArgText treats as a label.
            AddProtocolEvent(
                        ProtocolEvent.AppStart,
                        new String[]{
                                    ":User:", System.Environment.UserName,
                                    ":Machine:", System.Environment.MachineName});
        }

        public void AddProtocol_AppExit()
        {
            AddProtocolEvent(
                        ProtocolEvent.AppExit,
                        new String[]{
                                    ":User:", System.Environment.UserName,
                                    ":Machine:", System.Environment.MachineName});
        }

        public void AddProtocol_DropFile(String win, String fileName)
        {
            AddProtocolEvent(
                        ProtocolEvent.DropFile,
                        new String[]{
                                    ":Window:", win,
                                    ":File:", fileName});
        }

        unsafe public void AddProtocol_DecryptFile(JobClr file)
        {
            // Both parties must resolve to address-book entries; if either lookup gives null, the
            // decryption is not logged at all. OrignFileDate is formatted here and then escaped
            // and quoted again as an ordinary value.
            AddressBookEntryClr sender = GetAddressBookEntry(file.Sender);
            AddressBookEntryClr recipient = GetAddressBookEntry(file.Recipient);

            if (sender != null && recipient != null)
            {
                AddProtocolEvent(
                            ProtocolEvent.DecryptFileW,
                            new String[]{
                                        ":Sender:", sender.LongName,
                                        ":SenderHash:", sender.Hash,
                                        ":Recipient:", recipient.LongName,
                                        ":RecipientHash:", recipient.Hash,
                                        ":File:", file.FileName,
                                        ":OrignFile:", file.OrignFileName,
                                        ":OrignFileDate:", ProtocolArgText(file.OrignFileDate),
                                        ":OrignFileSize:", file.OrignFileSize.ToString()});
            }
        }

        unsafe public void AddProtocol_DecryptUnkAccounts(FileEntryClr file)
        {
            AddProtocolEvent(
                        ProtocolEvent.DecryptUnkAccounts,
                        new String[]{
                                    ":File:", file.Name});
        }

        unsafe public void AddProtocol_DecryptFailed(FileEntryClr file)
        {
            AddProtocolEvent(
                        ProtocolEvent.DecryptFailed,
                        new String[]{
                                    ":File:", file.Name});
        }

        unsafe public void AddProtocol_EncryptFile(JobClr file)
        {
            // Same layout as the decryption entry, under the EncryptFile event word; nothing is
            // logged unless both parties resolve.
            AddressBookEntryClr sender = GetAddressBookEntry(file.Sender);
            AddressBookEntryClr recipient = GetAddressBookEntry(file.Recipient);

            if (sender != null && recipient != null)
            {
                AddProtocolEvent(
                            ProtocolEvent.EncryptFileW,
                            new String[]{
                                        ":Sender:", sender.LongName,
                                        ":SenderHash:", sender.Hash,
                                        ":Recipient:", recipient.LongName,
                                        ":RecipientHash:", recipient.Hash,
                                        ":File:", file.FileName,
                                        ":OrignFile:", file.OrignFileName,
                                        ":OrignFileDate:", ProtocolArgText(file.OrignFileDate),
                                        ":OrignFileSize:",  file.OrignFileSize.ToString()});
            }
        }

        unsafe public void AddProtocol_RemoveAccount(Guid id)
        {
            // Only an ID still in the address book produces a line, so this must be called before
            // the account is actually removed.
            if (ContainsAddressBookEntry(id))
            {
                AddressBookEntryClr entry = GetAddressBookEntry(id);
                if (entry != null)
                {
                    AddProtocolEvent(
                                ProtocolEvent.RemoveAccount,
                                new String[]{
                                            ":Name:", entry.LongName,
                                            ":Hash:", entry.Hash});
                }
            }
        }

        unsafe public void AddProtocol_ExportAccounts(Guid id)
        {
            // Writes the account's name and hash under the Sender labels; unknown IDs write
            // nothing.
            if (ContainsAddressBookEntry(id))
            {
                AddressBookEntryClr sender = GetAddressBookEntry(id);
                if (sender != null)
                {
                    AddProtocolEvent(
                                ProtocolEvent.ExportAccounts,
                                new String[]{
                                            ":SenderName:", sender.LongName,
                                            ":SenderHash:", sender.Hash});
                }
            }
        }

        unsafe public void AddProtocol_DecryptAccountFileFailed(String fileName)
        {
            AddProtocolEvent(
                        ProtocolEvent.DecryptAccountFileFailed,
                        new String[]{
                                    ":File:", fileName});
        }

        unsafe public void AddProtocol_DecryptAccountFileOkay(String fileName, AddressBookEntryClr sender, AddressBookEntryClr[] entries)
        {
            // sender must not be null, since its name and hash are read directly.
            AddProtocolEvent(
                        ProtocolEvent.DecryptAccountFileOkay,
                        new String[]{
                                    ":File:", fileName,
                                    ":Sender:", sender.LongName,
                                    ":SenderHash:", sender.Hash});
        }

        unsafe public void AddProtocol_AddAccount(AddressBookEntryClr entry)
        {
            // entry must not be null; AddAccount and MergeAccount write the same two fields under
            // different event words.
            AddProtocolEvent(
                        ProtocolEvent.AddAccount,
                        new String[]{
                                    ":Name:", entry.LongName,
                                    ":Hash:", entry.Hash});
        }

        unsafe public void AddProtocol_MergeAccount(AddressBookEntryClr entry)
        {
            AddProtocolEvent(
                        ProtocolEvent.MergeAccount,
                        new String[]{
                                    ":Name:", entry.LongName,
                                    ":Hash:", entry.Hash});
        }



        //- IMPORTDATA ---------------------------------------------------------------
        //----------------------------------------------------------------------------
        //----------------------------------------------------------------------------
        unsafe public ImportDataFormat GetImportDataFormat(String[] formats)
        {
            int i;
            ImportDataFormat returnValue = ImportDataFormat.Unknown;
            int num = formats.Length;

            // Returns the first recognised name in array order, so the order of formats passed in
            // decides which one wins when several are present; an empty array gives Unknown.
            for (i = 0; i < num; i++)
            {
                returnValue = GetImportDataFormat(formats[i]);
                if (returnValue != ImportDataFormat.Unknown)
                {
                    return returnValue;
                }
            }
            return returnValue;
        }

        unsafe public ImportDataFormat GetImportDataFormat(String format)
        {
            ImportDataFormat returnValue;

            // Exact, case-sensitive ordinal comparisons against Windows Forms data-format names:
            // FileDrop for file paths, FileGroupDescriptorW for shell virtual-file descriptors,
            // System.String for plain text. A null format matches nothing and yields Unknown.
            if (String.Equals(format, "FileDrop"))
            {
                returnValue = ImportDataFormat.FileDrop;
            }
            else if (String.Equals(format, "FileGroupDescriptorW"))
            {
                returnValue = ImportDataFormat.FileGroupDescriptorW;
            }
            else if (String.Equals(format, "System.String"))
            {
                returnValue = ImportDataFormat.String;
            }
            else
            {
                returnValue = ImportDataFormat.Unknown;
            }
            return returnValue;
        }

        //----------------------------------------------------------------------------

        unsafe private void DeleteTmpFiles()
        {
            // Each file is deleted on its own; a failure is logged and the loop goes on. The list
            // is emptied afterwards in every case, so files that could not be deleted are no
            // longer tracked.
            foreach (String fn in mTmpFileNames)
            {
                try
                {
                    if (File.Exists(fn))
                    {
                        File.Delete(fn);
                    }
                }
                catch (Exception ex)
                {
                    Medulla.DebugException(ex);
                }
            }
            mTmpFileNames.Clear();
        }

        public void RegisterTmpFile(String fn)
        {
            // There is no duplicate check; a path registered twice is tried twice, and the second
            // attempt finds it gone and skips it.
            mTmpFileNames.Add(fn);
        }

        unsafe public String TmpFileFor(FileEntryClr fe)
        {
            // An entry without a data stream already names a file on disk, so its name is returned
            // unchanged and nothing is registered.
            if (fe.DataStream == null)
            {
                return fe.Name;
            }
            else
            {
                String fileDir = Path.GetTempPath();
                // Only the file-name part of fe.Name is kept and placed directly in the user's
                // temp folder, so two entries with the same name map to the same temp path. The
                // path is registered before SaveFileDataStream, so a file left behind by a failed
                // save is still picked up by DeleteTmpFiles.
                String fileName = Path.Combine(fileDir, Path.GetFileName(fe.Name));
                RegisterTmpFile(fileName);
                SaveFileDataStream(fileName, fe.DataStream);
                return fileName;
            }
        }

        //----------------------------------------------------------------------------
        unsafe public void HideTaskbarProgress(System.IntPtr hwnd)
        {
            // TBPF_NOPROGRESS and TBPF_NORMAL are the Windows taskbar progress states: the first
            // removes the indicator, the second shows an ordinary progress bar.
            SetTaskbarProgress(hwnd, TbpFlags.TBPF_NOPROGRESS, 0.0f);
        }
        unsafe public void TaskbarProgress(System.IntPtr hwnd, float progressFactor)
        {
            SetTaskbarProgress(hwnd, TbpFlags.TBPF_NORMAL, progressFactor);
        }



        //-------------------------------------
        private void TestOpenFile(string fileName)
        {
            // Opening for read while letting others read throws if the file is missing or
            // inaccessible, or if another handle has it open for writing; closing at once makes
            // this a pure check.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            fs.Close();
        }

        private void TestCreateFile(string fileName)
        {
            // FileMode.Create makes a new file or truncates an existing one to zero length, so
            // this check wipes any previous contents of fileName.
            FileStream fs = new FileStream(fileName, FileMode.Create);
            fs.Close();
        }
    }
}
