/*
 * Stand-in for the Krypton toolkit: its controls as plain Windows Forms controls. Values is kept
 * in step with the text and image the control shows; StateCommon holds style values only.
 */
namespace ComponentFactory.Krypton.Toolkit
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	#region Values
	/// <summary>Text and image of a control, read from and written to the control itself.</summary>
	public class ContentValues
	{
		readonly Control mOwner;
		readonly Func<Image> mGetImage;
		readonly Action<Image> mSetImage;

		public ContentValues(Control owner, Func<Image> getImage, Action<Image> setImage)
		{
			mOwner = owner;
			mGetImage = getImage;
			mSetImage = setImage;
		}

		public string Text
		{
			get { return mOwner.Text; }
			set { mOwner.Text = value; }
		}

		public Image Image
		{
			get { return mGetImage(); }
			set { mSetImage(value); }
		}
	}

	/// <summary>Heading of a group box, shown as its caption.</summary>
	public class GroupBoxValues
	{
		readonly Control mOwner;

		public GroupBoxValues(Control owner)
		{
			mOwner = owner;
		}

		public string Heading
		{
			get { return mOwner.Text; }
			set { mOwner.Text = value; }
		}
	}

	/// <summary>Heading, description and image of a header.</summary>
	public class HeaderValues
	{
		readonly KryptonHeader mOwner;
		string mHeading = "";
		string mDescription = "";

		public HeaderValues(KryptonHeader owner)
		{
			mOwner = owner;
		}

		public string Heading
		{
			get { return mHeading; }
			set { mHeading = value ?? ""; PrvUpdate(); }
		}

		public string Description
		{
			get { return mDescription; }
			set { mDescription = value ?? ""; PrvUpdate(); }
		}

		public Image Image
		{
			get { return mOwner.Image; }
			set { mOwner.Image = value; }
		}

		void PrvUpdate()
		{
			// Krypton draws the heading and description as separate texts. This stub joins them
			// into one label text, with the description on its own line.
			mOwner.Text = mDescription.Length == 0 ? mHeading : mHeading + Environment.NewLine + mDescription;
		}
	}
	#endregion

	/// <summary>
	/// Krypton's form paints its own palette-styled border and caption. This stub is a plain Form
	/// with the system frame.
	/// </summary>
	public class KryptonForm : Form
	{
	}

	public class KryptonPanel : Panel, ISupportInitialize
	{
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class KryptonButton : Button, IButtonControl
	{
		readonly ContentValues mValues;
		/// <summary>
		/// Krypton's button paints itself from these values. Here StateCommon is only stored, and
		/// the control draws as a standard Button.
		/// </summary>
		readonly PaletteTriple mStateCommon = new PaletteTriple();
		bool mCanFocus = true;

		public KryptonButton()
		{
			mValues = new ContentValues(this, () => Image, v => Image = v);
		}

		public ContentValues Values { get { return mValues; } }
		public PaletteTriple StateCommon { get { return mStateCommon; } }

		public new bool CanFocus
		{
			get { return mCanFocus; }
			set { mCanFocus = value; SetStyle(ControlStyles.Selectable, value); }
		}

		/// <summary>
		/// A button that takes no focus still clicks by code, as the form's AcceptButton too.
		/// </summary>
		public new void PerformClick()
		{
			if (Enabled && Visible)
			{
				OnClick(EventArgs.Empty);
			}
		}
	}

	/// <summary>A button that opens its context menu below itself when clicked.</summary>
	public class KryptonDropButton : Button
	{
		readonly ContentValues mValues;

		public KryptonDropButton()
		{
			mValues = new ContentValues(this, () => Image, v => Image = v);
			ImageAlign = ContentAlignment.MiddleLeft;
			TextImageRelation = TextImageRelation.ImageBeforeText;
		}

		public ContentValues Values { get { return mValues; } }
		public ButtonStyle ButtonStyle { get; set; }
		/// <summary>
		/// Splitter and ButtonStyle are only stored, so any click raises Click and then opens the
		/// menu. In Krypton, with Splitter set, the menu opens only from the drop-down arrow.
		/// </summary>
		public bool Splitter { get; set; }
		public KryptonContextMenu KryptonContextMenu { get; set; }

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (KryptonContextMenu != null)
			{
				KryptonContextMenu.Show(this, PointToScreen(new Point(0, Height)));
			}
		}
	}

	/// <summary>A check box drawn as a button: a click toggles Checked before Click is raised.</summary>
	public class KryptonCheckButton : CheckBox
	{
		readonly ContentValues mValues;
		bool mCanFocus = true;

		public KryptonCheckButton()
		{
			mValues = new ContentValues(this, () => Image, v => Image = v);
			Appearance = Appearance.Button;
			TextAlign = ContentAlignment.MiddleCenter;
		}

		public ContentValues Values { get { return mValues; } }

		public new bool CanFocus
		{
			get { return mCanFocus; }
			set { mCanFocus = value; SetStyle(ControlStyles.Selectable, value); }
		}
	}

	public class KryptonCheckBox : CheckBox
	{
		readonly ContentValues mValues;

		public KryptonCheckBox()
		{
			mValues = new ContentValues(this, () => Image, v => Image = v);
		}

		public ContentValues Values { get { return mValues; } }
		public LabelStyle LabelStyle { get; set; }
	}

	public class KryptonLabel : Label
	{
		readonly ContentValues mValues;
		readonly PaletteContent mStateCommon = new PaletteContent();

		public KryptonLabel()
		{
			mValues = new ContentValues(this, () => Image, v => Image = v);
			ImageAlign = ContentAlignment.MiddleLeft;
		}

		public ContentValues Values { get { return mValues; } }
		public PaletteContent StateCommon { get { return mStateCommon; } }
		/// <summary>
		/// LabelStyle, here and on KryptonCheckBox and KryptonWrapLabel, is only stored. Krypton
		/// takes the text's font and colours from it.
		/// </summary>
		public LabelStyle LabelStyle { get; set; }
	}

	public class KryptonWrapLabel : Label
	{
		public LabelStyle LabelStyle { get; set; }
	}

	/// <summary>A header: its heading and description are shown as the label text.</summary>
	public class KryptonHeader : Label
	{
		readonly HeaderValues mValues;
		readonly PaletteTriple mStateCommon = new PaletteTriple();

		public KryptonHeader()
		{
			mValues = new HeaderValues(this);
			ImageAlign = ContentAlignment.MiddleLeft;
		}

		public HeaderValues Values { get { return mValues; } }
		public PaletteTriple StateCommon { get { return mStateCommon; } }
	}

	/// <summary>A text box; its button specs are buttons inside it.</summary>
	public class KryptonTextBox : TextBox
	{
		readonly KryptonCollection<ButtonSpecAny> mButtonSpecs;
		readonly PaletteTriple mStateCommon = new PaletteTriple();

		public KryptonTextBox()
		{
			mButtonSpecs = new KryptonCollection<ButtonSpecAny>(PrvAddButtonSpec);
		}

		public KryptonCollection<ButtonSpecAny> ButtonSpecs { get { return mButtonSpecs; } }
		public PaletteTriple StateCommon { get { return mStateCommon; } }
		public bool AlwaysActive { get; set; }
		public bool AllowButtonSpecToolTips { get; set; }
		public InputControlStyle InputControlStyle { get; set; }

		void PrvAddButtonSpec(ButtonSpecAny spec)
		{
			Controls.Add(spec.Button);
		}
	}

	/// <summary>A button inside a KryptonTextBox.</summary>
	public class ButtonSpecAny : Component
	{
		/// <summary>
		/// Krypton draws a button spec within the control itself. This stub instead adds a real
		/// flat Button, docked into the text box.
		/// </summary>
		readonly Button mButton = new Button();
		readonly ToolTip mToolTip = new ToolTip();
		bool mVisible = true;
		PaletteButtonSpecStyle mType;
		PaletteRelativeEdgeAlign mEdge;
		ButtonEnabled mEnabled = ButtonEnabled.True;
		string mToolTipTitle;

		public event EventHandler Click;

		public ButtonSpecAny()
		{
			mButton.Width = 18;
			mButton.Dock = DockStyle.Right;
			mButton.FlatStyle = FlatStyle.Flat;
			mButton.FlatAppearance.BorderSize = 0;
			mButton.Cursor = Cursors.Default;
			mButton.TabStop = false;
			mButton.Click += PrvButtonClick;
		}

		internal Button Button { get { return mButton; } }

		public bool Visible
		{
			get { return mVisible; }
			set { mVisible = value; mButton.Visible = value; }
		}

		public ButtonEnabled Enabled
		{
			get { return mEnabled; }
			set { mEnabled = value; mButton.Enabled = value != ButtonEnabled.False; }
		}

		public Image Image
		{
			get { return mButton.Image; }
			set { mButton.Image = value; PrvUpdateText(); }
		}

		public PaletteButtonSpecStyle Type
		{
			get { return mType; }
			set { mType = value; PrvUpdateText(); }
		}

		public PaletteRelativeEdgeAlign Edge
		{
			get { return mEdge; }
			set { mEdge = value; mButton.Dock = value == PaletteRelativeEdgeAlign.Near ? DockStyle.Left : DockStyle.Right; }
		}

		public string ToolTipTitle
		{
			get { return mToolTipTitle; }
			// This tooltip shows whether or not the text box's AllowButtonSpecToolTips is set,
			// while Krypton shows button spec tooltips only when it is.
			set { mToolTipTitle = value; mToolTip.SetToolTip(mButton, value); }
		}

		public string UniqueName { get; set; }

		void PrvUpdateText()
		{
			if (mButton.Image != null)
			{
				mButton.Text = "";
			}
			else if (mType == PaletteButtonSpecStyle.Close)
			{
				mButton.Text = "x";
			}
			else if (mType == PaletteButtonSpecStyle.PendantRestore)
			{
				mButton.Text = "*";
			}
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

	public class KryptonComboBox : ComboBox, ISupportInitialize
	{
		public bool AlwaysActive { get; set; }
		public InputControlStyle InputControlStyle { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>A group box whose Panel fills it and holds the content.</summary>
	public class KryptonGroupBox : GroupBox, ISupportInitialize
	{
		readonly KryptonPanel mPanel = new KryptonPanel();
		readonly GroupBoxValues mValues;

		public KryptonGroupBox()
		{
			mValues = new GroupBoxValues(this);
			mPanel.Dock = DockStyle.Fill;
			Controls.Add(mPanel);
		}

		public KryptonPanel Panel { get { return mPanel; } }
		public GroupBoxValues Values { get { return mValues; } }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>A split container whose Panel1 and Panel2 fill the two halves and hold the content.</summary>
	public class KryptonSplitContainer : SplitContainer, ISupportInitialize
	{
		readonly KryptonPanel mPanel1 = new KryptonPanel();
		readonly KryptonPanel mPanel2 = new KryptonPanel();

		public KryptonSplitContainer()
		{
			mPanel1.Dock = DockStyle.Fill;
			mPanel2.Dock = DockStyle.Fill;
			base.Panel1.Controls.Add(mPanel1);
			base.Panel2.Controls.Add(mPanel2);
		}

		public new KryptonPanel Panel1 { get { return mPanel1; } }
		public new KryptonPanel Panel2 { get { return mPanel2; } }

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}
}
