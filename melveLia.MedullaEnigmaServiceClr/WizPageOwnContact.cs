/*
 * Lets the user enter their own contact details and makes that entry the active account. Setup
 * loads the active account's entry, or a new one when no valid account exists, into addressEdit.
 * Apply lets addressEdit write its fields, then stores the entry and activates it only when it is
 * not empty. On dispose, an entry that is still empty is removed from the address book; this needs
 * Enigma, so PrvDispose does it before clearing the links.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.MediaClr.Krypton;

namespace melveLia.MedullaEnigmaServiceClr {
   public class WizPageOwnContact : UserControl, ISupportInitialize, IPropertryPage
   {

      MedullaEnigmaClr mEnigma;
      RibbonMediaTranscodeUIGrearComponent mUIGrear;

      private bool Initialized = true;
      System.ComponentModel.IContainer components;
      private PropPageAddressEntry addressEdit;
      private ComponentFactory.Krypton.Toolkit.KryptonHeader kryptonHeader;

      public WizPageOwnContact()
      {
         InitializeComponent();
         kryptonHeader.Values.Heading = Localize.Title_MyContactDetails_E4A65D40B9644657A6C038DD4E61427F;
         kryptonHeader.Values.Description = Localize.Title_EnterYourContactData_B494531DD4A34EC5BF9EBC611EF53E99;
      }

      private void PrvDispose()
      {
         RemoveEmptyEntry();
         Enigma = null;
         UIGear = null;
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
            if (mEnigma != value) {
               mEnigma = value;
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

      #region Apply Control

      /// <summary>
      /// False before Setup and while the edited entry is empty.
      /// </summary>
      [System.ComponentModel.Browsable(false)]
      public bool ApplyPossible {
         [DebuggerStepThrough()]
         get { return IsValidEntry(addressEdit.Entry); }
      }
      #endregion

      #region Setup, Apply and Undo
      /// <summary>
      /// An active ID that no longer names an existing account is treated as Guid.Empty, so a stale
      /// ID yields a fresh entry instead of a failed lookup.
      /// </summary>
      private AddressBookEntryClr ObtainEntry()
      {
         AddressBookEntryClr entry = null;
         Guid oldEntryId = Enigma.GetActiveAcountID();
         if (!Enigma.ExistAccount(oldEntryId))
            oldEntryId = Guid.Empty;
         if (oldEntryId == Guid.Empty) {
            entry = Enigma.NewAddressBookEntry();
         } else {
            entry = Enigma.GetAddressBookEntry(oldEntryId);
         }
         return entry;
      }

      /// <summary>
      /// Does nothing when Setup never ran, because Entry is still null.
      /// </summary>
      private void RemoveEmptyEntry()
      {
         if (addressEdit.Entry != null) {
            if (!IsValidEntry(addressEdit.Entry)) {
               Enigma.RemoveAddressBookEntry(addressEdit.Entry.ID);
            }
         }
      }

      private bool IsValidEntry(AddressBookEntryClr entry)
      {
         if (entry == null)
            return false;
         return !entry.Empty;
      }

      public bool Modified { get { return false; } }

      public bool UndoAble { get { return false; } }


      public void Setup()
      {
         addressEdit.Entry = ObtainEntry();
         addressEdit.Setup();
      }

      public void Apply()
      {
         // The entry is taken before addressEdit.Apply, so the object checked and stored is the
         // one the editor filled.
         AddressBookEntryClr entry = addressEdit.Entry;
         addressEdit.Apply();
         // An empty entry is neither stored nor made active; RemoveEmptyEntry drops it later on
         // dispose.
         if (IsValidEntry(entry)) {
            Enigma.StoreAddressBookEntry(entry);
            Enigma.SetActiveAccount(entry.ID);
         }
      }

      public void Undo() { }
      #endregion

      protected override void Dispose(bool disposing)
      {
         // Runs on the disposing path only, before the components are released.
         if (disposing) {
            PrvDispose();
         }
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Designer generated Code
      private void InitializeComponent()
      {
         this.addressEdit = new PropPageAddressEntry();
         this.kryptonHeader = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
         ((System.ComponentModel.ISupportInitialize)(this.addressEdit)).BeginInit();
         this.SuspendLayout();
         // 
         // addressEdit
         // 
         this.addressEdit.Dock = System.Windows.Forms.DockStyle.Fill;
         this.addressEdit.FieldsEnabled = true;
         this.addressEdit.HashVisible = false;
         this.addressEdit.Location = new System.Drawing.Point(0, 45);
         this.addressEdit.Name = "addressEdit";
         this.addressEdit.Size = new System.Drawing.Size(400, 130);
         this.addressEdit.TabIndex = 0;
         // 
         // kryptonHeader
         // 
         this.kryptonHeader.Dock = System.Windows.Forms.DockStyle.Top;
         this.kryptonHeader.Location = new System.Drawing.Point(0, 0);
         this.kryptonHeader.Name = "kryptonHeader";
         this.kryptonHeader.Size = new System.Drawing.Size(400, 45);
         this.kryptonHeader.StateCommon.Content.LongText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
         this.kryptonHeader.StateCommon.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
         this.kryptonHeader.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
         this.kryptonHeader.TabIndex = 1;
         this.kryptonHeader.Values.Heading = "Header";
         this.kryptonHeader.Values.Image = null;
         // 
         // WizPageOwnContact
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.addressEdit);
         this.Controls.Add(this.kryptonHeader);
         this.MinimumSize = new System.Drawing.Size(400, 175);
         this.Name = "WizPageOwnContact";
         this.Size = new System.Drawing.Size(400, 175);
         ((System.ComponentModel.ISupportInitialize)(this.addressEdit)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion
   }
}
