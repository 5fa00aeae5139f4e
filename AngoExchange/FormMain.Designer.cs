using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using melveLia.MedullaClr;

namespace melveLia.MedullaEnigmaServiceClr
{
    public partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.kryptonDarkPalette = new melveLia.MedullaClr.MediaClr.Krypton.KryptonDarkPalette(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.progressProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.progressStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.totalFilesStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.totalFilesStatusText = new System.Windows.Forms.ToolStripStatusLabel();
            this.totalSizeStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.totalSizeStatusText = new System.Windows.Forms.ToolStripStatusLabel();
            this.kryptonRibbon = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.startRibbonTab = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.clipboardRibbonGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple7 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.cutRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.copyRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.pasteRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.fileRibbonGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.addFileRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.saveFileRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.clearFilesRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.openFileRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.sendEmailRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.clientsRibbonGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.addressBookRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.importAddressBookRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.myAccountRibbonGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.myAccountRibbonGroupLines = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.chgMyAccountRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.exportMyAccountRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.optionsRibbonGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple6 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.selectNewFilesRibbonGroupCheckBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
            this.removeSavedFilesRibbonGroupCheckBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
            this.lizRibbonGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple8 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.unlockRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.upgradeRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.fileListView = new FileListView();
            this.Enigma = new MedullaEnigmaClr(this.components);
            this.filesContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu(this.components);
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.showFileContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.cutFileContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.copyFileContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.pasteFileContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.saveFileContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.emailFileContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.removeFileContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator4 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.selectAllContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ribbonMediaTranscodeUIGrear = new melveLia.MedullaClr.MediaClr.Krypton.RibbonMediaTranscodeUIGrearComponent(this.components);
            this.applicationService = new melveLia.pApplication.ApplicationServiceComponent(this.components);
            this.updateCheck = new melveLia.MedullaClr.UpdateCheckComponentClr(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.saveFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.kryptonContextMenuItems2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.paV2Service = new melveLia.MedullaClr.PAV2ServiceComponentClr(this.components);
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Enigma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonMediaTranscodeUIGrear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paV2Service)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonManager
            // 
            this.kryptonManager.GlobalPalette = this.kryptonDarkPalette;
            this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Custom;
            // 
            // kryptonDarkPalette
            // 
            this.kryptonDarkPalette.BasePaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010DarkGray;
            this.kryptonDarkPalette.ButtonStyles.ButtonStandalone.StateDisabled.Back.Color1 = System.Drawing.Color.Transparent;
            this.kryptonDarkPalette.ButtonStyles.ButtonStandalone.StateDisabled.Border.Color1 = System.Drawing.Color.DimGray;
            this.kryptonDarkPalette.ButtonStyles.ButtonStandalone.StateDisabled.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonDarkPalette.Common.StateDisabled.Back.Color1 = System.Drawing.Color.Silver;
            this.kryptonDarkPalette.Common.StateDisabled.Border.Color1 = System.Drawing.Color.DarkGray;
            this.kryptonDarkPalette.Common.StateDisabled.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonDarkPalette.ContextMenu.StateCommon.ControlInner.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.kryptonDarkPalette.ContextMenu.StateCommon.ControlOuter.Back.Color1 = System.Drawing.Color.Gray;
            this.kryptonDarkPalette.ContextMenu.StateCommon.ControlOuter.Border.Color1 = System.Drawing.Color.Gray;
            this.kryptonDarkPalette.ContextMenu.StateCommon.ControlOuter.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonDarkPalette.ContextMenu.StateCommon.Heading.Back.Color1 = System.Drawing.Color.Gainsboro;
            this.kryptonDarkPalette.ContextMenu.StateCommon.Heading.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.kryptonDarkPalette.ContextMenu.StateCommon.Heading.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonDarkPalette.ContextMenu.StateCommon.Heading.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonDarkPalette.ContextMenu.StateCommon.Heading.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonDarkPalette.ContextMenu.StateCommon.ItemImageColumn.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
            this.kryptonDarkPalette.ContextMenu.StateCommon.ItemImageColumn.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.kryptonDarkPalette.ContextMenu.StateCommon.ItemImageColumn.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonDarkPalette.ContextMenu.StateCommon.ItemSplit.Back.Color1 = System.Drawing.Color.Gray;
            this.kryptonDarkPalette.ContextMenu.StateCommon.ItemTextStandard.ShortText.Color1 = System.Drawing.Color.WhiteSmoke;
            this.kryptonDarkPalette.ContextMenu.StateCommon.Separator.Back.Color1 = System.Drawing.Color.Gray;
            this.kryptonDarkPalette.ContextMenu.StateCommon.Separator.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.kryptonDarkPalette.ContextMenu.StateCommon.Separator.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonDarkPalette.ContextMenu.StateDisabled.ItemTextAlternate.ShortText.Color1 = System.Drawing.Color.DimGray;
            this.kryptonDarkPalette.ContextMenu.StateHighlight.ItemHighlight.Back.Color1 = System.Drawing.Color.DarkOrange;
            this.kryptonDarkPalette.ContextMenu.StateHighlight.ItemSplit.Border.Color1 = System.Drawing.Color.Silver;
            this.kryptonDarkPalette.ContextMenu.StateHighlight.ItemSplit.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonDarkPalette.ContextMenu.StateNormal.ItemShortcutText.ShortText.Color1 = System.Drawing.Color.DarkGray;
            this.kryptonDarkPalette.ContextMenu.StateNormal.ItemTextAlternate.ShortText.Color1 = System.Drawing.Color.DarkGray;
            this.kryptonDarkPalette.ContextMenu.StateNormal.ItemTextStandard.ShortText.Color1 = System.Drawing.Color.WhiteSmoke;
            this.kryptonDarkPalette.FormStyles.FormCommon.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonDarkPalette.HeaderStyles.HeaderPrimary.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.kryptonDarkPalette.HeaderStyles.HeaderPrimary.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedInside;
            this.kryptonDarkPalette.HeaderStyles.HeaderPrimary.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-1, 2, -1, 2);
            this.kryptonDarkPalette.HeaderStyles.HeaderPrimary.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Gainsboro;
            this.kryptonDarkPalette.HeaderStyles.HeaderPrimary.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonDarkPalette.HeaderStyles.HeaderSecondary.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.kryptonDarkPalette.HeaderStyles.HeaderSecondary.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedInside;
            this.kryptonDarkPalette.HeaderStyles.HeaderSecondary.StateCommon.ButtonPadding = new System.Windows.Forms.Padding(12, -1, -1, -1);
            this.kryptonDarkPalette.HeaderStyles.HeaderSecondary.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Gainsboro;
            this.kryptonDarkPalette.InputControlStyles.InputControlRibbon.StateDisabled.Back.Color1 = System.Drawing.Color.DimGray;
            this.kryptonDarkPalette.InputControlStyles.InputControlRibbon.StateDisabled.Border.Color1 = System.Drawing.Color.Gray;
            this.kryptonDarkPalette.InputControlStyles.InputControlRibbon.StateDisabled.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonDarkPalette.LabelStyles.LabelCaptionPanel.StateCommon.ShortText.Color1 = System.Drawing.Color.Silver;
            this.kryptonDarkPalette.LabelStyles.LabelCaptionPanel.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonDarkPalette.LabelStyles.LabelCustom1.StateNormal.ShortText.Color1 = System.Drawing.Color.Gold;
            this.kryptonDarkPalette.LabelStyles.LabelNormalPanel.StateCommon.ShortText.Color1 = System.Drawing.Color.Gainsboro;
            this.kryptonDarkPalette.Ribbon.RibbonGroupArea.StateCommon.BackColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.kryptonDarkPalette.Ribbon.RibbonGroupArea.StateCommon.BackColor4 = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.kryptonDarkPalette.Ribbon.RibbonGroupArea.StateCommon.BackColor5 = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.kryptonDarkPalette.TabStyles.TabDockAutoHidden.StateNormal.Back.Color1 = System.Drawing.Color.Transparent;
            this.kryptonDarkPalette.TabStyles.TabDockAutoHidden.StateSelected.Back.Color1 = System.Drawing.Color.Silver;
            this.kryptonDarkPalette.TabStyles.TabDockAutoHidden.StateSelected.Back.Color2 = System.Drawing.Color.DarkGray;
            this.kryptonDarkPalette.TabStyles.TabDockAutoHidden.StateSelected.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Linear90TopToBottom;
            this.kryptonDarkPalette.ToolMenuStatus.StatusStrip.StatusStripText = System.Drawing.Color.LightGray;
            // 
            // statusStrip
            // 
            this.statusStrip.Font = new System.Drawing.Font("Segoe UI", ((float)(9F)));
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressProgressBar,
            this.progressStatusLabel,
            this.totalFilesStatusLabel,
            this.totalFilesStatusText,
            this.totalSizeStatusLabel,
            this.totalSizeStatusText});
            this.statusStrip.Location = new System.Drawing.Point(0, 531);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip.Size = new System.Drawing.Size(941, 22);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = "statusStrip1";
            // 
            // progressProgressBar
            // 
            this.progressProgressBar.Name = "progressProgressBar";
            this.progressProgressBar.Size = new System.Drawing.Size(100, 16);
            // 
            // progressStatusLabel
            // 
            this.progressStatusLabel.Margin = new System.Windows.Forms.Padding(0, 3, 10, 2);
            this.progressStatusLabel.Name = "progressStatusLabel";
            this.progressStatusLabel.Size = new System.Drawing.Size(35, 17);
            this.progressStatusLabel.Text = "100%";
            // 
            // totalFilesStatusLabel
            // 
            this.totalFilesStatusLabel.Name = "totalFilesStatusLabel";
            this.totalFilesStatusLabel.Size = new System.Drawing.Size(63, 17);
            this.totalFilesStatusLabel.Text = "Total Files:";
            this.totalFilesStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // totalFilesStatusText
            // 
            this.totalFilesStatusText.Name = "totalFilesStatusText";
            this.totalFilesStatusText.Size = new System.Drawing.Size(13, 17);
            this.totalFilesStatusText.Text = "0";
            // 
            // totalSizeStatusLabel
            // 
            this.totalSizeStatusLabel.Name = "totalSizeStatusLabel";
            this.totalSizeStatusLabel.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.totalSizeStatusLabel.Size = new System.Drawing.Size(63, 17);
            this.totalSizeStatusLabel.Text = "Total Size:";
            this.totalSizeStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // totalSizeStatusText
            // 
            this.totalSizeStatusText.Name = "totalSizeStatusText";
            this.totalSizeStatusText.Size = new System.Drawing.Size(29, 17);
            this.totalSizeStatusText.Text = "0 kb";
            // 
            // kryptonRibbon
            // 
            this.kryptonRibbon.Name = "kryptonRibbon";
            this.kryptonRibbon.RibbonAppButton.AppButtonVisible = false;
            this.kryptonRibbon.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.startRibbonTab});
            this.kryptonRibbon.SelectedTab = this.startRibbonTab;
            this.kryptonRibbon.ShowMinimizeButton = false;
            this.kryptonRibbon.Size = new System.Drawing.Size(941, 114);
            this.kryptonRibbon.TabIndex = 1;
            // 
            // startRibbonTab
            // 
            this.startRibbonTab.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.clipboardRibbonGroup,
            this.fileRibbonGroup,
            this.clientsRibbonGroup,
            this.myAccountRibbonGroup,
            this.optionsRibbonGroup,
            this.lizRibbonGroup});
            this.startRibbonTab.KeyTip = "S";
            this.startRibbonTab.Text = "Start";
            // 
            // clipboardRibbonGroup
            // 
            this.clipboardRibbonGroup.DialogBoxLauncher = false;
            this.clipboardRibbonGroup.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple7});
            this.clipboardRibbonGroup.KeyTipGroup = "C";
            this.clipboardRibbonGroup.TextLine1 = "Clipboard";
            // 
            // kryptonRibbonGroupTriple7
            // 
            this.kryptonRibbonGroupTriple7.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.cutRibbonGroupButton,
            this.copyRibbonGroupButton,
            this.pasteRibbonGroupButton});
            this.kryptonRibbonGroupTriple7.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // cutRibbonGroupButton
            // 
            this.cutRibbonGroupButton.ImageSmall = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.cut16;
            this.cutRibbonGroupButton.KeyTip = "X";
            this.cutRibbonGroupButton.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.cutRibbonGroupButton.TextLine1 = "Cut";
            this.cutRibbonGroupButton.Click += new System.EventHandler(this.cutRibbonGroupButton_Click);
            // 
            // copyRibbonGroupButton
            // 
            this.copyRibbonGroupButton.ImageLarge = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.copy32;
            this.copyRibbonGroupButton.ImageSmall = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.document_copy16;
            this.copyRibbonGroupButton.KeyTip = "C";
            this.copyRibbonGroupButton.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyRibbonGroupButton.TextLine1 = "Copy";
            this.copyRibbonGroupButton.ToolTipBody = "Copy the encrypted/decrypted files into the clipboard";
            this.copyRibbonGroupButton.Click += new System.EventHandler(this.copyRibbonGroupButton_Click);
            // 
            // pasteRibbonGroupButton
            // 
            this.pasteRibbonGroupButton.ImageLarge = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.paste32;
            this.pasteRibbonGroupButton.ImageSmall = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.clipboard_paste16;
            this.pasteRibbonGroupButton.KeyTip = "V";
            this.pasteRibbonGroupButton.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.pasteRibbonGroupButton.TextLine1 = "Paste";
            this.pasteRibbonGroupButton.ToolTipBody = "Paste files for encryption or decryption";
            this.pasteRibbonGroupButton.Click += new System.EventHandler(this.pasteRibbonGroupButton_Click);
            // 
            // fileRibbonGroup
            // 
            this.fileRibbonGroup.DialogBoxLauncher = false;
            this.fileRibbonGroup.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple3,
            this.kryptonRibbonGroupSeparator1,
            this.kryptonRibbonGroupTriple4});
            this.fileRibbonGroup.KeyTipGroup = "F";
            this.fileRibbonGroup.TextLine1 = "Files";
            // 
            // kryptonRibbonGroupTriple3
            // 
            this.kryptonRibbonGroupTriple3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.addFileRibbonGroupButton,
            this.saveFileRibbonGroupButton,
            this.clearFilesRibbonGroupButton});
            this.kryptonRibbonGroupTriple3.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // addFileRibbonGroupButton
            // 
            this.addFileRibbonGroupButton.ImageLarge = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.folder_add32;
            this.addFileRibbonGroupButton.ImageSmall = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.folder_add32;
            this.addFileRibbonGroupButton.KeyTip = "L";
            this.addFileRibbonGroupButton.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.addFileRibbonGroupButton.TextLine1 = "Load...";
            this.addFileRibbonGroupButton.ToolTipBody = "Load in files for encryption or decryption";
            this.addFileRibbonGroupButton.Click += new System.EventHandler(this.addFileRibbonGroupButton_Click);
            // 
            // saveFileRibbonGroupButton
            // 
            this.saveFileRibbonGroupButton.ImageLarge = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.floppy_disk32;
            this.saveFileRibbonGroupButton.ImageSmall = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.floppy_disk32;
            this.saveFileRibbonGroupButton.KeyTip = "S";
            this.saveFileRibbonGroupButton.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveFileRibbonGroupButton.TextLine1 = "Save...";
            this.saveFileRibbonGroupButton.ToolTipBody = "Save encrypted or decrypted files";
            this.saveFileRibbonGroupButton.Click += new System.EventHandler(this.saveFileRibbonGroupButton_Click);
            // 
            // clearFilesRibbonGroupButton
            // 
            this.clearFilesRibbonGroupButton.ImageSmall = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.delete16;
            this.clearFilesRibbonGroupButton.KeyTip = "Z";
            this.clearFilesRibbonGroupButton.TextLine1 = "Clear";
            this.clearFilesRibbonGroupButton.ToolTipBody = "Clear files list";
            this.clearFilesRibbonGroupButton.Click += new System.EventHandler(this.clearFilesRibbonGroupButton_Click);
            // 
            // kryptonRibbonGroupSeparator1
            // 
            // 
            // kryptonRibbonGroupTriple4
            // 
            this.kryptonRibbonGroupTriple4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.openFileRibbonGroupButton,
            this.sendEmailRibbonGroupButton});
            this.kryptonRibbonGroupTriple4.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // openFileRibbonGroupButton
            // 
            this.openFileRibbonGroupButton.ImageSmall = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.open_share16;
            this.openFileRibbonGroupButton.KeyTip = "W";
            this.openFileRibbonGroupButton.TextLine1 = "Show";
            this.openFileRibbonGroupButton.ToolTipBody = "Show (unencrypted) files";
            this.openFileRibbonGroupButton.Click += new System.EventHandler(this.openFileRibbonGroupButton_Click);
            // 
            // sendEmailRibbonGroupButton
            // 
            this.sendEmailRibbonGroupButton.ImageSmall = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.mail16;
            this.sendEmailRibbonGroupButton.KeyTip = "E";
            this.sendEmailRibbonGroupButton.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.sendEmailRibbonGroupButton.TextLine1 = "Email";
            this.sendEmailRibbonGroupButton.ToolTipBody = "Compose a email with the encrypted or the decrypted files.\nOutlook must first be s" +
    "tarted!";
            this.sendEmailRibbonGroupButton.Click += new System.EventHandler(this.sendEmailRibbonGroupButton_Click);
            // 
            // clientsRibbonGroup
            // 
            this.clientsRibbonGroup.DialogBoxLauncher = false;
            this.clientsRibbonGroup.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple1,
            this.kryptonRibbonGroupTriple2});
            this.clientsRibbonGroup.KeyTipGroup = "A";
            this.clientsRibbonGroup.TextLine1 = "Accounts";
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.addressBookRibbonGroupButton});
            // 
            // addressBookRibbonGroupButton
            // 
            this.addressBookRibbonGroupButton.ImageLarge = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.address_book48;
            this.addressBookRibbonGroupButton.ImageSmall = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.address_book48;
            this.addressBookRibbonGroupButton.TextLine1 = "Address Book";
            this.addressBookRibbonGroupButton.ToolTipBody = "Open the Address Book";
            this.addressBookRibbonGroupButton.Click += new System.EventHandler(this.addressBookRibbonGroupButton_Click);
            // 
            // kryptonRibbonGroupTriple2
            // 
            this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.importAddressBookRibbonGroupButton});
            this.kryptonRibbonGroupTriple2.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // importAddressBookRibbonGroupButton
            // 
            this.importAddressBookRibbonGroupButton.ImageSmall = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.card_import16;
            this.importAddressBookRibbonGroupButton.KeyTip = "I";
            this.importAddressBookRibbonGroupButton.TextLine1 = "Import Friends...";
            this.importAddressBookRibbonGroupButton.ToolTipBody = "Import address data from a friend";
            this.importAddressBookRibbonGroupButton.Click += new System.EventHandler(this.importAddressBookRibbonGroupButton_Click);
            // 
            // myAccountRibbonGroup
            // 
            this.myAccountRibbonGroup.DialogBoxLauncher = false;
            this.myAccountRibbonGroup.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.myAccountRibbonGroupLines});
            this.myAccountRibbonGroup.KeyTipGroup = "M";
            this.myAccountRibbonGroup.TextLine1 = "This is me";
            // 
            // myAccountRibbonGroupLines
            // 
            this.myAccountRibbonGroupLines.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.chgMyAccountRibbonGroupButton,
            this.exportMyAccountRibbonGroupButton});
            // 
            // chgMyAccountRibbonGroupButton
            // 
            this.chgMyAccountRibbonGroupButton.ImageLarge = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.user_silhouette16;
            this.chgMyAccountRibbonGroupButton.ImageSmall = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.user_silhouette16;
            this.chgMyAccountRibbonGroupButton.KeyTip = "G";
            this.chgMyAccountRibbonGroupButton.Marked = true;
            this.chgMyAccountRibbonGroupButton.TextLine1 = "Change...";
            this.chgMyAccountRibbonGroupButton.ToolTipBody = "My Account - Click to edit";
            this.chgMyAccountRibbonGroupButton.Click += new System.EventHandler(this.chgMyAccountRibbonGroupButton_Click);
            // 
            // exportMyAccountRibbonGroupButton
            // 
            this.exportMyAccountRibbonGroupButton.ImageSmall = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.card_export16;
            this.exportMyAccountRibbonGroupButton.KeyTip = "P";
            this.exportMyAccountRibbonGroupButton.TextLine1 = "Export my Address for Friends...";
            this.exportMyAccountRibbonGroupButton.ToolTipBody = "Export my address to share with a friend";
            this.exportMyAccountRibbonGroupButton.Click += new System.EventHandler(this.exportMyAccountRibbonGroupButton_Click);
            // 
            // optionsRibbonGroup
            // 
            this.optionsRibbonGroup.DialogBoxLauncher = false;
            this.optionsRibbonGroup.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple6});
            this.optionsRibbonGroup.KeyTipGroup = "O";
            this.optionsRibbonGroup.TextLine1 = "Options";
            // 
            // kryptonRibbonGroupTriple6
            // 
            this.kryptonRibbonGroupTriple6.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.selectNewFilesRibbonGroupCheckBox,
            this.removeSavedFilesRibbonGroupCheckBox});
            this.kryptonRibbonGroupTriple6.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            this.kryptonRibbonGroupTriple6.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // selectNewFilesRibbonGroupCheckBox
            // 
            this.selectNewFilesRibbonGroupCheckBox.KeyTip = "S";
            this.selectNewFilesRibbonGroupCheckBox.TextLine1 = "Select new Files";
            this.selectNewFilesRibbonGroupCheckBox.ToolTipBody = "Added files are automatically selected.";
            // 
            // removeSavedFilesRibbonGroupCheckBox
            // 
            this.removeSavedFilesRibbonGroupCheckBox.KeyTip = "R";
            this.removeSavedFilesRibbonGroupCheckBox.TextLine1 = "Remove saved files";
            this.removeSavedFilesRibbonGroupCheckBox.ToolTipBody = "A file is removed from the file list after it has been submitted.\r\n\r\nFor example" +
    ", after save file, copy to the clipboard or after dragging";
            this.removeSavedFilesRibbonGroupCheckBox.CheckedChanged += new System.EventHandler(this.removeSavedFilesRibbonGroupCheckBox_CheckedChanged);
            // 
            // lizRibbonGroup
            // 
            this.lizRibbonGroup.AllowCollapsed = false;
            this.lizRibbonGroup.DialogBoxLauncher = false;
            this.lizRibbonGroup.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple8});
            this.lizRibbonGroup.TextLine1 = "License";
            // 
            // kryptonRibbonGroupTriple8
            // 
            this.kryptonRibbonGroupTriple8.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.unlockRibbonGroupButton,
            this.upgradeRibbonGroupButton});
            this.kryptonRibbonGroupTriple8.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.High;
            // 
            // unlockRibbonGroupButton
            // 
            this.unlockRibbonGroupButton.ImageLarge = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.key32;
            this.unlockRibbonGroupButton.ImageSmall = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.key32;
            this.unlockRibbonGroupButton.TextLine1 = "Unlock";
            this.unlockRibbonGroupButton.Click += new System.EventHandler(this.unlockRibbonGroupButton_Click);
            // 
            // upgradeRibbonGroupButton
            // 
            this.upgradeRibbonGroupButton.ImageLarge = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.shopping_cart32;
            this.upgradeRibbonGroupButton.ImageSmall = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.shopping_cart32;
            this.upgradeRibbonGroupButton.TextLine1 = "Upgrade";
            this.upgradeRibbonGroupButton.Click += new System.EventHandler(this.upgradeRibbonGroupButton_Click);
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.fileListView);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 114);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(941, 417);
            this.kryptonPanel.TabIndex = 2;
            // 
            // fileListView
            // 
            this.fileListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileListView.Enigma = this.Enigma;
            this.fileListView.KryptonContextMenu = this.filesContextMenu;
            this.fileListView.Location = new System.Drawing.Point(0, 0);
            this.fileListView.Name = "fileListView";
            this.fileListView.Size = new System.Drawing.Size(941, 417);
            this.fileListView.TabIndex = 0;
            this.fileListView.FinishDrag += new System.EventHandler<FileListView.DragEventArgs>(this.fileListView_FinishDrag);
            this.fileListView.BeginDrag += new System.EventHandler<FileListView.DragEventArgs>(this.fileListView_BeginDrag);
            this.fileListView.SelectionChanged += new System.EventHandler(this.fileListView_SelectionChanged);
            // 
            // Enigma
            // 
            this.Enigma.AddressBookChanged += new System.EventHandler(this.Enigma_AddressBookChanged);
            this.Enigma.WorkerCollectionChanged += new System.EventHandler(this.Enigma_WorkerCollectionChanged);
            this.Enigma.ActiveAccountChanged += new System.EventHandler(this.Enigma_ActiveAccountChanged);
            this.Enigma.WorkerProgressChanged += new System.EventHandler(this.Enigma_WorkerProgressChanged);
            // 
            // filesContextMenu
            // 
            this.filesContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems1});
            this.filesContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.filesContextMenu_Opening);
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.showFileContextMenuItem,
            this.kryptonContextMenuSeparator3,
            this.cutFileContextMenuItem,
            this.copyFileContextMenuItem,
            this.pasteFileContextMenuItem,
            this.kryptonContextMenuSeparator2,
            this.saveFileContextMenuItem,
            this.emailFileContextMenuItem,
            this.kryptonContextMenuSeparator1,
            this.removeFileContextMenuItem,
            this.kryptonContextMenuSeparator4,
            this.selectAllContextMenuItem});
            // 
            // showFileContextMenuItem
            // 
            this.showFileContextMenuItem.Image = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.open_share16;
            this.showFileContextMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)));
            this.showFileContextMenuItem.Text = "Show";
            this.showFileContextMenuItem.Click += new System.EventHandler(this.showFileContextMenuItem_Click);
            // 
            // cutFileContextMenuItem
            // 
            this.cutFileContextMenuItem.Image = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.cut16;
            this.cutFileContextMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.cutFileContextMenuItem.Text = "Cut";
            this.cutFileContextMenuItem.Click += new System.EventHandler(this.cutRibbonGroupButton_Click);
            // 
            // copyFileContextMenuItem
            // 
            this.copyFileContextMenuItem.Image = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.document_copy16;
            this.copyFileContextMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyFileContextMenuItem.Text = "Copy";
            this.copyFileContextMenuItem.Click += new System.EventHandler(this.copyFileContextMenuItem_Click);
            // 
            // pasteFileContextMenuItem
            // 
            this.pasteFileContextMenuItem.Image = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.clipboard_paste16;
            this.pasteFileContextMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.pasteFileContextMenuItem.Text = "Paste";
            this.pasteFileContextMenuItem.Click += new System.EventHandler(this.pasteFileContextMenuItem_Click);
            // 
            // saveFileContextMenuItem
            // 
            this.saveFileContextMenuItem.Image = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.disk_black16;
            this.saveFileContextMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveFileContextMenuItem.Text = "Save...";
            this.saveFileContextMenuItem.Click += new System.EventHandler(this.saveFileContextMenuItem_Click);
            // 
            // emailFileContextMenuItem
            // 
            this.emailFileContextMenuItem.Image = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.mail16;
            this.emailFileContextMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.emailFileContextMenuItem.Text = "Email...";
            this.emailFileContextMenuItem.Click += new System.EventHandler(this.emailFileContextMenuItem_Click);
            // 
            // removeFileContextMenuItem
            // 
            this.removeFileContextMenuItem.Image = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.delete16;
            this.removeFileContextMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.removeFileContextMenuItem.Text = "Remove";
            this.removeFileContextMenuItem.Click += new System.EventHandler(this.removeFileContextMenuItem_Click);
            // 
            // selectAllContextMenuItem
            // 
            this.selectAllContextMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.selectAllContextMenuItem.Text = "Select all";
            this.selectAllContextMenuItem.Click += new System.EventHandler(this.selectAllContextMenuItem_Click);
            // 
            // ribbonMediaTranscodeUIGrear
            // 
            this.ribbonMediaTranscodeUIGrear.ApplicationMainForm = this;
            this.ribbonMediaTranscodeUIGrear.ApplicationService = this.applicationService;
            this.ribbonMediaTranscodeUIGrear.ExpireDate = new System.DateTime(((long)(0)));
            this.ribbonMediaTranscodeUIGrear.HelpFileName = null;
            this.ribbonMediaTranscodeUIGrear.HelpFileNamePDF = null;
            this.ribbonMediaTranscodeUIGrear.Ribbon = this.kryptonRibbon;
            this.ribbonMediaTranscodeUIGrear.SkipStartupUnlockDialog = true;
            this.ribbonMediaTranscodeUIGrear.TutorialEnabled = true;
            this.ribbonMediaTranscodeUIGrear.UndoService = null;
            this.ribbonMediaTranscodeUIGrear.UpdateCheck = this.updateCheck;
            this.ribbonMediaTranscodeUIGrear.VideoTutorialWindow = null;
            this.ribbonMediaTranscodeUIGrear.LicenseChanged += new System.EventHandler(this.ribbonMediaTranscodeUIGrear_LicenseChanged);
            // 
            // updateCheck
            // 
            this.updateCheck.DownloadPath = null;
            this.updateCheck.HistoryPath = null;
            this.updateCheck.Setup32bitPath = null;
            this.updateCheck.Setup64bitPath = null;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "All|*.*";
            this.openFileDialog.Multiselect = true;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "All|*.*";
            // 
            // paV2Service
            // 
            this.paV2Service.ApplicationService = this.applicationService;
            this.paV2Service.Deactivateable = true;
            this.paV2Service.IvKeyID = 0;
            this.paV2Service.ProductID = 12;
            this.paV2Service.ProductName = "angoExchangerSAL";
            this.paV2Service.ProductVersion1000 = 1000;
            this.paV2Service.RegistryPath = "Software\\melveLia\\AngoExchanger\\1.0";
            // 
            // FormMain
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(941, 553);
            this.Controls.Add(this.kryptonPanel);
            this.Controls.Add(this.kryptonRibbon);
            this.Controls.Add(this.statusStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.Text = "melveLia Ango Exchange";
            this.DragLeave += new System.EventHandler(this.listView_DragLeave);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.listView_DragOver);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Enigma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonMediaTranscodeUIGrear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paV2Service)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private KryptonManager kryptonManager;
        private System.Windows.Forms.StatusStrip statusStrip;
        private KryptonRibbon kryptonRibbon;
        private KryptonPanel kryptonPanel;
        private KryptonRibbonTab startRibbonTab;
        private KryptonRibbonGroup fileRibbonGroup;
        private KryptonRibbonGroup clientsRibbonGroup;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private KryptonRibbonGroupButton addressBookRibbonGroupButton;

        private MedullaEnigmaClr Enigma;

        private melveLia.MedullaClr.MediaClr.Krypton.KryptonDarkPalette kryptonDarkPalette;
        private melveLia.MedullaClr.MediaClr.Krypton.RibbonMediaTranscodeUIGrearComponent ribbonMediaTranscodeUIGrear;
        private KryptonRibbonGroup myAccountRibbonGroup;
        private KryptonRibbonGroupLines myAccountRibbonGroupLines;
        private KryptonRibbonGroupButton chgMyAccountRibbonGroupButton;
        private KryptonRibbonGroupButton exportMyAccountRibbonGroupButton;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private KryptonRibbonGroupButton importAddressBookRibbonGroupButton;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
        private KryptonRibbonGroupButton addFileRibbonGroupButton;
        private KryptonRibbonGroupButton saveFileRibbonGroupButton;
        private FileListView fileListView;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStripProgressBar progressProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel progressStatusLabel;
        private KryptonRibbonGroupButton clearFilesRibbonGroupButton;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator1;
        private KryptonContextMenu filesContextMenu;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonContextMenuItem removeFileContextMenuItem;
        private System.Windows.Forms.FolderBrowserDialog saveFolderBrowserDialog;
        private KryptonRibbonGroup optionsRibbonGroup;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple6;
        private KryptonRibbonGroupCheckBox selectNewFilesRibbonGroupCheckBox;
        private KryptonRibbonGroupCheckBox removeSavedFilesRibbonGroupCheckBox;
        private KryptonRibbonGroup clipboardRibbonGroup;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple7;
        private KryptonRibbonGroupButton pasteRibbonGroupButton;
        private KryptonRibbonGroupButton copyRibbonGroupButton;
        private KryptonContextMenuItem copyFileContextMenuItem;
        private KryptonContextMenuItem pasteFileContextMenuItem;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator2;
        private KryptonContextMenuItem saveFileContextMenuItem;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        private KryptonContextMenuItems kryptonContextMenuItems2;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple4;
        private KryptonRibbonGroupButton openFileRibbonGroupButton;
        private KryptonRibbonGroupButton sendEmailRibbonGroupButton;
        private KryptonContextMenuItem showFileContextMenuItem;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator3;
        private KryptonContextMenuItem emailFileContextMenuItem;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator4;
        private KryptonContextMenuItem selectAllContextMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel totalFilesStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel totalFilesStatusText;
        private KryptonRibbonGroupButton cutRibbonGroupButton;
        private KryptonContextMenuItem cutFileContextMenuItem;
        private melveLia.pApplication.ApplicationServiceComponent applicationService;
        private melveLia.MedullaClr.PAV2ServiceComponentClr paV2Service;
        private KryptonRibbonGroup lizRibbonGroup;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple8;
        private KryptonRibbonGroupButton unlockRibbonGroupButton;

        private KryptonRibbonGroupButton upgradeRibbonGroupButton;
        private System.Windows.Forms.ToolStripStatusLabel totalSizeStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel totalSizeStatusText;
        private melveLia.MedullaClr.UpdateCheckComponentClr updateCheck;
    }
}
