/*
 * The modal property-sheet host. It shows its pages (one page fills the dialog, several get a tab
 * each) above the OK, Cancel, Apply and Undo buttons. Each page gets Setup when the dialog is
 * shown, Apply on OK and Apply, Undo on Undo. The state is checked again on every idle pass and
 * after each button, and UpdateStatus is raised then, so that the owner can set the buttons too.
 * The dialog's bounds are remembered in the program settings under WindowID.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Toolkit;
	using melveLia.MedullaClr.MediaClr.Service;

	/// <summary>
	/// Builds its layout once, when the form loads: the client area is sized from the largest page
	/// plus the button row, then remembered bounds are restored, Setup is called on each page and
	/// Application.Idle is hooked. Status is found by OR-ing Modified and UndoAble over the pages
	/// that implement IPropertryPage; other controls in Pages are shown but never asked. OK, Apply
	/// and Undo walk those same pages in list order. The idle handler is removed on close or on
	/// dispose, whichever comes first.
	/// </summary>
	public class FormTabProperties : KryptonForm
	{
		readonly List<Control> mPages = new List<Control>();
		readonly Panel mPagePanel = new Panel();
		readonly FlowLayoutPanel mButtonPanel = new FlowLayoutPanel();
		readonly KryptonButton mOkButton = new KryptonButton();
		readonly KryptonButton mCancelButton = new KryptonButton();
		readonly KryptonButton mApplyButton = new KryptonButton();
		readonly KryptonButton mUndoButton = new KryptonButton();
		TabControl mTabControl;
		bool mShowOkButton = true;
		bool mShowCancelButton = true;
		bool mShowApplyButton = true;
		bool mShowUndoButton = true;
		bool mOkButtonEnabled = true;
		/// <summary>
		/// True only between OnLoad and the first of OnFormClosed or Dispose, so each of them
		/// unhooks PrvIdle only when OnLoad hooked it.
		/// </summary>
		bool mIdleHooked;

		public event EventHandler UpdateStatus;

		public FormTabProperties()
		{
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(480, 360);

			mOkButton.Text = "OK";
			mCancelButton.Text = "Cancel";
			mApplyButton.Text = "Apply";
			mUndoButton.Text = "Undo";
			// Cancel closes the modal dialog through its DialogResult without calling any page; OK
			// has none preset, so PrvOkClick can apply the pages before it closes.
			mCancelButton.DialogResult = DialogResult.Cancel;
			mOkButton.Click += PrvOkClick;
			mApplyButton.Click += PrvApplyClick;
			mUndoButton.Click += PrvUndoClick;

			mButtonPanel.FlowDirection = FlowDirection.RightToLeft;
			mButtonPanel.Dock = DockStyle.Bottom;
			mButtonPanel.AutoSize = true;
			mButtonPanel.Padding = new Padding(6);
			// With right-to-left flow the first button added sits rightmost, so the row reads
			// Undo, OK, Cancel, Apply from the left.
			mButtonPanel.Controls.Add(mApplyButton);
			mButtonPanel.Controls.Add(mCancelButton);
			mButtonPanel.Controls.Add(mOkButton);
			mButtonPanel.Controls.Add(mUndoButton);
			mPagePanel.Dock = DockStyle.Fill;
			Controls.Add(mPagePanel);
			Controls.Add(mButtonPanel);
			CancelButton = mCancelButton;
		}

		#region Properties
		/// <summary>The pages, each a control that implements IPropertryPage.</summary>
		public List<Control> Pages { get { return mPages; } }

		public Guid WindowID { get; set; }
		public RibbonMediaTranscodeUIGrearComponent UIGear { get; set; }
		/// <summary>
		/// When set, every status pass overrides OkButtonEnabled with whether any page is modified.
		/// </summary>
		public bool DisableOkIfNotModified { get; set; }

		public bool ShowOkButton
		{
			get { return mShowOkButton; }
			set { mShowOkButton = value; mOkButton.Visible = value; }
		}

		public bool ShowCancelButton
		{
			get { return mShowCancelButton; }
			set { mShowCancelButton = value; mCancelButton.Visible = value; }
		}

		public bool ShowApplyButton
		{
			get { return mShowApplyButton; }
			set { mShowApplyButton = value; mApplyButton.Visible = value; }
		}

		public bool ShowUndoButton
		{
			get { return mShowUndoButton; }
			set { mShowUndoButton = value; mUndoButton.Visible = value; }
		}

		public bool ShowHelpIcon
		{
			get { return HelpButton; }
			set { HelpButton = value; }
		}

		public string OkButtonText
		{
			get { return mOkButton.Text; }
			set { mOkButton.Text = value; }
		}

		public bool OkButtonEnabled
		{
			get { return mOkButtonEnabled; }
			set { mOkButtonEnabled = value; mOkButton.Enabled = value; }
		}

		public int SelectedPageIndex
		{
			get
			{
				if (mTabControl != null)
				{
					return mTabControl.SelectedIndex;
				}
				// Before OnLoad builds the tabs, or with a single page, this gives 0; with no
				// pages it gives -1.
				return mPages.Count > 0 ? 0 : -1;
			}
		}
		#endregion

		public void OKAsDefaultButton()
		{
			AcceptButton = mOkButton;
		}

		#region Show and close
		protected override void OnLoad(EventArgs e)
		{
			// Pages are placed only here, so pages added to Pages after the form has loaded are
			// never shown.
			PrvBuildPages();
			// Runs after the size is computed from the pages, so remembered bounds win; with an
			// empty WindowID the key is null and the computed size stays.
			RibbonMediaTranscodeUIGrearComponent.RestoreBounds(this, PrvBoundsKey());
			base.OnLoad(e);
			foreach (IPropertryPage page in PrvPropertyPages())
			{
				page.Setup();
			}
			// Sets the buttons once before the first idle pass, so they are right when the dialog
			// first appears.
			PrvUpdateStatus();
			Application.Idle += PrvIdle;
			mIdleHooked = true;
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (mIdleHooked)
			{
				Application.Idle -= PrvIdle;
				mIdleHooked = false;
			}
			// Keeps the bounds only in the in-memory settings and only in the Normal window state;
			// SaveProgramSettings writes them to the file.
			RibbonMediaTranscodeUIGrearComponent.StoreBounds(this, PrvBoundsKey());
			base.OnFormClosed(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (mIdleHooked)
			{
				Application.Idle -= PrvIdle;
				mIdleHooked = false;
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Private helpers
		string PrvBoundsKey()
		{
			return WindowID == Guid.Empty ? null : WindowID.ToString("B");
		}

		void PrvBuildPages()
		{
			Size size = Size.Empty;
			foreach (Control page in mPages)
			{
				// Pages of 300x200 and 400x150 give 400x200.
				size = new Size(Math.Max(size.Width, page.Width), Math.Max(size.Height, page.Height));
			}
			if (mPages.Count == 1)
			{
				mPages[0].Dock = DockStyle.Fill;
				mPagePanel.Controls.Add(mPages[0]);
			}
			else if (mPages.Count > 1)
			{
				mTabControl = new TabControl();
				mTabControl.Dock = DockStyle.Fill;
				foreach (Control page in mPages)
				{
					TabPage tab = new TabPage(page.Text);
					page.Dock = DockStyle.Fill;
					tab.Controls.Add(page);
					mTabControl.TabPages.Add(tab);
				}
				// Re-checks the status as soon as the user switches tabs, without waiting for the
				// next idle pass.
				mTabControl.SelectedIndexChanged += (sender, e) => PrvUpdateStatus();
				mPagePanel.Controls.Add(mTabControl);
				// Room for the tab strip: 400x200 becomes 400x228.
				size.Height += 28;
			}
			// With no pages, or only 0x0 pages, the size stays empty and the constructor's 480x360
			// is kept.
			if (!size.IsEmpty)
			{
				// The width is at least 320, so pages 250 wide give 320; the height adds the
				// button row's preferred height.
				ClientSize = new Size(Math.Max(size.Width, 320), size.Height + mButtonPanel.PreferredSize.Height);
			}
		}

		IEnumerable<IPropertryPage> PrvPropertyPages()
		{
			foreach (Control page in mPages)
			{
				IPropertryPage propertyPage = page as IPropertryPage;
				if (propertyPage != null)
				{
					yield return propertyPage;
				}
			}
		}

		void PrvUpdateStatus()
		{
			bool modified = false;
			bool undoAble = false;
			foreach (IPropertryPage page in PrvPropertyPages())
			{
				// A single modified page is enough to enable Apply, and a single undoable page
				// enables Undo.
				modified |= page.Modified;
				undoAble |= page.UndoAble;
			}
			if (DisableOkIfNotModified)
			{
				OkButtonEnabled = modified;
			}
			mApplyButton.Enabled = modified;
			mUndoButton.Enabled = undoAble;
			EventHandler handler = UpdateStatus;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		void PrvIdle(object sender, EventArgs e)
		{
			// Application.Idle fires for the whole application, so the status is recomputed only
			// while this dialog is visible.
			if (Visible)
			{
				PrvUpdateStatus();
			}
		}

		void PrvOkClick(object sender, EventArgs e)
		{
			foreach (IPropertryPage page in PrvPropertyPages())
			{
				page.Apply();
			}
			// Setting DialogResult closes the modal dialog only after every page has applied; if
			// an Apply throws, this line is not reached and the dialog stays open.
			DialogResult = DialogResult.OK;
		}

		void PrvApplyClick(object sender, EventArgs e)
		{
			foreach (IPropertryPage page in PrvPropertyPages())
			{
				page.Apply();
			}
			PrvUpdateStatus();
		}

		void PrvUndoClick(object sender, EventArgs e)
		{
			foreach (IPropertryPage page in PrvPropertyPages())
			{
				page.Undo();
			}
			PrvUpdateStatus();
		}
		#endregion
	}
}
