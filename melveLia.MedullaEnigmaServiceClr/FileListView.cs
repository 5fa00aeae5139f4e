/*
 * Shows the jobs of a linked MedullaEnigmaClr in a virtual-mode ListView and keeps the list
 * current by polling rather than by events. On each application idle pass, UpdateLVItems compares
 * the current jobs with ViewJobs and updates the rows. A vanished job stays a second in red before
 * it is dropped, a new job shows a second in blue and a finished job a second in green, and only
 * changed rows are redrawn. The ListView pulls every row on demand through RetrieveVirtualItem, so
 * the order of ViewJobs is the row order and every index-based call relies on it. Selection
 * changes are batched into a flag and raised from a 250 ms timer, DisableNotifyCount keeps the
 * idle and timer handlers from nesting, and nothing polls until EndInit has run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;

using melveLia.MedullaClr;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;

using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
namespace melveLia.MedullaEnigmaServiceClr
{
	/// <summary>
	/// List view of encryption and decryption jobs.
	/// </summary>
    public class FileListView : System.Windows.Forms.UserControl, ISupportInitialize
	{

		#region Event Handling

		/// <summary>
		/// Backing delegate for SelectionChanged; it is raised only from updateTimer_Tick, never
		/// straight from the ListView event.
		/// </summary>
		private EventHandler		EHSelectionChanged;
		public  event EventHandler	SelectionChanged
		{
			add    { EHSelectionChanged = (EventHandler)Delegate.Combine(EHSelectionChanged, value); }
			remove { EHSelectionChanged = (EventHandler)Delegate.Remove (EHSelectionChanged, value); }
		}

		/// <summary>
		/// Shared by BeginDrag and FinishDrag. The drag code fills Jobs, and a BeginDrag handler
		/// must set DataObject and a non-zero Effects or no drag starts. FinishDrag then receives
		/// the same object with Effects replaced by the result of DoDragDrop.
		/// </summary>
		public	class		DragEventArgs:EventArgs
		{
			public DragDropEffects	Effects;
			public JobClr[]			Jobs;
			public	object			DataObject;
		}

		private EventHandler<DragEventArgs>	EHBeginDrag;
		private EventHandler<DragEventArgs>	EHFinishDrag;
		public  event EventHandler<DragEventArgs>	BeginDrag
		{
			add    { EHBeginDrag = (EventHandler<DragEventArgs>)Delegate.Combine(EHBeginDrag, value); }
			remove { EHBeginDrag = (EventHandler<DragEventArgs>)Delegate.Remove (EHBeginDrag, value); }
		}
		public event EventHandler<DragEventArgs>	FinishDrag
		{
			add    { EHFinishDrag = (EventHandler<DragEventArgs>)Delegate.Combine(EHFinishDrag, value); }
			remove { EHFinishDrag = (EventHandler<DragEventArgs>)Delegate.Remove (EHFinishDrag, value); }
		}

		public void OnBeginDrag(DragEventArgs e)
		{
			if (EHBeginDrag != null)
			{
				EHBeginDrag(this, e);
			}
		}

		public void OnFinishDrag(DragEventArgs e)
		{
			if (EHFinishDrag != null)
			{
				EHFinishDrag(this, e);
			}
		}

		public void OnSelectionChanged(EventArgs e)
		{
			if (EHSelectionChanged != null)
			{
				EHSelectionChanged(this, e);
			}
		}
		#endregion

		#region Layout Define
		/// <summary>
		/// Each value is both the ListView column index and the SubItems index built by MakeLVI.
		/// The order must therefore match the header order in InitializeComponent and the texts in
		/// UpdateColumnHeaderText; MAX is the column count.
		/// </summary>
		private enum					Column
		{
			Icon			= 0,
			Name			= 1,
			Status			= 2,
			Recipient		= 3,
			Sender			= 4,
			OrignFileDate	= 5,
			OrignFileSize	= 6,
			Type			= 7,
			Path			= 8,
			CryptoFileDate	= 9,
			MAX				= 10,
		}
		/// <summary>
		/// Indices into imageList. Error, Encrypt and Decrypt are the three images from the
		/// resource stream, and Progress0 to Progress95 are the twenty pies appended by
		/// AddProgressImages, one per 5 percent.
		/// </summary>
		private enum					ImageKind
		{
			None			= -1,
			Error			= 0,
			Encrypt			= 1,
			Decrypt			= 2,
			Progress0		= 3,
			Progress5		= 4,
			Progress10		= 5,
			Progress15		= 6,
			Progress20		= 7,
			Progress25		= 8,
			Progress30		= 9,
			Progress35		= 10,
			Progress40		= 11,
			Progress45		= 12,
			Progress50		= 13,
			Progress55		= 14,
			Progress60		= 15,
			Progress65		= 16,
			Progress70		= 17,
			Progress75		= 18,
			Progress80		= 19,
			Progress85		= 20,
			Progress90		= 21,
			Progress95		= 22,
		}
		/// <summary>
		/// Starts true so the control works without BeginInit. BeginInit clears it until EndInit,
		/// which holds off the idle, timer and selection handlers in between.
		/// </summary>
		private bool				Initialized = true;
		#endregion

		#region run-time Use
		/// <summary>
		/// One dirty flag per JobItem, shared by its three TickEvents and its Progress and Status
		/// setters. UpdateLVItems reads it to redraw only changed rows and then clears it.
		/// </summary>
		internal class ModifyEvent
		{
			public bool Modified;
			
			public void		Touch()
			{
				Modified = true;
			}
		}
		/// <summary>
		/// A one-shot timer in milliseconds: BeginTicks holds the Environment.TickCount taken at
		/// Begin, and zero means not running. Begin and Clear touch the dirty flag only when they
		/// change the state, and they return whether they did.
		/// </summary>
		internal class TickEvent
		{
			int						BeginTicks;
			ModifyEvent				MEvent;
			
			public TickEvent(ModifyEvent me)
			{
				MEvent = me;
			}

			public bool		Running
			{
				get
				{
					return BeginTicks != 0;
				}
			}

			public bool		Begin()
			{
				if (BeginTicks != 0) {
					return false;
				}
				BeginTicks = CurrentTicks;
				MEvent.Touch();
				return true;
			}

			public bool		Clear()
			{
				if (BeginTicks == 0) {
					return false;
				}
				BeginTicks = 0;
				MEvent.Touch();
				return true;
			}

			/// <summary>
			/// True once more than thresholdTicks ms have passed since Begin. Example: begun at
			/// 5000 and now 6200 with a threshold of 1000 gives 1200 &gt; 1000, so it has elapsed;
			/// at 5900 it has not.
			/// </summary>
			public bool		Elapsed(int thresholdTicks)
			{
				if (BeginTicks != 0 && AbsDiff(BeginTicks, CurrentTicks) > thresholdTicks)
				{
					return true;
				}
				return false;
			}

			public void		ClearIfElapsed(int thresholdTicks)
			{
				if (Elapsed(thresholdTicks)) {
					Clear();
				}
			}
		}
		/// <summary>
		/// Per-row state: the job, the progress and status last copied from it so a poll can tell
		/// what changed, and the three highlight timers.
		/// </summary>
		internal class JobItem
		{
			ModifyEvent			ME;
			public JobClr		Job;
			public TickEvent	AddedEvent;
			public TickEvent	RemovedEvent;
			public TickEvent	FinishedEvent;
			float mProgress = 0f;
			float mPreProgress = 0f;
			JobStatus mStatus = JobStatus.Queued;

			public bool		Modified
			{
				get {
					return ME.Modified;
				}
			}

			public float	Progress
			{
				get
				{
					return mProgress;
				}
				// Always moves the old value into mPreProgress, even when the value is unchanged,
				// so PreProgress is the value from the previous poll. For 0.8 then 1, PreProgress
				// is 0.8 on the pass that reaches 1 and 1 on every later pass.
				set
				{
					mPreProgress = mProgress;
					if (mProgress != value) {
						mProgress = value;
						ME.Touch();
					}
				}
			}

			public float	PreProgress
			{
				get
				{
					return mPreProgress;
				}
			}

			public JobStatus Status
			{
				get
				{
					return mStatus;
				}
				set
				{
					if (	mStatus != value) {
						mStatus = value;
						ME.Touch();
					}
				}
			}
			

			public	JobItem(JobClr job)
			{
				ME = new ModifyEvent();
				AddedEvent = new TickEvent(ME);
				RemovedEvent = new TickEvent(ME);
				FinishedEvent = new TickEvent(ME);
				Job = job;
			}

			public void		ClearModified()
			{
				ME.Modified = false;
			}

		}
		/// <summary>
		/// Rows in display order: index i is ListView row i. Any sort, removal or append here must
		/// be followed by setting VirtualListSize and a redraw, as UpdateLVItems does.
		/// </summary>
		List<JobItem>		ViewJobs = new List<JobItem>();

		/// <summary>
		/// Address book entries by ID, filled by AddressTextFrom and emptied whenever the address
		/// book changes.
		/// </summary>
		Dictionary<Guid, AddressBookEntryClr>	AddressCache = new Dictionary<Guid, AddressBookEntryClr>();
		#endregion

		#region Public Properties
		
		MedullaEnigmaClr	mEnigma;
		/// <summary>
		/// Link to EncoderDecoder instance
		/// </summary>
		[Category("Linking")]
		public MedullaEnigmaClr Enigma
		{
			[DebuggerStepThrough]
			get
			{
				return mEnigma;
			}
			// Moves both subscriptions from the old instance to the new one. Assigning the same
			// instance does nothing, and assigning null only detaches.
			set
			{
				if (mEnigma != value)
				{
					if (mEnigma != null)
					{
						mEnigma.WorkerCollectionChanged	-= WorkerCollectionChanged;
						mEnigma.AddressBookChanged		-= new EventHandler(mEnigma_AddressBookChanged);
					}
					mEnigma = value;
					if (mEnigma != null)
					{
						mEnigma.WorkerCollectionChanged	+= WorkerCollectionChanged;
						mEnigma.AddressBookChanged		+= new EventHandler(mEnigma_AddressBookChanged);
					}
				}
			}
		}

		/// <summary>
		/// Drops the cached names and asks the next idle pass for a forced, sorted update, so rows
		/// show the new names and sorting by Sender or Recipient follows them.
		/// </summary>
		private void mEnigma_AddressBookChanged(object sender, EventArgs e)
		{
			if(Initialized) {
				Need_UpdateJobList = true;
				AddressCache.Clear();
			}
		}

		private void WorkerCollectionChanged(object sender, EventArgs e)
		{
		}

		ComponentFactory.Krypton.Toolkit.KryptonContextMenu		mKryptonContextMenu;
		/// <summary>
		/// Krypton Context Menu
		/// </summary>
		[Category("Linking")]
		public ComponentFactory.Krypton.Toolkit.KryptonContextMenu KryptonContextMenu
		{
			[DebuggerStepThrough]
			get
			{
				return mKryptonContextMenu;
			}
			set
			{
				mKryptonContextMenu = value;
			}
		}
		#endregion

		#region Static

		/// <summary>
		/// Distance between two tick counts, whichever of them is later.
		/// </summary>
		static private int AbsDiff(int a, int b)
		{
			if (a >= b) return a - b;
			else return b - a;
		}

		/// <summary>
		/// Linear search from the end; returns -1 when no row holds the ID, because the loop then
		/// leaves idx at -1.
		/// </summary>
		private int IndexOfJob(Guid id)
		{
			int		idx = ViewJobs.Count;

			while(--idx >= 0)
			{
				if (ViewJobs[idx].Job.ID == id)
				{
					break;
				}
			}
			return idx;
		}
		#endregion

		#region class Variable
		/// <summary>
		/// Reentrancy guard. The idle and timer handlers run only while it is zero and raise it for
		/// their own duration, and SelectJobs and DeselectJob raise it around their selection
		/// edits.
		/// </summary>
		private int				DisableNotifyCount = 0;
		/// <summary>
		/// Nonzero while listView_ItemDrag is inside DoDragDrop, which blocks until the drop ends;
		/// InnerDragging exposes this to callers.
		/// </summary>
		private	int				InnerDragItemCount = 0;
		public	bool			InnerDragging
		{
			get
			{
				return (InnerDragItemCount > 0);
			}
		}
		/// <summary>
		/// Column enum value the rows are sorted by, starting at Name; SortOrderInv reverses the
		/// whole comparison.
		/// </summary>
		private int				SortColumIndex = (int)Column.Name;
		private bool			SortOrderInv = false;

		/// <summary>
		/// How long in ms a row keeps its added, finished or removed colour, and how long a removed
		/// job stays listed.
		/// </summary>
		const int				ActionDelayTicks = 1000;

		/// <summary>
		/// UTC calendar date, refreshed on each idle pass and in EndInit; DateTextFrom uses it to
		/// spot dates that fall on today.
		/// </summary>
		private	DateTime		TodayUtc;
		#endregion

		#region Static Functions
		static private int CurrentTicks
		{
			get {
				return Environment.TickCount;
			}
		}

		/// <summary>
		/// Returns empty text for DateTime.MinValue. Today is judged by comparing the date part of
		/// dt, as stored, with the UTC date, while the text shows local time. Any other day shows
		/// the local short date and time.
		/// </summary>
		private string DateTextFrom(DateTime dt)
		{
			if (DateTime.MinValue == dt)
			{
				return "";
			}
			DateTime	toLocalTime = dt.ToLocalTime();

			if (dt.Date == TodayUtc)
			{
				return Localize.Title_Today_BC05A575A55945EA9DD4025BE1AC2854 + " " + toLocalTime.ToShortTimeString();
			}
			else {
				return toLocalTime.ToShortDateString() + " " + toLocalTime.ToShortTimeString();
			}
		}

		/// <summary>
		/// Picks a unit only when the size exceeds ten of that unit, and truncates by integer
		/// division. Example: 10240 bytes shows 10240 B, 20480 shows 20 KB and 15 GB shows 15 GB;
		/// zero shows empty text.
		/// </summary>
		public static string FileSizeTextFrom(ulong fs)
		{
			if (fs == 0)
			{
				return "";
			}
			const int kb = 1024;
			const int k10b =10*1024;

			const int mb = kb*kb;
			const int m10b = k10b*kb;

			const ulong gb = mb*((ulong)kb);
			const ulong g10b = m10b*((ulong)kb);

			if (fs > g10b)
			{
				ulong g = fs/gb;
				return g + " GB";
			}
			if (fs > m10b)
			{
				ulong m = fs/mb;
				return m + " MB";
			}
			if (fs > k10b)
			{
				ulong k = fs/kb;
				return k + " KB";
			}
			return fs + " B";
		}

		/// <summary>
		/// Names that are found are cached. Unknown IDs return a fixed message without caching, so
		/// each later call asks Enigma again; Enigma must be set.
		/// </summary>
		private string AddressTextFrom(Guid id)
		{
			if (id == Guid.Empty)
			{
				return "--- ? ---";
			}
			if (AddressCache.ContainsKey(id))
			{
				return AddressCache[id].Name;
			}
			if (!Enigma.ContainsAddressBookEntry(id))
			{
				return "Couldn't found in the Address Book";
			}
			else
			{
				AddressBookEntryClr	entry = Enigma.GetAddressBookEntry(id);
				AddressCache.Add(id, entry);
				return entry.Name;
			}
		}

		/// <summary>
		/// Failed, Succeeded and Running get localized text, with Succeeded split into Encode and
		/// any other code; every other status shows its enum name.
		/// </summary>
		string StatusTextFrom(JobStatus stat, JobCode code)
		{
			string		txt = "";

			switch(stat)
			{
			default:
				txt = stat.ToString();
				break;

			case JobStatus.Failed:
				txt = Localize.Title_JobStatFailed_97D9F16B703B4788889577160C79338D;
				break;

			case JobStatus.Succeeded:
				txt = (code == JobCode.Encode) ? Localize.Title_JobStatEncrypted_EA4F0D7BC2264F039E9D13C8951121F3 : Localize.Title_JobStatDecrypted_FD1420FF37644F70BDB0422C3796B5F8;
				break;

			case JobStatus.Running:
				txt = Localize.Title_JobStatRunning_23D861BE3602489094118E39376EDFDB;
				break;
			}
			return txt;
		}

		/// <summary>
		/// The Name column gets a progress prefix only when lv is true, so sorting by Name ignores
		/// progress. Example: progress 0.426 on report.pdf gives (43%) report. Failed jobs show the
		/// error text with the full file name including its extension, and Status stays blank while
		/// a row waits for removal.
		/// </summary>
		private string ElementText(JobItem inf, Column col, bool lv)
		{
			string		txt = "";

			switch(col)
			{
			case Column.Name:
				bool	removeEvRunning = inf.RemovedEvent.Running;
				string	name = Path.GetFileNameWithoutExtension(inf.Job.OrignFileName);
				float	progress = inf.Job.Progress;
				if (lv && !removeEvRunning && progress > 0 && progress < 1)
				{
					txt = string.Format("({0}%) {1}", Math.Round(100 * progress), name);
				}
				else if(inf.Job.Status == JobStatus.Failed)
				{
					txt = string.Format("{0}: \"{1}\"", Util.ErrorText(inf.Job.Error), Path.GetFileName(inf.Job.OrignFileName));
				}
				else
				{
					txt = name;
				}
				break;
			case Column.Status:
				if (!inf.RemovedEvent.Running)
				{
					txt = StatusTextFrom(inf.Job.Status, inf.Job.Code);
				}
				break;
			case Column.Recipient:
				txt = AddressTextFrom(inf.Job.Recipient);
				break;
			case Column.Sender:
				txt = AddressTextFrom(inf.Job.Sender);
				break;
			case Column.OrignFileDate:
				txt = DateTextFrom(inf.Job.OrignFileDate);
				break;
			case Column.OrignFileSize:
				txt = FileSizeTextFrom(inf.Job.OrignFileSize);
				break; 
			case Column.Path:
				txt = inf.Job.FileName;
				break;
			case Column.Type:
				txt = Path.GetExtension(inf.Job.OrignFileName);
				break;
			case Column.CryptoFileDate:
				txt = DateTextFrom(inf.Job.CryptoFileDate);
				break;
			}

			return txt;
		}

		/// <summary>
		/// The item text is the empty Icon cell, followed by one subitem per column from Name up to
		/// MAX, so the SubItems index equals the Column value.
		/// </summary>
		private ListViewItem MakeLVI(JobItem info)
		{
			ListViewItem	lvi = new ListViewItem("");

			for(int idx = (int)Column.Name; idx < (int)Column.MAX; ++idx)
			{
				lvi.SubItems.Add(ElementText(info, (Column)idx, true));
			}
			return lvi;
		}

		/// <summary>
		/// Colours go by priority: removed, then finished, then added, then status. ImageIndex
		/// stays -1 unless the status sets one, and such a row shows a progress pie while running
		/// or newly added. Example: progress 0.47 gives min(19, 9) = 9, so index 12 (Progress45);
		/// progress 1 gives 20, which is capped to 19 (Progress95).
		/// </summary>
		private ListViewItem MakeLVI(int idx)
		{
			JobItem			info = ViewJobs[idx];
			JobStatus		stat = info.Job.Status;

			ListViewItem	lvi = MakeLVI(info);
			if (info.RemovedEvent.Running)
			{
				lvi.BackColor = Color.LightCoral;
			}
			else if (info.FinishedEvent.Running)
			{
				lvi.BackColor = Color.LightGreen;
				lvi.ForeColor = Color.Black;
			}
			else if (info.AddedEvent.Running)
			{
				lvi.BackColor = Color.LightBlue;
				lvi.ForeColor = Color.Black;
			}
			else {
				switch(stat)
				{
				case JobStatus.Queued:
					lvi.ImageIndex = (int)ImageKind.Progress0;
					break;
				case JobStatus.Failed:
					lvi.ForeColor = Color.Black;
					lvi.BackColor = Color.OrangeRed;
					lvi.ImageIndex = (int)ImageKind.Error;
					break;
				case JobStatus.Succeeded:
					lvi.ImageIndex = (info.Job.Code == JobCode.Encode) ? (int)ImageKind.Encrypt : (int)ImageKind.Decrypt;
					break;
				case JobStatus.Running:
					lvi.ForeColor = Color.Silver;
					break;
				}
			}
			if (lvi.ImageIndex < 0)
			{
				if (stat == JobStatus.Running || info.AddedEvent.Running)
				{
					lvi.ImageIndex = (int)ImageKind.Progress0 + Math.Min((int)ImageKind.Progress95 - (int)ImageKind.Progress0, (int)(info.Job.Progress * 20));
				}
			}
			return lvi;
		}

		/// <summary>
		/// Takes the row of a vanishing job out of the selection so it no longer counts as selected
		/// while it fades out.
		/// </summary>
		private void DeselectJob(Guid id)
		{
			int	idx = IndexOfJob(id);

			if (idx >= 0 && listView.SelectedIndices.Contains(idx))
			{
				DisableNotifyCount += 1;
				listView.SelectedIndices.Remove(idx);
				DisableNotifyCount -= 1;
			}
		}

		/// <summary>
		/// Works in fixed steps: mark missing jobs as removed and drop those marked longer than
		/// ActionDelayTicks, append new jobs, copy progress and status, then sort and redraw. Job
		/// IDs in jobs must be unique, because Dictionary.Add throws on a repeated key. Sorting
		/// runs only when asked for or when jobs were added, so rows do not jump as their statuses
		/// change.
		/// </summary>
		private void UpdateLVItems(ICollection<JobClr> jobs, bool sorting)
		{
			bool	forceRefresh = false;
			#region remove
			#region find removed items
			List<JobItem>	removedCandidate = new List<JobItem>();
			Dictionary<Guid, JobClr>	currentJobs = new Dictionary<Guid, JobClr>();

			foreach(JobClr job in jobs)
			{
				currentJobs.Add(job.ID, job);
			}
			foreach(JobItem tview in ViewJobs)
			{
				if (!currentJobs.ContainsKey(tview.Job.ID))
				{
					// Begin succeeds only on the first poll a job is missing, so the full redraw
					// and the deselection happen once; later polls just wait out the delay.
					if(tview.RemovedEvent.Begin())
					{
						forceRefresh = true;
						DeselectJob(tview.Job.ID);
					}
					removedCandidate.Add(tview);
				}
			}
			#endregion

			#region remove items after removed stats
			// A removed row stays in red for ActionDelayTicks ms before it leaves ViewJobs.
			foreach(JobItem tview in removedCandidate)
			{
				if (tview.RemovedEvent.Elapsed(ActionDelayTicks))
				{
					ViewJobs.Remove(tview);
				}
			}
			#endregion
			#endregion

			#region append
			// Indexes the current rows by ID so each job in jobs is added at most once.
			Dictionary<Guid, JobClr>	jobHash = new Dictionary<Guid, JobClr>();
			foreach(JobItem tview in ViewJobs)
			{
				jobHash.Add(tview.Job.ID, tview.Job);
			}
			foreach(JobClr job in jobs)
			{
				if (!jobHash.ContainsKey(job.ID))
				{
					// New rows start their blue highlight and force a sort, so they land in their
					// sorted position.
					JobItem	jitem = new JobItem(job);
					jitem.AddedEvent.Begin();
					ViewJobs.Add(jitem);
					forceRefresh = true;
					sorting = true;
				}
			}
			#endregion
			#region Update

			foreach(JobItem tview in ViewJobs)
			{
				JobClr	job = tview.Job;
				
				tview.Progress = job.Progress;

				tview.Status = job.Status;
				
				tview.AddedEvent.ClearIfElapsed(ActionDelayTicks);
				// A job that rises to 1 on this pass starts the green highlight and sets
				// Need_Selection, so SelectionChanged fires on the next timer tick. On later
				// passes PreProgress equals Progress, and the highlight expires after
				// ActionDelayTicks.
				if (tview.Progress >= 1)
				{
					if (tview.PreProgress < tview.Progress)
					{
						if (tview.FinishedEvent.Begin())
						{
							Need_Selection = true;
						}
					}
					else
					{
						tview.FinishedEvent.ClearIfElapsed(ActionDelayTicks);
					}
				}
			}			
			#endregion

			#region Sort if required
			if (sorting)
			{
				forceRefresh = true;
				ViewJobs.Sort(delegate(JobItem a, JobItem b)
					{
						return CompareEntry(a, b);
					});
			}
			// Must follow every change to the number of rows in ViewJobs, so the ListView never
			// asks RetrieveVirtualItem for an index past the list.
			listView.VirtualListSize = ViewJobs.Count;
			#endregion

			#region Refresh Body
			// A full invalidate covers reordering and added or removed rows, after which every
			// dirty flag is cleared; otherwise only rows flagged dirty are redrawn, one at a time.
			if (forceRefresh)
			{
				listView.Invalidate();
				foreach(JobItem tview in ViewJobs)
				{
					tview.ClearModified();
				}
			}
			else
			{
				for(int idx = 0; idx < ViewJobs.Count; ++idx)
				{
					if (ViewJobs[idx].Modified)
					{
						ViewJobs[idx].ClearModified();
						listView.RedrawItems(idx, idx, false);
					}
				}
			}
			#endregion
		}

		/// <summary>
		/// When force is true the update sorts and redraws everything; without Enigma nothing
		/// happens.
		/// </summary>
		private void UpdateJobList(bool force)
		{
			if (Enigma != null)
			{
				UpdateLVItems(Enigma.Jobs, force);
			}
		}

		/// <summary>
		/// Runs the forced update once per request, clearing the flag first.
		/// </summary>
		private void	AutoUpdateJobList()
		{
			if (Need_UpdateJobList)
			{
				Need_UpdateJobList = false;
				UpdateJobList(true);
			}
		}

		/// <summary>
		/// Overlay state: the visibility to reach, and how many more idle passes to wait before
		/// applying it.
		/// </summary>
		private bool	NextOverlayVisible = true;
		private int		NextOverlayActionTickCounts = 0;

		/// <summary>
		/// Shows the welcome overlay only after the job list has stayed empty for 200 idle passes,
		/// counted in calls rather than time. It hides the overlay on the first pass that has jobs
		/// and sets its background to Silver at that moment.
		/// </summary>
		private void UpdateOverlay()
		{
			bool							nextVisible = (Enigma.Jobs.Count == 0);

			if (NextOverlayVisible != nextVisible)
			{
				NextOverlayActionTickCounts = (nextVisible ? 200 : 0);
				NextOverlayVisible = nextVisible;

				if (!NextOverlayVisible)
				{
					overlayTableLayoutPanel.BackColor = Color.Silver;
				}
			}
			if (NextOverlayActionTickCounts > 0)
			{
				--NextOverlayActionTickCounts;
			}
			else
			{
				overlayTableLayoutPanel.Visible = NextOverlayVisible;
			}
		}

		/// <summary>
		/// Header i gets texts[i], so the array follows the Column order. The sort column gets a v
		/// prefix for ascending and a ^ prefix for descending order; the other headers get none.
		/// </summary>
		private void	UpdateColumnHeaderText()
		{
			string[]	texts = new string[]{
                                            "", 
                                            global::melveLia.MedullaEnigmaServiceClr.Localize.Status_Name_7422BD323035441BA283237680AD7490, 
                                            global::melveLia.MedullaEnigmaServiceClr.Localize.Title_Status_F79E8EC3B3EC4077BD9C4EEDD25C2D31, 
                                            global::melveLia.MedullaEnigmaServiceClr.Localize.Standard_Recipient_35505B7737264C9AA44B9A7B07916406, 
                                            global::melveLia.MedullaEnigmaServiceClr.Localize.Standard_Sender_25FC6F8CE60749A8AD89DA162804FBEA, 
                                            global::melveLia.MedullaEnigmaServiceClr.Localize.Standard_FileDate_34BA5FF2A5F9438BA9F263A6F799E47B, 
                                            global::melveLia.MedullaEnigmaServiceClr.Localize.Standard_FileSize_2FDC5E1C646449B9A22B14D7AFDA22AA, 
                                            global::melveLia.MedullaEnigmaServiceClr.Localize.Standard_Type_8D52EAAE01804AA8851008BD36274508, 
                                            global::melveLia.MedullaEnigmaServiceClr.Localize.Status_Path_A9B5DE7FC4F04387B6610AC00C8741E3, 
                                            global::melveLia.MedullaEnigmaServiceClr.Localize.Title_EncryptedOn_075471ADC92640BC8563016BA375FB49
                                        };
			string[]	toggles = new string[] {"v  ", "", "^  "};
			for(int idx = 0; idx < texts.Length; ++idx)
			{
				int	toggleIdx = 1;
				if (SortColumIndex == idx)
				{
					toggleIdx = (SortOrderInv ? 2 : 0);
				}
				listView.Columns[idx].Text = toggles[toggleIdx] + texts[idx];
			}
		}

		/// <summary>
		/// Maps the selected row indices through ViewJobs and skips rows that are waiting for
		/// removal.
		/// </summary>
		public JobClr[]		GetSelectedJobs()
		{
			List<JobClr>	jobs = new List<JobClr>();
			JobItem		item;

			foreach(int idx in listView.SelectedIndices)
			{
				item = ViewJobs[idx];
				if (!item.RemovedEvent.Running)
				{
					jobs.Add(item.Job);
				}
			}
			return jobs.ToArray();
		}

		/// <summary>
		/// With no selection, every listed job is considered. Only Succeeded jobs are returned, and
		/// when allMustFinished is true any other job yields an empty array. Example: three rows
		/// selected with one still running gives two jobs, or none when allMustFinished is true.
		/// </summary>
		public JobClr[]		GetSelectedFinishJobs(bool allMustFinished)
		{
			List<JobClr>	jobs = new List<JobClr>();
			JobItem			item;

			if (listView.SelectedIndices.Count == 0)
			{
				foreach(JobItem olv in ViewJobs)
				{
					if (olv.Job.Status == JobStatus.Succeeded)
					{
						jobs.Add(olv.Job);
					}
					else if (allMustFinished)
					{
						jobs.Clear();
						break;
					}
				}
			}
			else
			{
				foreach(int idx in listView.SelectedIndices)
				{
					item = ViewJobs[idx];
					if (item.Job.Status == JobStatus.Succeeded)
					{
						jobs.Add(item.Job);
					}
					else if (allMustFinished)
					{
						jobs.Clear();
						break;
					}
				}
			}
			return jobs.ToArray();
		}

		/// <summary>
		/// Aborts each selected job and removes it from Enigma. The rows then fade out in red over
		/// the next polls rather than vanishing at once.
		/// </summary>
		public void			DeleteSelectedJobs()
		{
			foreach(JobClr job in GetSelectedJobs())
			{
				job.Abort();
				Enigma.RemJob(job);
			}
			listView.SelectedIndices.Clear();
		}

		/// <summary>
		/// Forces an immediate update first, so jobs just added to Enigma already have rows, and
		/// skips IDs that have no row. Errors are logged and swallowed, and the counter is lowered
		/// in finally.
		/// </summary>
		public void			SelectJobs(IEnumerable<Guid> ids)
		{
			try
			{
				DisableNotifyCount += 1;

				Need_UpdateJobList = true;
				AutoUpdateJobList();

				listView.SelectedIndices.Clear();

				foreach(Guid id in ids)
				{
					int		idx = IndexOfJob(id);
					if (idx >= 0)
					{
						listView.SelectedIndices.Add(idx);
					}
				}
			}
			catch (Exception e)
			{
				Medulla.DebugException(e);
			}
			finally
			{
				DisableNotifyCount -= 1;
			}
		}

		/// <summary>
		/// In virtual mode Items.Count equals VirtualListSize, so this selects every row, adding
		/// only the indices not yet selected.
		/// </summary>
		public void			SelectedAll()
		{
			int		idx = listView.Items.Count;
			while(--idx >= 0)
			{
				if (!listView.SelectedIndices.Contains(idx))
				{
					listView.SelectedIndices.Add(idx);
				}
			}
		}
		#endregion

		#region List Sort Function
		static int CompareNumeric<T>(T a, T b) where T:IComparable<T>
		{
			return a.CompareTo(b);
		}

		/// <summary>
		/// Text columns compare case-insensitively on the plain text without the progress prefix,
		/// and Icon has no text so it always ties. Status compares the enum's numeric value rather
		/// than its shown text, dates compare as stored and sizes compare numerically.
		/// </summary>
		private int CompareEntry(JobItem a, JobItem b, int columnIdx)
		{
			int	res = 0;
			Column	col = (Column)columnIdx;

			switch(col)
			{
			case Column.Icon:
			case Column.Name:
			case Column.Recipient:
			case Column.Sender:
			case Column.Type:
			case Column.Path:
				res = string.Compare(
									ElementText(a, col, false), 
									ElementText(b, col, false), 
									true
									);
				break;
			case Column.OrignFileDate:
				res = DateTime.Compare(a.Job.OrignFileDate, b.Job.OrignFileDate);
				break;
			case Column.OrignFileSize:
				res = CompareNumeric<ulong>(a.Job.OrignFileSize, b.Job.OrignFileSize);
				break;
			case Column.Status:
				res = CompareNumeric<int>((int)a.Job.Status, (int)b.Job.Status);
				break;
			case Column.CryptoFileDate:
				res = DateTime.Compare(a.Job.CryptoFileDate, b.Job.CryptoFileDate);
				break;
			}
			return res;
		}

		/// <summary>
		/// A tie is broken by the other columns in enum order, skipping the sort column. Example:
		/// sorting by size with two equal sizes falls back to Name, then Status. The sign flip
		/// comes last, so the tie-breakers reverse along with the main order.
		/// </summary>
		private int CompareEntry(JobItem a, JobItem b)
		{
			int	res = CompareEntry(a, b, SortColumIndex);
			for(int idx = (int)Column.Name; res == 0 && idx < (int)Column.MAX; ++idx)
			{
				if (idx != SortColumIndex)
				{
					res = CompareEntry(a, b, idx);
				}
			}
			if (SortOrderInv)
			{
				res = -res;
			}
			return res;
		}
		#endregion

		#region Progress Image

		/// <summary>
		/// Draws a 2 px outline circle inset 2 px from the edge, 12 px across on a 16 px image. It
		/// then fills a pie from 12 o'clock, clockwise over 360 times progress degrees, on a
		/// transparent 32-bit ARGB bitmap that the caller owns.
		/// </summary>
		private Bitmap MakeProgressImage(Size sz, float progress)
		{
			Bitmap		image = new Bitmap(sz.Width, sz.Height, PixelFormat.Format32bppArgb);
			Rectangle	rectImage = new Rectangle(0, 0, sz.Width, sz.Height);
			Rectangle	rectEllipse = new Rectangle(2,2, sz.Width - 4, sz.Height - 4);
			const int	thicknes = 2;
			Color		color = Color.FromArgb(70,70,70);

			using(Brush	brush = new SolidBrush(color))
			using(Pen	pen = new Pen(color, thicknes))
			using(Graphics	graphics = Graphics.FromImage(image))
			{
				graphics.SmoothingMode = SmoothingMode.AntiAlias;
				graphics.FillRectangle(Brushes.Transparent, rectImage);
				graphics.DrawEllipse(pen, rectEllipse);
				using(GraphicsPath	path = new GraphicsPath())
				{
					path.AddPie(rectEllipse, -90, 360*progress);
					graphics.FillPath(brush, path);
				}
			}
			
			return image;
		}

		/// <summary>
		/// Appends twenty pies for 0 to 95 percent in 5 percent steps. They land at indices 3 to 22
		/// only because the resource stream first supplies exactly the three images Error, Encrypt
		/// and Decrypt, matching ImageKind.
		/// </summary>
		private void	AddProgressImages()
		{
			Size	size = new Size(16, 16);

			for(int idx = (int)ImageKind.Progress0; idx <= (int)ImageKind.Progress95; ++idx)
			{
				imageList.Images.Add(MakeProgressImage(size, 0.05f*(idx - (int)ImageKind.Progress0)));
			}
		}
		#endregion

		#region Event Dispathcers
		/// <summary>
		/// Requests set by other handlers and served later: a forced list update on the next idle
		/// pass, and a SelectionChanged on the next timer tick.
		/// </summary>
		private bool	Need_UpdateJobList = false;
		private bool	Need_Selection = false;

		private void ShowContextMenu(Point position)
		{
			if (KryptonContextMenu != null)
			{
				KryptonContextMenu.Show(this, position);
			}
		}

		/// <summary>
		/// Main poll, run on every application idle. It refreshes the date used for today and does
		/// the forced update if one was requested, or an incremental one otherwise. It then updates
		/// the overlay; exceptions are logged and swallowed.
		/// </summary>
		private void MedullaSingletonComponentClr_Idle(object sender, EventArgs e)
		{
			if (Initialized && DisableNotifyCount == 0)
			{
				try
				{
					DisableNotifyCount += 1;
					TodayUtc = DateTime.UtcNow.Date;

					if (Need_UpdateJobList)
					{
						AutoUpdateJobList();
					}
					else
					{
						UpdateJobList(false);
					}
					UpdateOverlay();
				}
				catch (Exception ex)
				{
					Medulla.DebugException(ex);
				}
				finally
				{
					DisableNotifyCount -= 1;
				}
			}
		}
		/// <summary>
		/// Raises at most one SelectionChanged per 250 ms tick, however many selection changes or
		/// finishes happened since the last tick.
		/// </summary>
		private void updateTimer_Tick(object sender, EventArgs e)
		{
			if (Initialized && DisableNotifyCount == 0)
			{
				try
				{
					DisableNotifyCount += 1;

					if (Need_Selection)
					{
						Need_Selection = false;
						OnSelectionChanged(EventArgs.Empty);
					}
				}
				catch (Exception ex)
				{
					Medulla.DebugException(ex);
				}
				finally
				{
					DisableNotifyCount -= 1;
				}
			}
		}

		/// <summary>
		/// Builds a fresh item for each row the ListView needs to draw, from ViewJobs at that
		/// index.
		/// </summary>
		private void listView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			try
			{
				e.Item = MakeLVI(e.ItemIndex);
			}
			catch (Exception ex)
			{
				Medulla.DebugException(ex);
			}
		}

		/// <summary>
		/// The Apps key opens the context menu below the left edge of the focused row, in screen
		/// coordinates, and is consumed. Other keys go to the control's own OnKeyDown, so its
		/// KeyDown subscribers see them.
		/// </summary>
		private void listView_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Handled)
			{
				return;
			}

			switch(e.KeyCode)
			{
			case Keys.Apps:
				if (listView.FocusedItem != null)
				{
					ShowContextMenu(listView.PointToScreen(new Point(listView.FocusedItem.Bounds.X, listView.FocusedItem.Bounds.Bottom)));
				}
				e.Handled = true;
				e.SuppressKeyPress = true;
				return;
			}

			if (!e.Handled) {
				OnKeyDown(e);
			}
		}

		/// <summary>
		/// Delete removes the selected jobs and Ctrl+A selects all rows, both on key up; keys
		/// already handled are ignored.
		/// </summary>
		private void listView_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.Handled)
			{
				return;
			}

			switch(e.KeyCode)
			{
			case Keys.Delete:
				DeleteSelectedJobs();
				break;

			case Keys.A:
				if (e.Control)
				{
					e.Handled = true;
					e.SuppressKeyPress = true;
					SelectedAll();
				}
				break;
			}
		}

		/// <summary>
		/// Releasing the right button opens the context menu at the pointer.
		/// </summary>
		private void listView_MouseUp(object sender, MouseEventArgs e)
		{
			if ((e.Button & System.Windows.Forms.MouseButtons.Right) != 0)
			{
				ShowContextMenu(listView.PointToScreen(e.Location));
			}
		}

		/// <summary>
		/// Only flags the change; the timer raises SelectionChanged later.
		/// </summary>
		private void listView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(Initialized) {
				Need_Selection = true;
			}
		}

		/// <summary>
		/// Clicking the icon column sorts by Name. Clicking the current sort column flips the
		/// order, and any other column sorts ascending. The headers are relabelled and the list
		/// re-sorted at once.
		/// </summary>
		private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			int		columnIdx = e.Column;
			if (columnIdx == (int)Column.Icon)
			{
				columnIdx = (int)Column.Name;
			}

			if (SortColumIndex == columnIdx)
			{
				SortOrderInv = !SortOrderInv;
			}
			else
			{
				SortColumIndex = columnIdx;
				SortOrderInv = false;
			}
			UpdateColumnHeaderText();
			UpdateJobList(true);
		}

		private void listView_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
		{
		}

		/// <summary>
		/// Only Succeeded rows among the selection are offered, and the host supplies the data
		/// object in BeginDrag. DoDragDrop blocks until the drop ends, and its result is passed to
		/// FinishDrag. InnerDragItemCount is raised for the whole span and lowered in finally.
		/// </summary>
		private void listView_ItemDrag(object sender, ItemDragEventArgs e)
		{
			if (listView.SelectedIndices.Count > 0)
			{
				try
				{
					InnerDragItemCount+=1;
					List<JobClr>	jobs = new List<JobClr>();
					DragEventArgs	args = new DragEventArgs();

					foreach(int idx in listView.SelectedIndices)
					{
						JobItem	item = ViewJobs[idx];
						if (item.Job.Status == JobStatus.Succeeded)
						{
							jobs.Add(item.Job);
						}
					}
					if (jobs.Count > 0)
					{
						args.Jobs = jobs.ToArray();
						this.OnBeginDrag(args);
						if (args.DataObject != null && args.Effects != 0)
						{
							args.Effects = listView.DoDragDrop(args.DataObject, args.Effects);
							this.OnFinishDrag(args);
						}
					}
				}
				catch (Exception ex)
				{
					Medulla.VerboseException(ex);
				}
				finally
				{
					InnerDragItemCount-=1;
				} 
			}
		}
		#endregion

		/// <summary>
		/// Detaches from the static Idle event, which would otherwise keep this control reachable,
		/// detaches from Enigma through its setter, and drops every subscriber.
		/// </summary>
		private void PrvDispose()
		{
			MedullaSingletonComponentClr.Idle	-= MedullaSingletonComponentClr_Idle;
			Enigma						= null;
			KryptonContextMenu			= null;
			EHSelectionChanged			= null;
			EHBeginDrag					= null;
			EHFinishDrag				= null;
		}

		#region constructor / destructor
		/// <summary>
		/// Replaces the designer's placeholder texts on the overlay with localized welcome texts.
		/// </summary>
		public FileListView() :
			base()
		{
			InitializeComponent();
			overlayTitle.Text = global::melveLia.MedullaEnigmaServiceClr.Localize.Title_WelcomeHeader_505350E32D3A4C8B97B22050B5123157;
			overlayLabel.Text = global::melveLia.MedullaEnigmaServiceClr.Localize.Title_Welcome_B63623F82F75466B8879634A857D64A5;
		}

		/// <summary>
		/// components is always created by InitializeComponent, so PrvDispose runs on every
		/// disposing call.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
                    PrvDispose();
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region implements ISupportInitialize

		/// <summary>
		/// Pauses the handlers until EndInit.
		/// </summary>
		public void BeginInit()
		{
			Initialized = false;
		}

		/// <summary>
		/// At run time only, not in the designer, it builds the progress images, labels the headers
		/// and starts polling through the timer and the idle event.
		/// </summary>
		public void EndInit()
		{
			Initialized = true;

			if (!DesignMode)
			{
				AddProgressImages();
				TodayUtc = DateTime.UtcNow.Date;
				UpdateColumnHeaderText();
				updateTimer.Start();
				MedullaSingletonComponentClr.Idle	+= MedullaSingletonComponentClr_Idle;
			}
		}
		#endregion

		#region Designer Codes
		private System.ComponentModel.IContainer	components;
		private System.Windows.Forms.ListView	listView;
		private System.Windows.Forms.ColumnHeader	stateHeader;
		private System.Windows.Forms.ColumnHeader	nameHeader;
		private System.Windows.Forms.ColumnHeader	recipientHeader;
		private System.Windows.Forms.ColumnHeader	senderHeader;
		private System.Windows.Forms.ColumnHeader	originFileDateHeader;
		private System.Windows.Forms.ColumnHeader	originFileSizeHeader;
		private System.Windows.Forms.Timer updateTimer;
		private System.Windows.Forms.ColumnHeader	pathHeader;
        private System.Windows.Forms.ColumnHeader fileTypeHeader;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ColumnHeader statusHeader;
		private System.Windows.Forms.ColumnHeader cryptoFileDateHeader;
		private System.Windows.Forms.Label overlayLabel;
		private System.Windows.Forms.TableLayoutPanel	overlayTableLayoutPanel;
		private System.Windows.Forms.Label overlayTitle;
		private System.Windows.Forms.Label logoLabel;

		/// <summary>
		/// The column order in AddRange must match the Column enum. overlayTableLayoutPanel is
		/// added before listView, so it sits above the list in z-order, and VirtualMode makes the
		/// list call RetrieveVirtualItem for every row.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileListView));
            this.listView = new System.Windows.Forms.ListView();
            this.stateHeader = new System.Windows.Forms.ColumnHeader();
            this.nameHeader = new System.Windows.Forms.ColumnHeader();
            this.statusHeader = new System.Windows.Forms.ColumnHeader();
            this.recipientHeader = new System.Windows.Forms.ColumnHeader();
            this.senderHeader = new System.Windows.Forms.ColumnHeader();
            this.originFileDateHeader = new System.Windows.Forms.ColumnHeader();
            this.originFileSizeHeader = new System.Windows.Forms.ColumnHeader();
            this.fileTypeHeader = new System.Windows.Forms.ColumnHeader();
            this.pathHeader = new System.Windows.Forms.ColumnHeader();
            this.cryptoFileDateHeader = new System.Windows.Forms.ColumnHeader();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.updateTimer = new System.Windows.Forms.Timer(this.components);
            this.overlayLabel = new System.Windows.Forms.Label();
            this.overlayTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.overlayTitle = new System.Windows.Forms.Label();
            this.logoLabel = new System.Windows.Forms.Label();
            this.overlayTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.AllowColumnReorder = true;
            this.listView.BackColor = System.Drawing.Color.Gray;
            this.listView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.stateHeader,
            this.nameHeader,
            this.statusHeader,
            this.recipientHeader,
            this.senderHeader,
            this.originFileDateHeader,
            this.originFileSizeHeader,
            this.fileTypeHeader,
            this.pathHeader,
            this.cryptoFileDateHeader});
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.ForeColor = System.Drawing.Color.White;
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(0, 0);
            this.listView.Name = "listView";
            this.listView.ShowItemToolTips = true;
            this.listView.Size = new System.Drawing.Size(952, 305);
            this.listView.SmallImageList = this.imageList;
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.VirtualMode = true;
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            this.listView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView_MouseUp);
            this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
            this.listView.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listView_RetrieveVirtualItem);
            this.listView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listView_KeyUp);
            this.listView.CacheVirtualItems += new System.Windows.Forms.CacheVirtualItemsEventHandler(this.listView_CacheVirtualItems);
            this.listView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView_KeyDown);
            this.listView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_ItemDrag);
            // 
            // stateHeader
            // 
            this.stateHeader.Text = "";
            this.stateHeader.Width = 30;
            // 
            // nameHeader
            // 
            this.nameHeader.Text = "Name";
            this.nameHeader.Width = 160;
            // 
            // statusHeader
            // 
            this.statusHeader.Text = "Status";
            this.statusHeader.Width = 80;
            // 
            // recipientHeader
            // 
            this.recipientHeader.Text = "Recipient";
            this.recipientHeader.Width = 120;
            // 
            // senderHeader
            // 
            this.senderHeader.Text = "Sender";
            this.senderHeader.Width = 120;
            // 
            // originFileDateHeader
            // 
            this.originFileDateHeader.Text = "Date";
            this.originFileDateHeader.Width = 130;
            // 
            // originFileSizeHeader
            // 
            this.originFileSizeHeader.Text = "Size";
            this.originFileSizeHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.originFileSizeHeader.Width = 80;
            // 
            // fileTypeHeader
            // 
            this.fileTypeHeader.Text = "Type";
            // 
            // pathHeader
            // 
            this.pathHeader.Text = "Path";
            this.pathHeader.Width = 200;
            // 
            // cryptoFileDateHeader
            // 
            this.cryptoFileDateHeader.Text = "Crypto Created on";
            this.cryptoFileDateHeader.Width = 130;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "CrossOctagon16.png");
            this.imageList.Images.SetKeyName(1, "padlock_closed16.png");
            this.imageList.Images.SetKeyName(2, "padlock_open16.png");
            // 
            // updateTimer
            // 
            this.updateTimer.Interval = 250;
            this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
            // 
            // overlayLabel
            // 
            this.overlayLabel.AutoSize = true;
            this.overlayLabel.BackColor = System.Drawing.Color.Transparent;
            this.overlayLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.overlayLabel.ForeColor = System.Drawing.Color.Black;
            this.overlayLabel.Location = new System.Drawing.Point(456, 16);
            this.overlayLabel.Name = "overlayLabel";
            this.overlayLabel.Size = new System.Drawing.Size(39, 87);
            this.overlayLabel.TabIndex = 1;
            this.overlayLabel.Text = "Text";
            this.overlayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // overlayTableLayoutPanel
            // 
            this.overlayTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.overlayTableLayoutPanel.AutoSize = true;
            this.overlayTableLayoutPanel.BackColor = System.Drawing.Color.Goldenrod;
            this.overlayTableLayoutPanel.ColumnCount = 3;
            this.overlayTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.overlayTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.overlayTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.overlayTableLayoutPanel.Controls.Add(this.overlayTitle, 1, 0);
            this.overlayTableLayoutPanel.Controls.Add(this.overlayLabel, 1, 1);
            this.overlayTableLayoutPanel.Controls.Add(this.logoLabel, 0, 1);
            this.overlayTableLayoutPanel.Location = new System.Drawing.Point(0, 102);
            this.overlayTableLayoutPanel.Name = "overlayTableLayoutPanel";
            this.overlayTableLayoutPanel.RowCount = 2;
            this.overlayTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.overlayTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.overlayTableLayoutPanel.Size = new System.Drawing.Size(952, 103);
            this.overlayTableLayoutPanel.TabIndex = 2;
            // 
            // overlayTitle
            // 
            this.overlayTitle.AutoSize = true;
            this.overlayTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.overlayTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.overlayTitle.Location = new System.Drawing.Point(456, 0);
            this.overlayTitle.Name = "overlayTitle";
            this.overlayTitle.Size = new System.Drawing.Size(39, 16);
            this.overlayTitle.TabIndex = 0;
            this.overlayTitle.Text = "Title";
            // 
            // logoLabel
            // 
            this.logoLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.logoLabel.Image = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.melvelia64black;
            this.logoLabel.Location = new System.Drawing.Point(194, 27);
            this.logoLabel.Name = "logoLabel";
            this.logoLabel.Size = new System.Drawing.Size(64, 64);
            this.logoLabel.TabIndex = 2;
            // 
            // FileListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.overlayTableLayoutPanel);
            this.Controls.Add(this.listView);
            this.DoubleBuffered = true;
            this.Name = "FileListView";
            this.Size = new System.Drawing.Size(952, 305);
            this.overlayTableLayoutPanel.ResumeLayout(false);
            this.overlayTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}
