/*
 * Stand-in for the Krypton ribbon: the tabs, groups and items are shown as plain Windows Forms
 * controls in a panel that docks itself at the top of the form. The shortcut keys of the buttons
 * work while the ribbon's form is the active form.
 */
namespace ComponentFactory.Krypton.Ribbon
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Toolkit;

	public enum GroupItemSize { Medium, High }

	public class RibbonAppButton
	{
		public bool AppButtonVisible { get; set; }
	}

	#region Items
	public abstract class KryptonRibbonGroupItem : Component
	{
		internal abstract Control Control { get; }
	}

	public class KryptonRibbonGroupButton : KryptonRibbonGroupItem
	{
		readonly Button mButton = new Button();
		readonly ToolTip mToolTip = new ToolTip();
		string mTextLine1 = "";
		string mTextLine2 = "";
		string mToolTipBody;
		Image mImageSmall;
		Image mImageLarge;
		bool mEnabled = true;
		bool mVisible = true;

		public event EventHandler Click;

		public KryptonRibbonGroupButton()
		{
			mButton.AutoSize = true;
			mButton.FlatStyle = FlatStyle.Flat;
			mButton.FlatAppearance.BorderSize = 0;
			mButton.ImageAlign = ContentAlignment.MiddleLeft;
			mButton.TextImageRelation = TextImageRelation.ImageBeforeText;
			mButton.TabStop = false;
			mButton.Click += PrvButtonClick;
		}

		internal override Control Control { get { return mButton; } }

		public string TextLine1
		{
			get { return mTextLine1; }
			set { mTextLine1 = value ?? ""; PrvUpdateText(); }
		}

		public string TextLine2
		{
			get { return mTextLine2; }
			set { mTextLine2 = value ?? ""; PrvUpdateText(); }
		}

		public string ToolTipBody
		{
			get { return mToolTipBody; }
			set { mToolTipBody = value; mToolTip.SetToolTip(mButton, value); }
		}

		public Image ImageSmall
		{
			get { return mImageSmall; }
			// The small image wins whenever both are set, whatever size the button is shown at.
			// The Krypton ribbon uses the large image for a button shown large.
			set { mImageSmall = value; mButton.Image = mImageSmall ?? mImageLarge; }
		}

		public Image ImageLarge
		{
			get { return mImageLarge; }
			set { mImageLarge = value; mButton.Image = mImageSmall ?? mImageLarge; }
		}

		public bool Enabled
		{
			get { return mEnabled; }
			set { mEnabled = value; mButton.Enabled = value; }
		}

		public bool Visible
		{
			get { return mVisible; }
			set { mVisible = value; mButton.Visible = value; }
		}

		/// <summary>
		/// KeyTip is only stored: no key tips appear when Alt is pressed, as they do in the Krypton
		/// ribbon.
		/// </summary>
		public string KeyTip { get; set; }
		public Keys ShortcutKeys { get; set; }
		public bool Marked { get; set; }

		/// <summary>Raises Click for the shortcut key, while the button is enabled and visible.</summary>
		internal bool PerformShortcut(Keys keys)
		{
			if (keys != ShortcutKeys || !mEnabled || !mVisible)
			{
				return false;
			}
			PrvButtonClick(this, EventArgs.Empty);
			return true;
		}

		/// <summary>
		/// Both lines are joined into one caption, while the Krypton ribbon draws TextLine2 as a
		/// second line. For example, Open and File give "Open File", and an empty TextLine2 leaves
		/// just "Open".
		/// </summary>
		void PrvUpdateText()
		{
			mButton.Text = mTextLine2.Length == 0 ? mTextLine1 : mTextLine1 + " " + mTextLine2;
		}

		void PrvButtonClick(object sender, EventArgs e)
		{
			EventHandler handler = Click;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				mToolTip.Dispose();
				mButton.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	public class KryptonRibbonGroupCheckBox : KryptonRibbonGroupItem
	{
		readonly CheckBox mCheckBox = new CheckBox();
		readonly ToolTip mToolTip = new ToolTip();
		string mToolTipBody;

		public event EventHandler CheckedChanged;

		public KryptonRibbonGroupCheckBox()
		{
			mCheckBox.AutoSize = true;
			mCheckBox.TabStop = false;
			mCheckBox.CheckedChanged += PrvCheckedChanged;
		}

		internal override Control Control { get { return mCheckBox; } }

		public bool Checked
		{
			get { return mCheckBox.Checked; }
			set { mCheckBox.Checked = value; }
		}

		public string TextLine1
		{
			get { return mCheckBox.Text; }
			set { mCheckBox.Text = value; }
		}

		public string ToolTipBody
		{
			get { return mToolTipBody; }
			set { mToolTipBody = value; mToolTip.SetToolTip(mCheckBox, value); }
		}

		public string KeyTip { get; set; }

		void PrvCheckedChanged(object sender, EventArgs e)
		{
			EventHandler handler = CheckedChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				mToolTip.Dispose();
				mCheckBox.Dispose();
			}
			base.Dispose(disposing);
		}
	}
	#endregion

	#region Containers
	public abstract class KryptonRibbonGroupContainer : Component
	{
		internal abstract Control Control { get; }

		/// <summary>Offers the shortcut to the items; true when one of them took it.</summary>
		internal virtual bool PerformShortcut(Keys keys)
		{
			return false;
		}
	}

	/// <summary>Items stacked in a column.</summary>
	public class KryptonRibbonGroupTriple : KryptonRibbonGroupContainer
	{
		readonly FlowLayoutPanel mPanel = new FlowLayoutPanel();
		readonly KryptonCollection<KryptonRibbonGroupItem> mItems;

		public KryptonRibbonGroupTriple()
		{
			mPanel.FlowDirection = FlowDirection.TopDown;
			mPanel.WrapContents = false;
			mPanel.AutoSize = true;
			mPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			mItems = new KryptonCollection<KryptonRibbonGroupItem>(item => mPanel.Controls.Add(item.Control));
		}

		internal override Control Control { get { return mPanel; } }
		public KryptonCollection<KryptonRibbonGroupItem> Items { get { return mItems; } }
		/// <summary>
		/// Both sizes are only stored, so items keep their natural size. Krypton shrinks a triple
		/// between these sizes as the ribbon narrows.
		/// </summary>
		public GroupItemSize MaximumSize { get; set; }
		public GroupItemSize MinimumSize { get; set; }

		internal override bool PerformShortcut(Keys keys)
		{
			foreach (KryptonRibbonGroupItem item in mItems)
			{
				KryptonRibbonGroupButton button = item as KryptonRibbonGroupButton;
				if (button != null && button.PerformShortcut(keys))
				{
					return true;
				}
			}
			return false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				mPanel.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>Items in lines; shown like a triple.</summary>
	public class KryptonRibbonGroupLines : KryptonRibbonGroupTriple
	{
	}

	public class KryptonRibbonGroupSeparator : KryptonRibbonGroupContainer
	{
		readonly Label mLine = new Label();

		public KryptonRibbonGroupSeparator()
		{
			mLine.AutoSize = false;
			mLine.BorderStyle = BorderStyle.Fixed3D;
			mLine.Size = new Size(2, 70);
		}

		internal override Control Control { get { return mLine; } }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				mLine.Dispose();
			}
			base.Dispose(disposing);
		}
	}
	#endregion

	/// <summary>A group: a captioned box holding its containers side by side.</summary>
	public class KryptonRibbonGroup : Component
	{
		readonly GroupBox mBox = new GroupBox();
		readonly FlowLayoutPanel mPanel = new FlowLayoutPanel();
		readonly KryptonCollection<KryptonRibbonGroupContainer> mItems;
		bool mVisible = true;

		public KryptonRibbonGroup()
		{
			mPanel.WrapContents = false;
			mPanel.AutoSize = true;
			mPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			mPanel.Location = new Point(3, 16);
			mBox.AutoSize = true;
			mBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			mBox.Controls.Add(mPanel);
			mItems = new KryptonCollection<KryptonRibbonGroupContainer>(item => mPanel.Controls.Add(item.Control));
		}

		internal Control Control { get { return mBox; } }
		public KryptonCollection<KryptonRibbonGroupContainer> Items { get { return mItems; } }

		public string TextLine1
		{
			get { return mBox.Text; }
			set { mBox.Text = value; }
		}

		public bool Visible
		{
			get { return mVisible; }
			set { mVisible = value; mBox.Visible = value; }
		}

		/// <summary>
		/// These three are only stored: no launcher button is drawn and the group never collapses,
		/// unlike in the Krypton ribbon.
		/// </summary>
		public bool DialogBoxLauncher { get; set; }
		public string KeyTipGroup { get; set; }
		public bool AllowCollapsed { get; set; }

		internal bool PerformShortcut(Keys keys)
		{
			if (!mVisible)
			{
				return false;
			}
			foreach (KryptonRibbonGroupContainer item in mItems)
			{
				if (item.PerformShortcut(keys))
				{
					return true;
				}
			}
			return false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				mBox.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	public class KryptonRibbonTab : Component
	{
		readonly KryptonCollection<KryptonRibbonGroup> mGroups;
		internal KryptonRibbon mRibbon;

		public KryptonRibbonTab()
		{
			mGroups = new KryptonCollection<KryptonRibbonGroup>(group => { if (mRibbon != null) mRibbon.Rebuild(); });
		}

		public KryptonCollection<KryptonRibbonGroup> Groups { get { return mGroups; } }
		/// <summary>
		/// Text is read only when Rebuild runs, so changing it after the tab is added keeps the old
		/// caption until the next rebuild. The Krypton ribbon updates the tab at once.
		/// </summary>
		public string Text { get; set; }
		public string KeyTip { get; set; }
	}

	/// <summary>The ribbon: a row of tab buttons above the groups of the selected tab.</summary>
	public class KryptonRibbon : Panel, ISupportInitialize, IMessageFilter
	{
		const int WM_KEYDOWN = 0x0100;
		const int WM_SYSKEYDOWN = 0x0104;

		readonly FlowLayoutPanel mTabStrip = new FlowLayoutPanel();
		readonly FlowLayoutPanel mGroupArea = new FlowLayoutPanel();
		readonly KryptonCollection<KryptonRibbonTab> mRibbonTabs;
		readonly RibbonAppButton mRibbonAppButton = new RibbonAppButton();
		KryptonRibbonTab mSelectedTab;
		bool mFilterAdded;

		public KryptonRibbon()
		{
			Dock = DockStyle.Top;
			Height = 114;
			mTabStrip.Dock = DockStyle.Top;
			mTabStrip.Height = 24;
			mGroupArea.Dock = DockStyle.Fill;
			mGroupArea.WrapContents = false;
			Controls.Add(mGroupArea);
			Controls.Add(mTabStrip);
			mRibbonTabs = new KryptonCollection<KryptonRibbonTab>(PrvAddTab);
		}

		public KryptonCollection<KryptonRibbonTab> RibbonTabs { get { return mRibbonTabs; } }
		public RibbonAppButton RibbonAppButton { get { return mRibbonAppButton; } }
		/// <summary>
		/// Only stored: no minimize button appears. RibbonAppButton's AppButtonVisible is likewise
		/// never read, so no application button is shown in either case.
		/// </summary>
		public bool ShowMinimizeButton { get; set; }

		public KryptonRibbonTab SelectedTab
		{
			get { return mSelectedTab; }
			set { mSelectedTab = value; Rebuild(); }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			Rebuild();
		}

		void PrvAddTab(KryptonRibbonTab tab)
		{
			tab.mRibbon = this;
			if (mSelectedTab == null)
			{
				mSelectedTab = tab;
			}
			Rebuild();
		}

		internal void Rebuild()
		{
			mTabStrip.Controls.Clear();
			foreach (KryptonRibbonTab tab in mRibbonTabs)
			{
				KryptonRibbonTab target = tab;
				Button tabButton = new Button();
				tabButton.AutoSize = true;
				tabButton.FlatStyle = FlatStyle.Flat;
				tabButton.TabStop = false;
				tabButton.Text = tab.Text;
				tabButton.Font = new Font(tabButton.Font, tab == mSelectedTab ? FontStyle.Bold : FontStyle.Regular);
				tabButton.Click += (sender, e) => SelectedTab = target;
				mTabStrip.Controls.Add(tabButton);
			}
			mGroupArea.Controls.Clear();
			if (mSelectedTab != null)
			{
				foreach (KryptonRibbonGroup group in mSelectedTab.Groups)
				{
					mGroupArea.Controls.Add(group.Control);
				}
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (!mFilterAdded)
			{
				Application.AddMessageFilter(this);
				mFilterAdded = true;
			}
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			if (mFilterAdded)
			{
				Application.RemoveMessageFilter(this);
				mFilterAdded = false;
			}
			base.OnHandleDestroyed(e);
		}

		/// <summary>Serves the shortcut keys of the selected tab's buttons while the form is active.</summary>
		public bool PreFilterMessage(ref Message m)
		{
			if ((m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN) || mSelectedTab == null)
			{
				return false;
			}
			Form form = FindForm();
			if (form == null || Form.ActiveForm != form || !Enabled)
			{
				return false;
			}
			Keys keys = ((Keys)(int)(long)m.WParam & Keys.KeyCode) | Control.ModifierKeys;
			foreach (KryptonRibbonGroup group in mSelectedTab.Groups)
			{
				if (group.PerformShortcut(keys))
				{
					return true;
				}
			}
			return false;
		}
	}
}
