/*
 * The page shown before plain files are encrypted: it lists the files and lets the user choose
 * the recipient through an AddressCombobox. The active account is the sender, so it is left out
 * of the choice; an address book without other entries offers the combo box's import prompt.
 * ApplyPossible (and Modified, for a form that keeps OK disabled until then) is true once a
 * recipient is chosen. Apply writes the recipient and the sender into each file entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaEnigmaServiceClr {
   public class PropPageImportFiles : UserControl, ISupportInitialize, IPropertryPage
   {
      /// <summary>
      /// Set through the Enigma property, so the combo box always gets the same instance. Setup and
      /// Apply read it, so it must be set before either of them runs.
      /// </summary>
      MedullaEnigmaClr mEnigma;
      /// <summary>
      /// The same list is handed out by Files, so callers add entries to it directly. Entries added
      /// after Setup appear in the list view only when Setup runs again.
      /// </summary>
      readonly List<FileEntryClr> mFiles = new List<FileEntryClr>();
      private bool Initialized = true;
      System.ComponentModel.IContainer components;
      private ComponentFactory.Krypton.Toolkit.KryptonHeader kryptonHeader;
      private AddressCombobox recipientCombobox;
      private ListView listView;
      private ColumnHeader nameHeader;
      private ColumnHeader pathHeader;

      public PropPageImportFiles()
      {
         InitializeComponent();
         kryptonHeader.Values.Heading = Localize.Standard_Recipient_35505B7737264C9AA44B9A7B07916406;
         kryptonHeader.Values.Description = Localize.Title_SelectRecipientForEncryption_FF370A5A74DE4F1EB23E1D93D7E5DA16;
         nameHeader.Text = Localize.Status_Name_7422BD323035441BA283237680AD7490;
         pathHeader.Text = Localize.Status_Path_A9B5DE7FC4F04387B6610AC00C8741E3;
      }

      #region ISupportInitialize Member

      public void BeginInit()
      {
         Initialized = false;
      }

      public void EndInit()
      {
         Initialized = true;
      }
      #endregion

      #region Enigma

      [Category("Linking")]
      public MedullaEnigmaClr Enigma {
         [DebuggerStepThrough()]
         get { return mEnigma; }
         set {
            // Forwards only a real change to the combo box. Setting null, as Dispose does, clears
            // the combo box's Enigma as well.
            if (mEnigma != value) {
               mEnigma = value;
               recipientCombobox.Enigma = value;
            }
         }
      }
      #endregion

      /// <summary>
      /// The files to encrypt; the caller adds them before the page is shown.
      /// </summary>
      [Browsable(false)]
      public ICollection<FileEntryClr> Files {
         [DebuggerStepThrough()]
         get { return mFiles; }
      }

      #region Apply Control

      [Browsable(false)]
      public bool ApplyPossible {
         // Nothing is cached here: each read asks the combo box again. The form can therefore poll
         // it while the user changes the choice.
         get { return recipientCombobox.ValidSelected; }
      }
      #endregion

      #region Setup, Apply and Undo

      /// <summary>
      /// Modified has the same value as ApplyPossible.
      /// </summary>
      public bool Modified { get { return ApplyPossible; } }

      public bool UndoAble { get { return false; } }

      public void Setup()
      {
         // FindForm gives null while the page is not yet on a form, or when the form is not a
         // FormTabProperties. In either case the combo box keeps whatever UIGear it had.
         FormTabProperties form = FindForm() as FormTabProperties;
         if (form != null)
            recipientCombobox.UIGear = form.UIGear;
         // Clearing first keeps a repeated Setup from listing the files twice.
         listView.Items.Clear();
         foreach (FileEntryClr file in mFiles) {
            // A name of C:\docs\a.txt shows as a.txt with the path C:\docs. A bare a.txt gets an
            // empty path column.
            ListViewItem lvi = new ListViewItem(Path.GetFileName(file.Name));
            lvi.SubItems.Add(Path.GetDirectoryName(file.Name));
            listView.Items.Add(lvi);
         }
         Guid sender = Enigma.GetActiveAcountID();
         Guid recipient = Enigma.GetDefaultClientID();
         recipientCombobox.ExcludeID = sender;
         // The sender is excluded from the list, so preselecting it would point at an entry that
         // is not offered. If the default client and the active account are the same Guid G,
         // ExcludeID becomes G and nothing is preselected.
         recipientCombobox.SelectedID = recipient == sender ? Guid.Empty : recipient;
         // Runs after ExcludeID and SelectedID are assigned.
         recipientCombobox.Setup();
      }

      /// <summary>
      /// Apply does not check ApplyPossible, so the caller must. Every file gets the same
      /// recipient. The sender is read at apply time, not from Setup, so it follows the account
      /// that is active now.
      /// </summary>
      public void Apply()
      {
         foreach (FileEntryClr file in mFiles) {
            file.Sender = Enigma.GetActiveAcountID();
            file.Recipient = recipientCombobox.SelectedID;
         }
      }

      /// <summary>
      /// Empty body, to match UndoAble returning false.
      /// </summary>
      public void Undo() { }
      #endregion

      protected override void Dispose(bool disposing)
      {
         if (disposing) {
            // Goes through the setter, so the combo box drops its Enigma too.
            Enigma = null;
            if (components != null)
               components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Designer generated Code
      /// <summary>
      /// Controls are added fill-first because Windows Forms docks the last added control first.
      /// The header takes the top edge, the combo box sits below it and the list view fills what is
      /// left.
      /// </summary>
      private void InitializeComponent()
      {
         this.kryptonHeader = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
         this.recipientCombobox = new AddressCombobox();
         this.listView = new System.Windows.Forms.ListView();
         this.nameHeader = new System.Windows.Forms.ColumnHeader();
         this.pathHeader = new System.Windows.Forms.ColumnHeader();
         ((System.ComponentModel.ISupportInitialize)(this.recipientCombobox)).BeginInit();
         this.SuspendLayout();
         this.kryptonHeader.Dock = System.Windows.Forms.DockStyle.Top;
         this.kryptonHeader.Name = "kryptonHeader";
         this.kryptonHeader.Size = new System.Drawing.Size(460, 70);
         this.kryptonHeader.TabIndex = 0;
         this.recipientCombobox.Dock = System.Windows.Forms.DockStyle.Top;
         this.recipientCombobox.Name = "recipientCombobox";
         this.recipientCombobox.Size = new System.Drawing.Size(460, 26);
         this.recipientCombobox.TabIndex = 1;
         this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameHeader,
            this.pathHeader});
         this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
         this.listView.FullRowSelect = true;
         this.listView.Name = "listView";
         this.listView.TabIndex = 2;
         this.listView.View = System.Windows.Forms.View.Details;
         this.nameHeader.Width = 180;
         this.pathHeader.Width = 260;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.listView);
         this.Controls.Add(this.recipientCombobox);
         this.Controls.Add(this.kryptonHeader);
         this.MinimumSize = new System.Drawing.Size(400, 220);
         this.Name = "PropPageImportFiles";
         this.Size = new System.Drawing.Size(460, 260);
         ((System.ComponentModel.ISupportInitialize)(this.recipientCombobox)).EndInit();
         this.ResumeLayout(false);
      }
      #endregion
   }
}
