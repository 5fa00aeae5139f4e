/*
 * Imports friends' contact files into the address book and shows what was imported. The static
 * ShowDialog hosts the page in a FormTabProperties dialog; BeginInit and EndInit bracket the
 * linking of Enigma and UIGear, and EndInit replaces the list with the drop overlay. Contacts
 * arrive by dropping onto the page or through the toolbar's multi-select file dialog. Each contact
 * file goes to PropPageImportAddressEntries.ShowDialog in file mode. Both paths compare the
 * address book entry count before and after, and show the list of imported items only once that
 * count has grown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.MediaClr.Krypton;

namespace melveLia.MedullaEnigmaServiceClr {
   public class WizPageImportContact : UserControl, ISupportInitialize, IPropertryPage
   {

      /// <summary>
      /// Host dialog, set by ShowDialog before EndInit and cleared by PrvDispose.
      /// </summary>
      FormTabProperties ThisForm;
      MedullaEnigmaClr mEnigma;
      RibbonMediaTranscodeUIGrearComponent mUIGrear;
      private bool Initialized = true;
      System.ComponentModel.IContainer components;
      private ComponentFactory.Krypton.Toolkit.KryptonHeader kryptonHeader;
      private AddressBookListView addressBookListView;
      private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
      private Label overlayLabel;
      private ToolStrip toolStrip;
      private ToolStripButton loadToolStripButton;
      private OpenFileDialog openFileDialog;

      public WizPageImportContact()
      {
         InitializeComponent();
         kryptonHeader.Values.Heading = Localize.Title_ImportContactData_EDAEACD1FD604E91A5F7A7995F625C90;
         kryptonHeader.Values.Description = "\n" + Localize.Title_OnlyAfterContactsAreImported_1680DE2330014A63BEDA24209F062CF6;
         overlayLabel.Text = Localize.Title_DropContactsHere_4571DC3F963040C8B653FD15516F2801;
         loadToolStripButton.ToolTipText = Localize.Title_ImportContactData_EDAEACD1FD604E91A5F7A7995F625C90;
      }

      private void PrvDispose()
      {
         Enigma = null;
         UIGear = null;
         ThisForm = null;
      }

      #region ISupportInitialize Member

      public void BeginInit()
      {
         Initialized = false;
      }

      /// <summary>
      /// The overlay is shown only at run time, so the designer still shows the list view.
      /// </summary>
      public void EndInit()
      {
         Initialized = true;
         if (!DesignMode)
            ShowOverlay(true);
      }
      #endregion

      #region Enigma

      [Category("Linking")]
      public MedullaEnigmaClr Enigma {
         [DebuggerStepThrough()]
         get { return mEnigma; }
         set {
            // The list view is given the same instance, and only on a real change.
            if (mEnigma != value) {
               mEnigma = value;
               addressBookListView.Enigma = value;
            }
         }
      }
      #endregion

      #region UIGear
      [DefaultValue(typeof(RibbonMediaTranscodeUIGrearComponent), "null")]
      public RibbonMediaTranscodeUIGrearComponent UIGear {
         [DebuggerStepThrough()]
         get { return mUIGrear; }
         set { mUIGrear = value; }
      }
      #endregion

      public bool Modified { get { return false; } }

      public bool UndoAble { get { return false; } }

      public void Setup()
      {
      }

      public void Apply()
      {
      }

      public void Undo()
      {
      }

      /// <summary>
      /// The links are set between BeginInit and EndInit, so the overlay appears with the page
      /// already linked. The using block disposes the form before the finally block disposes the
      /// page, even when ShowDialog throws. Any exception is shown to the user and not rethrown.
      /// </summary>
      public static void ShowDialog(RibbonMediaTranscodeUIGrearComponent gear, Control parent, MedullaEnigmaClr enigma)
      {
         WizPageImportContact page = null;
         try {
            page = new WizPageImportContact();
            page.BeginInit();
            page.Enigma = enigma;
            page.UIGear = gear;
            using (FormTabProperties form = new FormTabProperties()) {
               page.ThisForm = form;
               page.EndInit();
               form.Text = Localize.Title_ImportAccountData_E6E283DEEFE84108A069FC3E79F1CB24;
               form.WindowID = new Guid("{F141412F-2033-4f7a-8FC3-60B48ED12CDF}");
               form.ShowUndoButton = false;
               form.ShowHelpIcon = true;
               form.UIGear = gear;
               form.Pages.Add(page);
               form.ShowDialog(parent);
            }
         } catch (Exception exc) {
            Medulla.ShowException(exc);
         } finally {
            if (page != null) {
               page.Dispose();
            }
         }
      }


      private void ShowOverlay(bool v)
      {
         addressBookListView.Visible = !v;
         overlayLabel.Visible = v;
      }

      /// <summary>
      /// Returns true at the first file entry of type Contact; an empty list gives false.
      /// </summary>
      private bool CanImportData(DataObject data)
      {
         ImportDataObject importDataObject = new ImportDataObject(Enigma);
         FileEntryClr[] feList = importDataObject.DataFileEntries(data);
         foreach (FileEntryClr fe in feList) {
            if (fe.ObjType == DataObjectType.AddressFile) {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// TmpFileFor supplies a file path for the dropped entry, so drops are imported through the
      /// same file-mode dialog as files picked in LoadFiles.
      /// </summary>
      private void Import(FileEntryClr fe)
      {
         string file = Enigma.TmpFileFor(fe);
         PropPageImportAddressEntries.ShowDialog(UIGear, this, Enigma, file, PropPageImportAddressEntries.ImportModes.File);
      }

      private void ImportFiles(DataObject data)
      {
         // The count is read before the try block, so entries added by earlier files still reveal
         // the list when a later one throws. For example, 3 entries before and 5 after hides the
         // overlay; 3 and 3 keeps it.
         int entryCount = Enigma.GetAddressBookEntryCount();
         try {
            ImportDataObject importDataObject = new ImportDataObject(Enigma);
            FileEntryClr[] feList = importDataObject.DataFileEntries(data);
            foreach (FileEntryClr fe in feList) {
               if (fe.ObjType == DataObjectType.AddressFile) {
                  Import(fe);
               }
            }
         } catch (Exception exc) {
            Medulla.ShowException(exc);
         }

         if (Enigma.GetAddressBookEntryCount() > entryCount)
            ShowOverlay(false);

      }

      private void LoadFiles()
      {
         int entryCount = Enigma.GetAddressBookEntryCount();
         try {
            // Builds the "description|*suffix" pattern that OpenFileDialog expects.
            openFileDialog.Filter = MedullaEnigmaParam.AddressFileSuffixText + "|*" + MedullaEnigmaParam.AddressFileSuffix;
            if (openFileDialog.ShowDialog() == DialogResult.OK) {
               // Multiselect is on, so several names can come back, and each opens its own import
               // dialog in turn.
               foreach (string fileName in openFileDialog.FileNames) {
                  PropPageImportAddressEntries.ShowDialog(UIGear, this, Enigma, fileName, PropPageImportAddressEntries.ImportModes.File);
               }
            }
         } catch (Exception exc) {
            Medulla.ShowException(exc);
         }
         if (Enigma.GetAddressBookEntryCount() > entryCount)
            ShowOverlay(false);
      }

      #region Events

      private void listView_DragEnter(object sender, DragEventArgs e)
      {
      }

      private void listView_DragLeave(object sender, EventArgs e)
      {
      }

      private void listView_DragOver(object sender, DragEventArgs e)
      {
         // The effect starts as None, so data without any contact entry is refused.
         e.Effect = DragDropEffects.None;
         DataObject data = e.Data as DataObject;
         if (CanImportData(data)) {
            e.Effect = DragDropEffects.All;
         }
      }

      /// <summary>
      /// Data that is not a DataObject is ignored, but the drag image is always released.
      /// </summary>
      private void listView_DragDrop(object sender, DragEventArgs e)
      {
         DataObject data = e.Data as DataObject;
         if (data != null) {
            ImportFiles(data);
         }
         Medulla.DragImageList.DragLeave(this);
      }

      private void loadToolStripButton_Click(object sender, EventArgs e)
      {
         LoadFiles();
      }

      #endregion

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Designer generated Code
      /// <summary>
      /// Drag handlers and AllowDrop are set on the page itself, not the list view. The overlay
      /// label is added first, so it sits above the list. The list view filters to imported items.
      /// </summary>
      private void InitializeComponent()
      {
         this.kryptonHeader = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
         this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
         this.overlayLabel = new System.Windows.Forms.Label();
         this.toolStrip = new System.Windows.Forms.ToolStrip();
         this.loadToolStripButton = new System.Windows.Forms.ToolStripButton();
         this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
         this.addressBookListView = new AddressBookListView();
         ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
         this.kryptonPanel1.SuspendLayout();
         this.toolStrip.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.addressBookListView)).BeginInit();
         this.SuspendLayout();
         // 
         // kryptonHeader
         // 
         this.kryptonHeader.Dock = System.Windows.Forms.DockStyle.Top;
         this.kryptonHeader.Location = new System.Drawing.Point(0, 0);
         this.kryptonHeader.Name = "kryptonHeader";
         this.kryptonHeader.Size = new System.Drawing.Size(560, 50);
         this.kryptonHeader.StateCommon.Content.LongText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
         this.kryptonHeader.StateCommon.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
         this.kryptonHeader.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
         this.kryptonHeader.TabIndex = 2;
         this.kryptonHeader.Values.Heading = "Header";
         this.kryptonHeader.Values.Image = null;
         // 
         // kryptonPanel1
         // 
         this.kryptonPanel1.Controls.Add(this.overlayLabel);
         this.kryptonPanel1.Controls.Add(this.addressBookListView);
         this.kryptonPanel1.Controls.Add(this.toolStrip);
         this.kryptonPanel1.Controls.Add(this.kryptonHeader);
         this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
         this.kryptonPanel1.Name = "kryptonPanel1";
         this.kryptonPanel1.Size = new System.Drawing.Size(560, 275);
         this.kryptonPanel1.TabIndex = 5;
         // 
         // overlayLabel
         // 
         this.overlayLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
         this.overlayLabel.BackColor = System.Drawing.Color.Gold;
         this.overlayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.overlayLabel.ForeColor = System.Drawing.Color.Black;
         this.overlayLabel.Location = new System.Drawing.Point(3, 138);
         this.overlayLabel.Name = "overlayLabel";
         this.overlayLabel.Size = new System.Drawing.Size(554, 87);
         this.overlayLabel.TabIndex = 5;
         this.overlayLabel.Text = "Drop Friend Contact Data here ";
         this.overlayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // toolStrip
         // 
         this.toolStrip.BackColor = System.Drawing.Color.Transparent;
         this.toolStrip.Dock = System.Windows.Forms.DockStyle.Left;
         this.toolStrip.Font = new System.Drawing.Font("Segoe UI", 9F);
         this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
         this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripButton});
         this.toolStrip.Location = new System.Drawing.Point(0, 50);
         this.toolStrip.Name = "toolStrip";
         this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
         this.toolStrip.Size = new System.Drawing.Size(32, 225);
         this.toolStrip.TabIndex = 6;
         this.toolStrip.Text = "toolStrip1";
         // 
         // loadToolStripButton
         // 
         this.loadToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.loadToolStripButton.Image = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.plus_circle_dark16;
         this.loadToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.loadToolStripButton.Name = "loadToolStripButton";
         this.loadToolStripButton.Size = new System.Drawing.Size(29, 20);
         this.loadToolStripButton.Text = "Import Contact ...";
         this.loadToolStripButton.Click += new System.EventHandler(this.loadToolStripButton_Click);
         // 
         // openFileDialog
         // 
         this.openFileDialog.Multiselect = true;
         // 
         // addressBookListView
         // 
         this.addressBookListView.AddressEntryFilter = PropPageAddressBook.FilterFlags.ImportedItems;
         this.addressBookListView.Dock = System.Windows.Forms.DockStyle.Fill;
         this.addressBookListView.Enigma = null;
         this.addressBookListView.KryptonContextMenu = null;
         this.addressBookListView.Location = new System.Drawing.Point(32, 50);
         this.addressBookListView.Name = "addressBookListView";
         this.addressBookListView.ShowFilterControl = false;
         this.addressBookListView.Size = new System.Drawing.Size(528, 225);
         this.addressBookListView.TabIndex = 3;
         // 
         // WizPageImportContact
         // 
         this.AllowDrop = true;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.kryptonPanel1);
         this.MinimumSize = new System.Drawing.Size(560, 275);
         this.Name = "WizPageImportContact";
         this.Size = new System.Drawing.Size(560, 275);
         this.DragOver += new System.Windows.Forms.DragEventHandler(this.listView_DragOver);
         this.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_DragDrop);
         this.DragLeave += new System.EventHandler(this.listView_DragLeave);
         this.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView_DragEnter);
         ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
         this.kryptonPanel1.ResumeLayout(false);
         this.kryptonPanel1.PerformLayout();
         this.toolStrip.ResumeLayout(false);
         this.toolStrip.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.addressBookListView)).EndInit();
         this.ResumeLayout(false);
      }
      #endregion
   }
}
