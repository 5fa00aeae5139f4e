/*
 * Stand-in for the Krypton toolkit: style enums and palette state holders. The values are kept
 * as set; appearance is not reproduced. Every step of a chain is created with its owner.
 */
namespace ComponentFactory.Krypton.Toolkit
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	#region Enums
	/// <summary>
	/// Krypton's own enum also has None, Inherit and named combinations such as TopBottom. Only
	/// these members are given here.
	/// </summary>
	[Flags]
	public enum PaletteDrawBorders { Top = 1, Bottom = 2, Left = 4, Right = 8, All = 15 }
	public enum PaletteColorStyle { RoundedInside, Linear90TopToBottom }
	/// <summary>
	/// Krypton's InheritBool also has Inherit and False. With True as the only member here, every
	/// InheritBool, including a default one, is True.
	/// </summary>
	public enum InheritBool { True }
	/// <summary>
	/// Krypton offers many more built-in palette modes than the one given here.
	/// </summary>
	public enum PaletteMode { Office2010DarkGray }
	public enum PaletteModeManager { Custom }
	public enum PaletteRelativeAlign { Near, Center, Far }
	public enum PaletteRelativeEdgeAlign { Far, Near }
	public enum PaletteBackStyle { PanelClient, PanelAlternate }
	public enum PaletteBorderStyle { ControlClient, ControlGroupBox }
	public enum PaletteButtonSpecStyle { Generic, Close, PendantRestore }
	public enum LabelStyle { NormalPanel, BoldPanel, ItalicControl }
	public enum InputControlStyle { Standalone, Ribbon }
	public enum ButtonStyle { ToolBarButton }
	/// <summary>
	/// Krypton's ButtonEnabled also has Container. Here True is the zero value, so a new or default
	/// ButtonEnabled means enabled.
	/// </summary>
	public enum ButtonEnabled { True, False }
	#endregion

	#region State holders
	public class PaletteBack
	{
		public Color Color1 { get; set; }
		public Color Color2 { get; set; }
		public PaletteColorStyle ColorStyle { get; set; }
	}

	public class PaletteBorder
	{
		public Color Color1 { get; set; }
		public PaletteDrawBorders DrawBorders { get; set; }
		public int Width { get; set; }
		public InheritBool Draw { get; set; }
	}

	public class PaletteText
	{
		public Color Color1 { get; set; }
		public Font Font { get; set; }
		public PaletteRelativeAlign TextH { get; set; }
		public PaletteRelativeAlign TextV { get; set; }
		public PaletteRelativeAlign MultiLineH { get; set; }
	}

	public class PaletteContent
	{
		readonly PaletteText mShortText = new PaletteText();
		readonly PaletteText mLongText = new PaletteText();

		public Color Color1 { get; set; }
		public Font Font { get; set; }
		public Padding Padding { get; set; }
		public PaletteText ShortText { get { return mShortText; } }
		public PaletteText LongText { get { return mLongText; } }
	}

	/// <summary>Back, border and content of one state.</summary>
	public class PaletteTriple
	{
		/// <summary>
		/// As with every holder in this file, the values set here are only kept. No control reads
		/// them, so unlike in Krypton they change nothing on screen.
		/// </summary>
		readonly PaletteBack mBack = new PaletteBack();
		readonly PaletteBorder mBorder = new PaletteBorder();
		readonly PaletteContent mContent = new PaletteContent();

		public PaletteBack Back { get { return mBack; } }
		public PaletteBorder Border { get { return mBorder; } }
		public PaletteContent Content { get { return mContent; } }
		public Padding ButtonPadding { get; set; }
	}

	/// <summary>The states of one style.</summary>
	public class PaletteStyleStates
	{
		readonly PaletteTriple mStateCommon = new PaletteTriple();
		readonly PaletteTriple mStateDisabled = new PaletteTriple();
		readonly PaletteTriple mStateNormal = new PaletteTriple();
		readonly PaletteTriple mStateSelected = new PaletteTriple();

		public PaletteTriple StateCommon { get { return mStateCommon; } }
		public PaletteTriple StateDisabled { get { return mStateDisabled; } }
		public PaletteTriple StateNormal { get { return mStateNormal; } }
		public PaletteTriple StateSelected { get { return mStateSelected; } }
	}

	public class PaletteContextMenuState
	{
		readonly PaletteTriple mControlInner = new PaletteTriple();
		readonly PaletteTriple mControlOuter = new PaletteTriple();
		readonly PaletteTriple mHeading = new PaletteTriple();
		readonly PaletteTriple mItemImageColumn = new PaletteTriple();
		readonly PaletteTriple mItemSplit = new PaletteTriple();
		readonly PaletteTriple mItemHighlight = new PaletteTriple();
		readonly PaletteTriple mSeparator = new PaletteTriple();
		readonly PaletteContent mItemTextStandard = new PaletteContent();
		readonly PaletteContent mItemTextAlternate = new PaletteContent();
		readonly PaletteContent mItemShortcutText = new PaletteContent();

		public PaletteTriple ControlInner { get { return mControlInner; } }
		public PaletteTriple ControlOuter { get { return mControlOuter; } }
		public PaletteTriple Heading { get { return mHeading; } }
		public PaletteTriple ItemImageColumn { get { return mItemImageColumn; } }
		public PaletteTriple ItemSplit { get { return mItemSplit; } }
		public PaletteTriple ItemHighlight { get { return mItemHighlight; } }
		public PaletteTriple Separator { get { return mSeparator; } }
		public PaletteContent ItemTextStandard { get { return mItemTextStandard; } }
		public PaletteContent ItemTextAlternate { get { return mItemTextAlternate; } }
		public PaletteContent ItemShortcutText { get { return mItemShortcutText; } }
	}

	public class PaletteContextMenu
	{
		readonly PaletteContextMenuState mStateCommon = new PaletteContextMenuState();
		readonly PaletteContextMenuState mStateDisabled = new PaletteContextMenuState();
		readonly PaletteContextMenuState mStateHighlight = new PaletteContextMenuState();
		readonly PaletteContextMenuState mStateNormal = new PaletteContextMenuState();

		public PaletteContextMenuState StateCommon { get { return mStateCommon; } }
		public PaletteContextMenuState StateDisabled { get { return mStateDisabled; } }
		public PaletteContextMenuState StateHighlight { get { return mStateHighlight; } }
		public PaletteContextMenuState StateNormal { get { return mStateNormal; } }
	}

	public class PaletteButtonStyles
	{
		readonly PaletteStyleStates mButtonStandalone = new PaletteStyleStates();
		public PaletteStyleStates ButtonStandalone { get { return mButtonStandalone; } }
	}

	public class PaletteFormStyles
	{
		readonly PaletteStyleStates mFormCommon = new PaletteStyleStates();
		public PaletteStyleStates FormCommon { get { return mFormCommon; } }
	}

	public class PaletteHeaderStyles
	{
		readonly PaletteStyleStates mHeaderPrimary = new PaletteStyleStates();
		readonly PaletteStyleStates mHeaderSecondary = new PaletteStyleStates();
		public PaletteStyleStates HeaderPrimary { get { return mHeaderPrimary; } }
		public PaletteStyleStates HeaderSecondary { get { return mHeaderSecondary; } }
	}

	public class PaletteInputControlStyles
	{
		readonly PaletteStyleStates mInputControlRibbon = new PaletteStyleStates();
		public PaletteStyleStates InputControlRibbon { get { return mInputControlRibbon; } }
	}

	public class PaletteLabelStates
	{
		readonly PaletteContent mStateCommon = new PaletteContent();
		readonly PaletteContent mStateNormal = new PaletteContent();
		public PaletteContent StateCommon { get { return mStateCommon; } }
		public PaletteContent StateNormal { get { return mStateNormal; } }
	}

	public class PaletteLabelStyles
	{
		readonly PaletteLabelStates mLabelCaptionPanel = new PaletteLabelStates();
		readonly PaletteLabelStates mLabelCustom1 = new PaletteLabelStates();
		readonly PaletteLabelStates mLabelNormalPanel = new PaletteLabelStates();
		public PaletteLabelStates LabelCaptionPanel { get { return mLabelCaptionPanel; } }
		public PaletteLabelStates LabelCustom1 { get { return mLabelCustom1; } }
		public PaletteLabelStates LabelNormalPanel { get { return mLabelNormalPanel; } }
	}

	public class PaletteRibbonBack
	{
		public Color BackColor3 { get; set; }
		public Color BackColor4 { get; set; }
		public Color BackColor5 { get; set; }
	}

	public class PaletteRibbonGroupArea
	{
		readonly PaletteRibbonBack mStateCommon = new PaletteRibbonBack();
		public PaletteRibbonBack StateCommon { get { return mStateCommon; } }
	}

	public class PaletteRibbon
	{
		readonly PaletteRibbonGroupArea mRibbonGroupArea = new PaletteRibbonGroupArea();
		public PaletteRibbonGroupArea RibbonGroupArea { get { return mRibbonGroupArea; } }
	}

	public class PaletteTabStyles
	{
		readonly PaletteStyleStates mTabDockAutoHidden = new PaletteStyleStates();
		public PaletteStyleStates TabDockAutoHidden { get { return mTabDockAutoHidden; } }
	}

	public class PaletteStatusStrip
	{
		public Color StatusStripText { get; set; }
	}

	public class PaletteToolMenuStatus
	{
		readonly PaletteStatusStrip mStatusStrip = new PaletteStatusStrip();
		public PaletteStatusStrip StatusStrip { get { return mStatusStrip; } }
	}
	#endregion

	/// <summary>A palette: its style tree holds the values set on it.</summary>
	public class KryptonPalette : Component
	{
		/// <summary>
		/// Controls given this palette look no different, whereas in Krypton its values restyle
		/// them.
		/// </summary>
		readonly PaletteButtonStyles mButtonStyles = new PaletteButtonStyles();
		readonly PaletteStyleStates mCommon = new PaletteStyleStates();
		readonly PaletteContextMenu mContextMenu = new PaletteContextMenu();
		readonly PaletteFormStyles mFormStyles = new PaletteFormStyles();
		readonly PaletteHeaderStyles mHeaderStyles = new PaletteHeaderStyles();
		readonly PaletteInputControlStyles mInputControlStyles = new PaletteInputControlStyles();
		readonly PaletteLabelStyles mLabelStyles = new PaletteLabelStyles();
		readonly PaletteRibbon mRibbon = new PaletteRibbon();
		readonly PaletteTabStyles mTabStyles = new PaletteTabStyles();
		readonly PaletteToolMenuStatus mToolMenuStatus = new PaletteToolMenuStatus();

		public KryptonPalette()
		{
		}

		public KryptonPalette(IContainer container)
		{
			if (container != null)
			{
				container.Add(this);
			}
		}

		/// <summary>
		/// This value is only stored. Krypton would take every unset value from the built-in
		/// palette chosen here.
		/// </summary>
		public PaletteMode BasePaletteMode { get; set; }
		public PaletteButtonStyles ButtonStyles { get { return mButtonStyles; } }
		public PaletteStyleStates Common { get { return mCommon; } }
		public PaletteContextMenu ContextMenu { get { return mContextMenu; } }
		public PaletteFormStyles FormStyles { get { return mFormStyles; } }
		public PaletteHeaderStyles HeaderStyles { get { return mHeaderStyles; } }
		public PaletteInputControlStyles InputControlStyles { get { return mInputControlStyles; } }
		public PaletteLabelStyles LabelStyles { get { return mLabelStyles; } }
		public PaletteRibbon Ribbon { get { return mRibbon; } }
		public PaletteTabStyles TabStyles { get { return mTabStyles; } }
		public PaletteToolMenuStatus ToolMenuStatus { get { return mToolMenuStatus; } }
	}

	/// <summary>Holds the global palette of the application.</summary>
	public class KryptonManager : Component
	{
		public KryptonManager()
		{
		}

		public KryptonManager(IContainer container)
		{
			if (container != null)
			{
				container.Add(this);
			}
		}

		/// <summary>
		/// Setting GlobalPalette only stores it. In Krypton it restyles every control that uses the
		/// global palette.
		/// </summary>
		public KryptonPalette GlobalPalette { get; set; }
		public PaletteModeManager GlobalPaletteMode { get; set; }
	}
}
