/*
 * Connects a project manager to a media bin and related media components: when the manager's
 * current project changes, the Project property points the bin at that project's clip collection
 * and announces the change. Selection or caret changes in the bin only set a flag and start a
 * Windows Forms timer; the next tick's Sync raises EditingClipsChanged and
 * TargetClipPropertyChanged once, and a later idle tick stops the timer. Target clip properties of
 * the editing clips go through the current project's IMediaProjectTargetClipProperties, with
 * DisableNotifyCount folding a batch into one event. Between BeginInit and EndInit change events
 * are skipped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using melveLia.pProject;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.Service
{
	/// <summary>
	/// Automatisch Projekt Manager und MediaService verkuppeln
	/// </summary>
	public class MediaProjectGearComponent : System.ComponentModel.Component, System.ComponentModel.ISupportInitialize
	{
		/// <summary>
		/// True outside a BeginInit/EndInit pair, so a component built in code raises change events
		/// at once.
		/// </summary>
		private bool Initialized = true;
		/// <summary>
		/// Set first by PrvDispose so the setters it calls raise no change events.
		/// </summary>
		private bool Disposing = false;

		/// <summary>
		/// Non-zero while Sync is raising events; a Sync reached from inside those handlers returns
		/// without doing anything.
		/// </summary>
		int UpdateTimerNestedCount = 0;
		/// <summary>
		/// Depth of running batch setters; TargetClipPropertyChanged is only raised from the
		/// setters when it is back at zero.
		/// </summary>
		int DisableNotifyCount = 0;
		/// <summary>
		/// Set on selection, caret or project changes and cleared by Sync, so several changes
		/// between ticks produce one notification.
		/// </summary>
		bool TouchEvent_EditingClips = false;

		/// <summary>
		/// Backing delegates for the events below; PrvDispose sets them to null to drop every
		/// subscriber.
		/// </summary>
		EventHandler LOCAL_ProjectChanged;
		EventHandler LOCAL_MediaServiceChanged;
		EventHandler LOCAL_MediaPropertyChanged;
		EventHandler LOCAL_SourceMediaBinChanged;
		EventHandler LOCAL_MediaPlaybackChanged;
		EventHandler LOCAL_MediaExportBinServiceChanged;
		EventHandler LOCAL_EditingClipsChanged;
		EventHandler LOCAL_TargetClipPropertyChanged;

		#region PROPS
		IProjectManager mProjectManager;
		MediaServiceComponent mSourceMediaService;
		MediaPropertyComponent mSourceMediaProperty;
		MediaBinComponent mSourceMediaBin;
		MediaPlaybackComponent mMediaPlayback;
		MediaExportBinServiceComponent mMediaExportBinService;
		melveLia.MedullaClr.MediaClr.Service.MediaClipUnitManagerComponent mMediaClipUnitManager;

		melveLia.pProject.IProject mProject;
		#endregion PROPS

		#region INIT/DISPOSE
		public MediaProjectGearComponent()
		{
			InitializeComponent();

			PrvInit();
		}
		public MediaProjectGearComponent(System.ComponentModel.IContainer container)
		{
			container.Add(this);

			InitializeComponent();
			PrvInit();
		}
		public void DisposeObject()
		{
			PrvDispose();
		}
		void PrvInit()
		{
		}
		/// <summary>
		/// Order matters: Disposing is set first so the setters stay silent, and Project is cleared
		/// while SourceMediaBin is still linked, so the bin is reset to its defaults before it is
		/// unlinked. Clearing the links through the setters also removes this component's handlers
		/// from the manager, media service and bin. The update timer is stopped after the links are
		/// cleared, since clearing Project starts it.
		/// </summary>
		protected virtual void PrvDispose()
		{
			Disposing = true;

			ProjectManager = null;
			Project = null;

			SourceMediaService = null;
			SourceMediaProperty = null;
			SourceMediaBin = null;
			MediaPlayback = null;
			MediaExportBinService = null;
			MediaClipUnitManager = null;
			StopUpdateTimer();

			LOCAL_ProjectChanged = null;
			LOCAL_MediaServiceChanged = null;
			LOCAL_MediaPropertyChanged = null;
			LOCAL_SourceMediaBinChanged = null;
			LOCAL_MediaPlaybackChanged = null;
			LOCAL_MediaExportBinServiceChanged = null;
			LOCAL_EditingClipsChanged = null;
			LOCAL_TargetClipPropertyChanged = null;
		}

		public virtual void BeginInit()
		{
			Initialized = false;
		}

		/// <summary>
		/// Change events skipped during initialization are not replayed; only the current project
		/// is fetched again, which raises ProjectChanged if it differs.
		/// </summary>
		public virtual void EndInit()
		{
			Initialized = true;
			UpdateProject();
		}

		/// <summary>
		/// The accessors are marked Synchronized, so they lock on this instance and concurrent
		/// subscriptions do not lose handlers; the same holds for the events below.
		/// </summary>
		[Description("Property 'Project' was exchanged")]
		public event EventHandler ProjectChanged
		{
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { LOCAL_ProjectChanged += value; }
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { LOCAL_ProjectChanged -= value; }
		}

		[Description("Property 'MediaService' was exchanged")]
		public event EventHandler MediaServiceChanged
		{
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { LOCAL_MediaServiceChanged += value; }
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { LOCAL_MediaServiceChanged -= value; }
		}

		[Description("Property 'MediaProperty' was exchanged")]
		public event EventHandler MediaPropertyChanged
		{
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { LOCAL_MediaPropertyChanged += value; }
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { LOCAL_MediaPropertyChanged -= value; }
		}

		[Description("Property 'SourceMediaBin' was exchanged")]
		public event EventHandler SourceMediaBinChanged
		{
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { LOCAL_SourceMediaBinChanged += value; }
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { LOCAL_SourceMediaBinChanged -= value; }
		}

		[Description("Property 'MediaPlayback' was exchanged")]
		public event EventHandler MediaPlaybackChanged
		{
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { LOCAL_MediaPlaybackChanged += value; }
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { LOCAL_MediaPlaybackChanged -= value; }
		}

		[Description("Property 'MediaExportBinService' was exchanged")]
		public event EventHandler MediaExportBinServiceChanged
		{
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { LOCAL_MediaExportBinServiceChanged += value; }
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { LOCAL_MediaExportBinServiceChanged -= value; }
		}
		
		[Description("Items of 'EditingClips' changed")]
		public event EventHandler EditingClipsChanged
		{
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { LOCAL_EditingClipsChanged += value; }
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { LOCAL_EditingClipsChanged -= value; }
		}

		[Description("Value of 'TargetClipProperties' changed")]
		public event EventHandler TargetClipPropertyChanged
		{
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { LOCAL_TargetClipPropertyChanged += value; }
			[MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { LOCAL_TargetClipPropertyChanged -= value; }
		}

		/// <summary>
		/// These raisers are public, so other code can fire the events directly; each does nothing
		/// without subscribers.
		/// </summary>
		public void OnMediaExportBinServiceChanged(EventArgs e)
		{
			if (LOCAL_MediaExportBinServiceChanged != null)
				LOCAL_MediaExportBinServiceChanged(this, e);
		}

		public void OnMediaPlaybackChanged(EventArgs e)
		{
			if (LOCAL_MediaPlaybackChanged != null)
				LOCAL_MediaPlaybackChanged(this, e);
		}

		public void OnSourceMediaBinChanged(EventArgs e)
		{
			if (LOCAL_SourceMediaBinChanged != null)
				LOCAL_SourceMediaBinChanged(this, e);
		}
		public void OnMediaPropertyChanged(EventArgs e)
		{
			if (LOCAL_MediaPropertyChanged != null)
				LOCAL_MediaPropertyChanged(this, e);
		}

		public void OnMediaServiceChanged(EventArgs e)
		{
			if (LOCAL_MediaServiceChanged != null)
				LOCAL_MediaServiceChanged(this, e);
		}
		public void OnProjectChanged(EventArgs e)
		{
			if (LOCAL_ProjectChanged != null)
				LOCAL_ProjectChanged(this, e);
		}
		public void OnEditingClipsChanged(EventArgs e)
		{
			if (LOCAL_EditingClipsChanged != null)
				LOCAL_EditingClipsChanged(this, e);
		}
		public void OnTargetClipPropertyChanged(EventArgs e)
		{
			if (LOCAL_TargetClipPropertyChanged != null)
				LOCAL_TargetClipPropertyChanged(this, e);
		}
		#endregion INIT/DISPOSE

		#region LINK
		/// <summary>
		/// Moves the CurrentProjectChanged subscription to the new manager. Setting it does not
		/// update Project by itself; that happens on the manager's next change or on EndInit.
		/// </summary>
		[Category("Linking")]
		public IProjectManager ProjectManager
        {
            [DebuggerStepThrough()]
			get { return mProjectManager; }

			set
			{
				if (mProjectManager != value)
				{
					if (mProjectManager != null)
						mProjectManager.CurrentProjectChanged -= mProjectManager_CurrentProjectChanged;

					mProjectManager = value;

					if (mProjectManager != null)
						mProjectManager.CurrentProjectChanged += mProjectManager_CurrentProjectChanged;
				}
			}
		}
		
		/// <summary>
		/// Ignored during initialization and in design mode; EndInit fetches the current project
		/// afterwards.
		/// </summary>
		private void mProjectManager_CurrentProjectChanged(object sender, EventArgs e)
		{
			if (Initialized)
				if (!this.DesignMode)
					UpdateProject();
		}

		[Category("Linking")]
		public MediaServiceComponent SourceMediaService
        {
            [DebuggerStepThrough()]
			get { return mSourceMediaService; }
			set
			{
				if (mSourceMediaService != value)
				{
					if (mSourceMediaService != null)
						mSourceMediaService.PropertyTick -= new EventHandler(mSourceMediaService_PropertyTick);

					mSourceMediaService = value;

					if (mSourceMediaService != null)
						mSourceMediaService.PropertyTick += new EventHandler(mSourceMediaService_PropertyTick);

					if (Initialized)
						if (!Disposing)
							this.OnMediaServiceChanged(EventArgs.Empty);
				}
			}
		}

		void mSourceMediaService_PropertyTick(object sender, EventArgs e)
		{
			if (Initialized)
				if (!Disposing)
				{
				}
		}

		[Category("Linking")]
		public MediaPropertyComponent SourceMediaProperty
        {
            [DebuggerStepThrough()]
			get { return mSourceMediaProperty; }
			set
			{
				if (mSourceMediaProperty != value)
				{
					mSourceMediaProperty = value;

					if (Initialized)
						if (!Disposing)
							OnMediaPropertyChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Both bin events only mark the editing clips as changed; the notification comes later
		/// from the timer, so bursts of selection changes collapse into one.
		/// </summary>
		[Category("Linking")]
		public MediaBinComponent SourceMediaBin
        {
            [DebuggerStepThrough()]
			get { return mSourceMediaBin; }
			set
			{
				if (mSourceMediaBin != value)
				{
					if (mSourceMediaBin != null)
					{
						mSourceMediaBin.SelectedClipsChanged -= new EventHandler(mSourceMediaBin_SelectedClipsChanged);
						mSourceMediaBin.CaretClipChanged -= new EventHandler(mSourceMediaBin_CaretClipChanged);
					}

					mSourceMediaBin = value;

					if (mSourceMediaBin != null)
					{
						mSourceMediaBin.SelectedClipsChanged += new EventHandler(mSourceMediaBin_SelectedClipsChanged);
						mSourceMediaBin.CaretClipChanged += new EventHandler(mSourceMediaBin_CaretClipChanged);
					}

					if (Initialized)
						if (!Disposing)
							OnSourceMediaBinChanged(EventArgs.Empty);
				}
			}
		}

		void mSourceMediaBin_CaretClipChanged(object sender, EventArgs e)
		{
			if (Initialized)
				if (!Disposing)
					TouchEditingClipsEvent();
		}

		void mSourceMediaBin_SelectedClipsChanged(object sender, EventArgs e)
		{
			if (Initialized)
				if (!Disposing)
					TouchEditingClipsEvent();
		}

		[Category("Linking")]
		public MediaPlaybackComponent MediaPlayback
        {
            [DebuggerStepThrough()]
			get { return mMediaPlayback; }
			set
			{
				if (mMediaPlayback != value)
				{
					mMediaPlayback = value;

					if (Initialized)
						if (!Disposing)
							OnMediaPlaybackChanged(EventArgs.Empty);
				}
			}
		}

		[Category("Linking")]
		public MediaExportBinServiceComponent MediaExportBinService
        {
            [DebuggerStepThrough()]
			get { return mMediaExportBinService; }
			set
			{
				if (mMediaExportBinService != value)
				{
					mMediaExportBinService = value;

					if (Initialized)
						if (!Disposing)
							OnMediaExportBinServiceChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Unlike the other links, replacing the unit manager raises no event.
		/// </summary>
		[Category("Linking")]
		public MediaClipUnitManagerComponent MediaClipUnitManager
        {
            [DebuggerStepThrough()]
			get { return mMediaClipUnitManager; }

			set
			{
				if (mMediaClipUnitManager != value)
				{
					mMediaClipUnitManager = value;
				}
			}
		}
		#endregion LINK

		/// <summary>
		/// Normally set by UpdateProject. ProjectChanged is raised before the bin is rebound, so
		/// its handlers still see the old bin clips. A null project resets the bin to its defaults;
		/// otherwise the bin gets the clips from the project's IMediaProjectExt.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public melveLia.pProject.IProject Project
		{
            [DebuggerStepThrough()]
			get { return mProject; }
			set
			{
				if (mProject != value)
				{
					mProject = value;

					if (Initialized)
						if (!Disposing)
							OnProjectChanged(EventArgs.Empty);

					if (mProject == null)
					{
						if (SourceMediaBin != null)
							SourceMediaBin.Defaults();
					}
					else
					{
						IMediaProjectExt iprj = (IMediaProjectExt)mProject.GetObject(typeof(IMediaProjectExt));

						if (SourceMediaBin != null)
							SourceMediaBin.BinClips = iprj.Clips;
					}

					// Runs even during initialization; the timer then starts, but Sync raises
					// nothing until Initialized is true.
					TouchEditingClipsEvent();
				}
			}
		}

		/// <summary>
		/// Builds a fresh collection on every read, so callers get a snapshot. With multi-select on
		/// it holds the selected clips followed by the caret clip if not already among them;
		/// otherwise only the caret clip. Example: selection A, B with caret C gives A, B, C; with
		/// caret B it gives A, B. Empty without a bin.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IMediaClipCollection EditingClips
		{
			[DebuggerStepThrough]
			get
			{
				MediaClipCollection res = new MediaClipCollection();
				MediaClip caret = null;

				if (SourceMediaBin == null)
					return res;

				if (SourceMediaBin.MultiSelectEnabled)
				{
					// multiselect
					if (SourceMediaBin.SelectedClips != null)
						res.AddRange(SourceMediaBin.SelectedClips);
				}

				// caret
				{
					caret = SourceMediaBin.CaretClip;
					if (caret != null)
						if (!res.Contains(caret))
							res.Add(caret);
				}

				return res;
			}
		}

		private void UpdateProject()
		{
			if (ProjectManager != null)
				Project = ProjectManager.CurrentProject;
		}

		/// <summary>
		/// Fills missing stream info by opening the clip's file through the media service, copying
		/// VideoStreamInf and closing the media in the finally. Errors go to
		/// Medulla.VerboseException and are swallowed, leaving VideoStreamInf null. Nothing happens
		/// when the info exists or no service is linked.
		/// </summary>
		private void ValidateClipProperties(MediaClip clip)
		{
			if (clip.VideoStreamInf == null)
				if (SourceMediaService != null)
				{
					ISuperMedia sm = null;
					try
					{
						sm = SourceMediaService.CreateMedia(clip.FileName);
						if (sm != null)
							clip.VideoStreamInf = sm.VideoStreamInf;
					}
					catch (Exception ex)
					{
                        Medulla.VerboseException(ex);
					}
					finally
					{
						if (sm != null)
							sm.Close();
					}
				}
		}
		
		/// <summary>
		/// Throws rather than returning null when the project lacks the interface, so callers use
		/// the result directly.
		/// </summary>
		private IMediaProjectTargetClipProperties ProjectTargetClipProperties(melveLia.pProject.IProject project)
		{
			IMediaProjectTargetClipProperties prj = (IMediaProjectTargetClipProperties)project.GetObject(typeof(IMediaProjectTargetClipProperties));
			if (prj == null)
				throw new NotSupportedException("Project must provide IMediaProjectTargetClipProperties");

			return prj;
		}

		/// <summary>
		/// Returns null unless a unit manager is linked and has a requirement for objectType. When
		/// that requirement needs the clip duration, the stream info is filled in first.
		/// </summary>
		public object ObtainProjectClipObject(MediaClip clip, Type objectType)
		{
			object res = null;

			if (clip == null)
				throw new NullReferenceException("clip");

			// try ClipUnitManager
			if (res == null && MediaClipUnitManager != null)
			{
				MediaClipUnitRequirement req = MediaClipUnitManager.ClipUnitObjectRequirement(objectType);
				if (req != null)
				{
					if (req.ClipDurationRequired)
						ValidateClipProperties(clip);

					res = MediaClipUnitManager.ObtainClipUnitObject(clip, objectType);
				}
			}

			return res;
		}

		/// <summary>
		/// EditingClips is read once so the count and the indexed items come from one snapshot. The
		/// array has one entry of objectType per editing clip in the same order, null where nothing
		/// was obtained; ToArray throws InvalidCastException if an object is not of objectType.
		/// </summary>
		public Array GetProjectEditingClipObjects(Type objectType)
		{
			IMediaClipCollection editClips = EditingClips;
			ArrayList list = new ArrayList(editClips.Count);
			for (Int32 i = 0; i < editClips.Count; i++)
			{
				list.Add(ObtainProjectClipObject(editClips[i], objectType));
			}

			return list.ToArray(objectType);
		}

		/// <summary>
		/// Both overloads read ProjectManager.CurrentProject, not the Project property, and throw
		/// when no manager or current project exists.
		/// </summary>
		public TargetClipProperties GetTargetClipProperties(MediaClip clip)
		{
            if (clip == null)
                throw new NullReferenceException("clip");
			if (ProjectManager == null)
				throw new NullReferenceException("ProjectManager");
			if (ProjectManager.CurrentProject == null)
				throw new NullReferenceException("ProjectManager.CurrentProject");

			IMediaProjectTargetClipProperties prj = ProjectTargetClipProperties(ProjectManager.CurrentProject);
			return prj.GetTargetClipProperties(clip.GID);
		}

		public TargetClipProperties GetTargetClipProperties(Guid clipID)
		{
			if (ProjectManager == null)
				throw new NullReferenceException("ProjectManager");
			if (ProjectManager.CurrentProject == null)
				throw new NullReferenceException("ProjectManager.CurrentProject");

			IMediaProjectTargetClipProperties prj = ProjectTargetClipProperties(ProjectManager.CurrentProject);
			return prj.GetTargetClipProperties(clipID);
		}

		/// <summary>
		/// Writes through to the project; the event is raised only outside batch setters and
		/// initialization.
		/// </summary>
		public void SetTargetClipProperties(MediaClip clip, TargetClipProperties pValue)
		{
			if (clip == null)
				throw new NullReferenceException("clip");
			if (ProjectManager == null)
				throw new NullReferenceException("ProjectManager");
			if (ProjectManager.CurrentProject == null)
				throw new NullReferenceException("ProjectManager.CurrentProject");

			IMediaProjectTargetClipProperties prj = ProjectTargetClipProperties(ProjectManager.CurrentProject);
			prj.SetTargetClipProperties(clip.GID, pValue);

			if (Initialized)
				if (DisableNotifyCount == 0)
					OnTargetClipPropertyChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Collects the named property of every editing clip through
		/// TargetClipProperties.AddValueCollection, restricted to that one name, and returns what
		/// was gathered under it. With no editing clips or nothing collected the result is an empty
		/// array.
		/// </summary>
		public object[] GetEditingTargetClipPropertyValue(String targetClipPropertyName)
		{
			Dictionary<String, object[]> resultValues = new Dictionary<String, object[]>();

            {
				String[] names = new String[] { targetClipPropertyName };

				foreach (MediaClip clip in EditingClips)
				{
					TargetClipProperties valuesThis = GetTargetClipProperties(clip);

					// put values into collections
					TargetClipProperties.AddValueCollection(resultValues, names, valuesThis);
				}
			}

			if (!resultValues.ContainsKey(targetClipPropertyName))
				return new object[] { };

			return resultValues[targetClipPropertyName];
		}

		/// <summary>
		/// Read, modify and write back for each editing clip. The raised counter keeps
		/// SetTargetClipProperties silent, so one event follows the loop. If a clip fails, the
		/// finally restores the counter, clips already written keep the value and no event is
		/// raised. Inside an outer batch the final event is left to that batch.
		/// </summary>
		public void SetEditingTargetClipPropertyValue(String targetClipPropertyName, Object valueObject)
		{
			this.DisableNotifyCount++;
			try
			{
				foreach (MediaClip clip in EditingClips)
                {
					TargetClipProperties vsThis = GetTargetClipProperties(clip);
					vsThis.SetValue(targetClipPropertyName, valueObject);

					SetTargetClipProperties(clip, vsThis);
				}
			}
			finally
			{
				DisableNotifyCount--;
			}

			if (Initialized)
				if (DisableNotifyCount == 0)
					OnTargetClipPropertyChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Same as the single-value setter, but valuePairs is enumerated again for each clip, so it
		/// must yield the same pairs every time.
		/// </summary>
		public void SetEditingTargetClipPropertyValues(System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<String, Object>> valuePairs)
		{
			this.DisableNotifyCount++;
			try
			{
				foreach (MediaClip clip in EditingClips)
				{
					TargetClipProperties vsThis = GetTargetClipProperties(clip);
					foreach (System.Collections.Generic.KeyValuePair<string, object> pair in valuePairs)
					{
						vsThis.SetValue(pair.Key, pair.Value);
					}

					SetTargetClipProperties(clip, vsThis);
				}
			}
			finally
			{
				DisableNotifyCount--;
			}

			if (Initialized)
				if (DisableNotifyCount == 0)
					OnTargetClipPropertyChanged(EventArgs.Empty);

		}
		private void TouchEditingClipsEvent()
		{
			TouchEvent_EditingClips = true;
			StartUpdateTimer();
		}

		/// <summary>
		/// Public so callers can flush pending notifications without waiting for a tick. The flag
		/// is cleared before the events are raised, so a change made by a handler sets it again and
		/// is reported on the next tick. A tick that raised events leaves the timer running; the
		/// first tick with nothing pending stops it.
		/// </summary>
		public void Sync()
		{
			if (Initialized)
				if (!Disposing)
					if (UpdateTimerNestedCount == 0)
					{
						bool oneEvent = false;
						try
						{
							UpdateTimerNestedCount++;
							// do sync

							if (TouchEvent_EditingClips)
							{
								TouchEvent_EditingClips = false;

								oneEvent = true;
								OnEditingClipsChanged(EventArgs.Empty);
								OnTargetClipPropertyChanged(EventArgs.Empty);
							}
						}
						finally
						{
							UpdateTimerNestedCount--;
						}

						// stop if not tourched
						if (!oneEvent)
							StopUpdateTimer();
					}

		}

		private void StartUpdateTimer()
		{
			updateTimer.Start();
		}

		private void StopUpdateTimer()
		{
			updateTimer.Stop();
		}

		/// <summary>
		/// Handler exceptions are reported and swallowed; Sync then skips its stop step, so the
		/// timer keeps ticking.
		/// </summary>
		private void updateTimer_Tick(object sender, EventArgs e)
		{
			try
			{
				Sync();
			}
			catch (Exception exc)
			{
				Medulla.VerboseException(exc);
			}
		}

		#region COMPONENT DESIGN
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer updateTimer;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			// PrvDispose runs only on explicit disposal; components is always created by the
			// constructors.
			if (disposing && (components != null))
			{
				PrvDispose();

				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// The timer belongs to components, so disposing components disposes it too; its interval
        /// is left at the default.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.updateTimer = new System.Windows.Forms.Timer(this.components);
            this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
        }
		#endregion COMPONENT DESIGN
	}
}
