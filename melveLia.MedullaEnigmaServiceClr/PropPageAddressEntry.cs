/*
 * Keeps an address-book entry and four edit boxes (company, last name, first name, e-mail) in
 * step, plus a read-only hash box. BeginInit/EndInit bracket setup: EndInit loads the entry into
 * the boxes, hooks their TextChanged events and subscribes to the global Idle event. Typing only
 * sets a flag. The next Idle pass cleans the box texts, writes them into the entry and raises
 * EntryChanged. DisableNotifyCount keeps text that the code sets itself, or that is set during
 * that write-back, from counting as a user edit.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;

using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaEnigmaServiceClr
{
	/// <summary>
	/// Property page whose edits reach the entry only through the idle write-back or an explicit
	/// Apply call.
	/// </summary>
	public class PropPageAddressEntry : System.Windows.Forms.UserControl, System.ComponentModel.ISupportInitialize, IPropertryPage
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			PrvDispose();

			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.MainPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.lastNameLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.lastNameTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.firstNameLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.firstNameTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.emailLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.emailTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.emailStat = new System.Windows.Forms.Label();
			this.companyLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.companyTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.hashLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.hashTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.extraInfoTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			((System.ComponentModel.ISupportInitialize)(this.MainPanel)).BeginInit();
			this.MainPanel.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// MainPanel
			// 
			this.MainPanel.AutoSize = true;
			this.MainPanel.Controls.Add(this.tableLayoutPanel);
			this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MainPanel.Location = new System.Drawing.Point(0, 0);
			this.MainPanel.Name = "MainPanel";
			this.MainPanel.Size = new System.Drawing.Size(417, 202);
			this.MainPanel.TabIndex = 0;
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.AutoSize = true;
			this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel.ColumnCount = 3;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));

			this.tableLayoutPanel.Controls.Add(this.companyLabel, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.companyTextBox, 2, 0);

			this.tableLayoutPanel.Controls.Add(this.lastNameLabel, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.lastNameTextBox, 2, 1);
	
			this.tableLayoutPanel.Controls.Add(this.firstNameLabel, 0, 2);
			this.tableLayoutPanel.Controls.Add(this.firstNameTextBox, 2, 2);
		
			this.tableLayoutPanel.Controls.Add(this.emailLabel, 0, 3);
			this.tableLayoutPanel.Controls.Add(this.emailTextBox, 2, 3);
			this.tableLayoutPanel.Controls.Add(this.emailStat, 1, 3);

			this.tableLayoutPanel.Controls.Add(this.hashLabel, 0, 4);
			this.tableLayoutPanel.Controls.Add(this.hashTextBox, 2, 4);

			this.tableLayoutPanel.Controls.Add(this.extraInfoTextBox, 2, 5);

			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(3);
			this.tableLayoutPanel.RowCount = 6;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.Size = new System.Drawing.Size(417, 202);
			this.tableLayoutPanel.TabIndex = 0;

			// 
			// lastNameLabel
			// 
			this.lastNameLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.lastNameLabel.Location = new System.Drawing.Point(6, 33);
			this.lastNameLabel.Name = "lastNameLabel";
			this.lastNameLabel.Size = new System.Drawing.Size(77, 21);
			this.lastNameLabel.TabIndex = 0;
			this.lastNameLabel.Values.Text = "Last Name:";
			// 
			// lastNameTextBox
			// 
			this.lastNameTextBox.AlwaysActive = false;
			this.lastNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lastNameTextBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
			this.lastNameTextBox.Location = new System.Drawing.Point(110, 33);
			this.lastNameTextBox.Name = "lastNameTextBox";
			this.lastNameTextBox.Size = new System.Drawing.Size(301, 20);
			this.lastNameTextBox.TabIndex = 1;
			// 
			// firstNameLabel
			// 
			this.firstNameLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.firstNameLabel.Location = new System.Drawing.Point(6, 60);
			this.firstNameLabel.Name = "firstNameLabel";
			this.firstNameLabel.Size = new System.Drawing.Size(78, 21);
			this.firstNameLabel.TabIndex = 2;
			this.firstNameLabel.Values.Text = "First Name:";
			// 
			// firstNameTextBox
			// 
			this.firstNameTextBox.AlwaysActive = false;
			this.firstNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.firstNameTextBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
			this.firstNameTextBox.Location = new System.Drawing.Point(110, 60);
			this.firstNameTextBox.Name = "firstNameTextBox";
			this.firstNameTextBox.Size = new System.Drawing.Size(301, 20);
			this.firstNameTextBox.TabIndex = 2;
			// 
			// emailLabel
			// 
			this.emailLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.emailLabel.Location = new System.Drawing.Point(6, 87);
			this.emailLabel.Name = "emailLabel";
			this.emailLabel.Size = new System.Drawing.Size(50, 21);
			this.emailLabel.TabIndex = 4;
			this.emailLabel.Values.Text = "Email:";
			// 
			// emailTextBox
			// 
			this.emailTextBox.AlwaysActive = false;
			this.emailTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.emailTextBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
			this.emailTextBox.Location = new System.Drawing.Point(110, 87);
			this.emailTextBox.Name = "emailTextBox";
			this.emailTextBox.Size = new System.Drawing.Size(301, 20);
			this.emailTextBox.TabIndex = 3;
			// 
			// emailStat
			// 
			this.emailStat.AutoSize = true;
			this.emailStat.Dock = System.Windows.Forms.DockStyle.Fill;
			this.emailStat.Image = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.Warning16;
			this.emailStat.Location = new System.Drawing.Point(90, 84);
			this.emailStat.Name = "emailStat";
			this.emailStat.Size = new System.Drawing.Size(14, 27);
			this.emailStat.TabIndex = 11;
			// 
			// companyLabel
			// 
			this.companyLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.companyLabel.Location = new System.Drawing.Point(6, 6);
			this.companyLabel.Name = "companyLabel";
			this.companyLabel.Size = new System.Drawing.Size(72, 21);
			this.companyLabel.TabIndex = 6;
			this.companyLabel.Values.Text = "Company:";
			// 
			// companyTextBox
			// 
			this.companyTextBox.AlwaysActive = false;
			this.companyTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.companyTextBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
			this.companyTextBox.Location = new System.Drawing.Point(110, 6);
			this.companyTextBox.Name = "companyTextBox";
			this.companyTextBox.Size = new System.Drawing.Size(301, 20);
			this.companyTextBox.TabIndex = 0;
			// 
			// hashLabel
			// 
			this.hashLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.hashLabel.Location = new System.Drawing.Point(6, 114);
			this.hashLabel.Name = "hashLabel";
			this.hashLabel.Size = new System.Drawing.Size(49, 21);
			this.hashLabel.TabIndex = 9;
			this.hashLabel.Values.Text = "Hash:";
			// 
			// hashTextBox
			// 
			this.hashTextBox.AlwaysActive = false;
			this.hashTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.hashTextBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
			this.hashTextBox.Location = new System.Drawing.Point(110, 114);
			this.hashTextBox.Name = "hashTextBox";
			this.hashTextBox.ReadOnly = true;
			this.hashTextBox.Size = new System.Drawing.Size(301, 20);
			this.hashTextBox.TabIndex = 4;
			// 
			// extraInfoTextBox
			// 
			this.extraInfoTextBox.AlwaysActive = false;
			this.extraInfoTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.extraInfoTextBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
			this.extraInfoTextBox.Location = new System.Drawing.Point(110, 141);
			this.extraInfoTextBox.MinimumSize = new System.Drawing.Size(0, 40);
			this.extraInfoTextBox.Multiline = true;
			this.extraInfoTextBox.Name = "extraInfoTextBox";
			this.extraInfoTextBox.Size = new System.Drawing.Size(301, 60);
			this.extraInfoTextBox.TabIndex = 5;
			this.extraInfoTextBox.Visible = false;

			// 
			// PropPageAddressEntry
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.MainPanel);
			this.Name = "PropPageAddressEntry";
			this.Size = new System.Drawing.Size(417, 202);
			((System.ComponentModel.ISupportInitialize)(this.MainPanel)).EndInit();
			this.MainPanel.ResumeLayout(false);
			this.MainPanel.PerformLayout();
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// True outside a BeginInit/EndInit pair. While it is false, assigning Entry does not touch
		/// the boxes, and text changes and Idle passes are ignored.
		/// </summary>
		private Boolean	Initialized = true;
		/// <summary>
		/// Counts nested sections where text changes are made by this code. Any value above zero
		/// suppresses both the change flag and the idle write-back.
		/// </summary>
		private int		DisableNotifyCount = 0;
		/// <summary>
		/// Set by a user edit and cleared by the next Idle pass that applies it. Many keystrokes
		/// between idle passes produce one Apply and one EntryChanged.
		/// </summary>
		private Boolean RaisChangedNotify = false;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel MainPanel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lastNameLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox lastNameTextBox;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel firstNameLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox firstNameTextBox;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel emailLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox emailTextBox;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel companyLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox companyTextBox;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox extraInfoTextBox;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel hashLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox hashTextBox;
		private System.Windows.Forms.Label emailStat; 

		/// <summary>
		/// The four editable boxes that share change tracking and enabled/read-only state; the hash
		/// and extra-info boxes are deliberately absent.
		/// </summary>
		private KryptonTextBox[] TextBoxes;

		public PropPageAddressEntry()
		{
			InitializeComponent();
			this.TextBoxes = new KryptonTextBox[]{ this.lastNameTextBox, this.firstNameTextBox, this.emailTextBox, this.companyTextBox };
		}

		/// <summary>
		/// The Idle event is reached through its type name, so dropping the handler here stops a
		/// disposed page from still being called at idle.
		/// </summary>
		private void PrvDispose()
		{
			MedullaSingletonComponentClr.Idle -= Medulla_Idle;
			this.Entry = null;
			this.m_EntryChangedEventHandler = null;
		}

		public void BeginInit()
		{
			Initialized = false;
		}

		/// <summary>
		/// The order matters: the boxes are filled before TextChanged is hooked, so loading the
		/// entry never looks like a user edit.
		/// </summary>
		public void EndInit()
		{
			Initialized = true;
			if(!DesignMode)
			{
				SetupLocalizeText();

				SetupControls();
				UpdateControlState();

				foreach(KryptonTextBox textbox in this.TextBoxes)
				{
					textbox.TextChanged += TextBox_TextChanged;
				}

				MedullaSingletonComponentClr.Idle += Medulla_Idle;
			}
		}

		/// <summary>
		/// Backing delegate; the synchronized accessors lock this instance while the list is
		/// combined or removed.
		/// </summary>
		private EventHandler m_EntryChangedEventHandler;
		public event EventHandler EntryChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.m_EntryChangedEventHandler = (EventHandler)System.Delegate.Combine(this.m_EntryChangedEventHandler, value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.m_EntryChangedEventHandler = (EventHandler)System.Delegate.Remove(this.m_EntryChangedEventHandler, value);
			}
		}

		public void OnEntryChanged(EventArgs e)
		{
			if(this.m_EntryChangedEventHandler != null)
			{
				this.m_EntryChangedEventHandler(this, e);
			}
		}

		/// <summary>
		/// Assigning a new entry reloads all boxes at once, unless initialization is still in
		/// progress.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AddressBookEntryClr Entry { get { return this.mEntry; } set { this.mEntry = value; if(Initialized) SetupControls(); } }
		/// <summary>
		/// Both setters reapply ReadOnly and Enabled to every editable box straight away.
		/// </summary>
		[DefaultValue(false)] public Boolean FieldsEnabled { get { return this.mFieldsEnabled; } set { this.mFieldsEnabled = value; UpdateEnabledState(); } }
		[DefaultValue(false)] public Boolean FieldsReadOnly { get { return this.mFieldsReadOnly; } set { this.mFieldsReadOnly = value; UpdateEnabledState(); } }
		[DefaultValue(true)] public Boolean HashVisible { get { return this.hashTextBox.Visible; } set { this.hashTextBox.Visible = value; this.hashLabel.Visible = value; } }
		[DefaultValue(false)] public Boolean ExtraInfoVisible { get { return this.extraInfoTextBox.Visible; } set { this.extraInfoTextBox.Visible = value; } }
		[DefaultValue(false)] public Boolean ExtraInfoReadOnly { get { return this.extraInfoTextBox.ReadOnly; } set { this.extraInfoTextBox.ReadOnly = value; } }
		[DefaultValue("")] public String ExtraInfoText { get { return this.extraInfoTextBox.Text; } set { this.extraInfoTextBox.Text = value; } }

		/// <summary>
		/// Yields the cleaned address, or an empty string when the cleaned text fails IsEmail.
		/// Applying therefore stores an empty e-mail rather than an invalid one.
		/// </summary>
		String Email { get { String email = TrimEmail(this.emailTextBox.Text); return IsEmail(email)? email : ""; } }
		/// <summary>
		/// The outer Trim only cuts the ends; TrimName then removes quotes, '=', backslash, '@' and
		/// control characters anywhere in the text.
		/// </summary>
		String LastName { get { return TrimName(this.lastNameTextBox.Text.Trim()); } }
		String FirstName { get { return TrimName(this.firstNameTextBox.Text.Trim()); } }
		String Company { get { return TrimName(this.companyTextBox.Text.Trim()); } }


		public void Focus()
		{
			lastNameTextBox.Focus();
		}

		/// <summary>
		/// Increments the counter around the assignments so the TextChanged events they fire do not
		/// set the change flag. A null entry clears every box.
		/// </summary>
		void SetupControls()
		{
			try
			{
				DisableNotifyCount++;

				this.lastNameTextBox.Text = (this.Entry == null) ? "" : this.Entry.LastName;
				this.firstNameTextBox.Text = (this.Entry == null) ? "" : this.Entry.FirstName;
				this.emailTextBox.Text = (this.Entry == null) ? "" : this.Entry.Email;
				this.companyTextBox.Text = (this.Entry == null) ? "" : this.Entry.Company;
				this.hashTextBox.Text = (this.Entry == null) ? "" : this.Entry.Hash;

				UpdateEnabledState();
			}
			finally
			{
				DisableNotifyCount--;
			}
		}

		void UpdateEnabledState()
		{
			foreach(KryptonTextBox textbox in this.TextBoxes)
			{
				textbox.ReadOnly = this.FieldsReadOnly;
				textbox.Enabled = this.FieldsEnabled && (this.Entry != null);
			}
			// The hash box follows the company box's enabled state, so it is disabled whenever the
			// editable boxes are.
			this.hashTextBox.Enabled = this.companyTextBox.Enabled;
		}

		void UpdateControlState()
		{
			// The warning icon next to the e-mail box shows when an entry is loaded but the
			// cleaned address is empty or invalid.
			this.emailStat.Visible = (this.Entry != null) && String.IsNullOrEmpty(this.Email);
		}

		void SetupLocalizeText()
		{
			lastNameLabel.Values.Text = Localize.Title_LastName_7544E2907C3847CBA05D820AD7D910CF + ":";
			firstNameLabel.Values.Text = Localize.Title_FirstName_EC7D8522E1A144BBAD69ED45EA985995 + ":";
			emailLabel.Values.Text = Localize.Title_EmailAddr_824073FAC3774B72B54763373133FAB3 + ":";
			companyLabel.Values.Text = Localize.Title_Company_844374A1A0D54078AB8DD8D5870D46E2 + ":";
		}

		static Boolean IsEmail(String inputEmail)
		{
			Regex check = new Regex(@"^[A-Z0-9._%+-]+@[A-Z0-9.-]+\.[A-Z]{2,4}$", RegexOptions.IgnoreCase); 
			return check.IsMatch(inputEmail);
		}

		static String TrimInner(String txt)
		{
			StringBuilder newtxt = new StringBuilder();
			foreach(Char ch in txt)
			{
				switch(ch)
				{
				case '\t': continue;
				case ' ': continue;
				}
				if(!Char.IsControl(ch)) newtxt.Append(ch); 
			}
			return newtxt.ToString();
		}

		static String TrimName(String txt)
		{
			StringBuilder newtxt = new StringBuilder();
			foreach(Char ch in txt)
			{
				switch(ch)
				{
				case '"': continue;
				case '=': continue;

				case '\\': continue;
				case '@': continue;
				
				}
				if(!Char.IsControl(ch)) newtxt.Append(ch); 
			}
			return newtxt.ToString();
		}

		/// <summary>
		/// First cuts out the part between one bracket pair, then strips whitespace, quotes, '/',
		/// ':', backslash and control characters.
		/// </summary>
		static String TrimEmail(String txt)
		{
			StringBuilder newtxt = new StringBuilder();

			Boolean validStr = true;
			int start = -1;
			int end = -1;
			for(int i=0;i<txt.Length;i++)
			{
				switch(txt[i])
				{
				case '=': continue;
				case '\\': continue;
				
				// A second opening bracket, '[' or '<', marks the text as invalid for extraction,
				// but its position still replaces the first one.
				case '[': case '<': 
					if(start >= 0) 
					{
						validStr = false;
					}
					start = i;
					continue; 

				case ']': case '>': 
					if(end >= 0) 
					{
						validStr = false;
					}
					end = i;
					continue; 

				}
			}
			if(validStr && start >= 0 && (end-start) > 2)
			{
				txt = txt.Substring(start+1, (end-start) - 1);
			}

			foreach(Char ch in txt)
			{
				switch(ch)
				{
				case '\t': continue;
				case ' ': continue;
				case '"': continue;
				case '/': case ':': case '\\': continue;
				}
				if(!Char.IsControl(ch)) newtxt.Append(ch); 
			}

			return newtxt.ToString();
		}

		#region IPropertryPage Members

		public bool Modified
		{
			get { return false; }
		}

		public bool UndoAble
		{
			get { return false; }
		}

		public void Setup()
		{
			this.SetupControls();
		}

		/// <summary>
		/// Copies the cleaned box values into the entry. It does nothing without an entry and does
		/// not touch the hash.
		/// </summary>
		public void Apply()
		{
			if(this.Entry != null)
			{
				this.Entry.LastName = LastName;
				this.Entry.FirstName = FirstName;
				this.Entry.Email = this.Email;
				this.Entry.Company = this.Company;
			}
		}

		public void Undo()
		{ }

		#endregion

		/// <summary>
		/// Refreshes the e-mail warning on every idle pass, and flushes pending edits only when
		/// nothing is being loaded.
		/// </summary>
		void Medulla_Idle(object sender, EventArgs e)
		{
			if(Initialized && DisableNotifyCount == 0)
			{
				UpdateControlState();
				if(RaisChangedNotify)
				{
					// Cleared before Apply, so an edit that throws is logged once and is not
					// retried on later idle passes.
					RaisChangedNotify = false;
					try
					{
						// Raised here so that an EntryChanged handler which reassigns Entry and
						// reloads the boxes does not queue a new write-back.
						DisableNotifyCount++;
						Apply();
						OnEntryChanged(EventArgs.Empty);
					}
					catch(Exception err)
					{
						Medulla.DebugException(err);
					}
					finally
					{
						DisableNotifyCount--;
					}
				}
			}
		}

		/// <summary>
		/// Records only that something changed; the write-back waits for the next Idle pass.
		/// </summary>
		private void TextBox_TextChanged(object sender, EventArgs e)
		{
			if(Initialized && DisableNotifyCount == 0)
			{
				RaisChangedNotify = true;
			}
		}

		private AddressBookEntryClr mEntry;
		private bool mFieldsEnabled;
		private bool mFieldsReadOnly;
	}
}
