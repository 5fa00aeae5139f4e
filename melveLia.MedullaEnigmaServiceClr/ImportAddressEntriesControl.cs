/*
 * The view page of PropPageImportAddressEntries: shows who sent (or created) the decrypted file
 * and its entries in an AddressBookListView, each marked by what an import would do with it. An ID
 * the address book does not hold is new; a known ID is merged; a known ID with another key is a
 * conflict, a contact copy of one of our own accounts is a conflict with a root key, and a key
 * that cannot be read is an error. Conflicts and errors are never imported. The user chooses by
 * selecting rows: with no selection every ready entry is taken, otherwise the selected ready ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace melveLia.MedullaEnigmaServiceClr {
    /// <summary>
    /// Shows the decrypted file's entries and works out which of them an import may take.
    /// OptimizeUI needs Enigma set, because every entry is checked against it. OptimizeUI stores
    /// each entry's status in the list view's EntryStatus and EntryStatusText maps.
    /// GetImportNewEntries and GetImportMergeEntries later read those statuses back together with
    /// the current selection, so they return nothing for an entry that OptimizeUI has not marked.
    /// Processable is recomputed after OptimizeUI and after each selection change, and
    /// ProcessableChanged is raised only when its value flips.
    /// </summary>
    public class ImportAddressEntriesControl : UserControl, ISupportInitialize {
        /// <summary>
        /// False between BeginInit and EndInit; selection changes during that time do not recompute
        /// Processable.
        /// </summary>
        private bool Initialized = true;
        /// <summary>
        /// Greater than zero while OptimizeUI refills the list view, so the selection events it
        /// causes are ignored and Processable is recomputed once at the end instead.
        /// </summary>
        private int DisableNotifyCount = 0;

        private MedullaEnigmaClr mEnigma = null;
        private AddressBookEntryClr mSenderAddressEntry = null;
        private AddressBookEntryClr[] mAddressEntries = new AddressBookEntryClr[0];
        private string mSourceTitle = null;
        private bool mProcessable = false;
        private EventHandler mProcessableChanged;

        private KryptonLabel senderLabel;
        private KryptonLabel statusLabel;
        private AddressBookListView addressBookListView;

        public ImportAddressEntriesControl() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                // Going through the property also clears the list view's Enigma.
                Enigma = null;
                mProcessableChanged = null;
            }
            base.Dispose(disposing);
        }

        #region ISupportInitialize Members

        public void BeginInit() {
            Initialized = false;
        }

        public void EndInit() {
            Initialized = true;
        }

        #endregion

        #region Properties

        public event EventHandler ProcessableChanged {
            add { mProcessableChanged = (EventHandler)Delegate.Combine(mProcessableChanged, value); }
            remove { mProcessableChanged = (EventHandler)Delegate.Remove(mProcessableChanged, value); }
        }

        public void OnProcessableChanged(EventArgs e) {
            if (mProcessableChanged != null) {
                mProcessableChanged(this, e);
            }
        }

        [System.ComponentModel.Category("Linking")]
        public MedullaEnigmaClr Enigma {
            get { return mEnigma; }
            set {
                if (mEnigma != value) {
                    mEnigma = value;
                    // The list view gets the same instance so that both work against one address
                    // book.
                    addressBookListView.Enigma = value;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public AddressBookEntryClr SenderAddressEntry {
            get { return mSenderAddressEntry; }
            set { mSenderAddressEntry = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public AddressBookEntryClr[] AddressEntries {
            get { return mAddressEntries; }
            // Null becomes an empty array, so the loops over the entries never meet null.
            set { mAddressEntries = value ?? new AddressBookEntryClr[0]; }
        }

        /// <summary>
        /// Caption before the sender's name; "Sender" unless the caller sets another (a backup
        /// names who created it).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public string SourceTitle {
            get { return mSourceTitle ?? Localize.Standard_Sender_25FC6F8CE60749A8AD89DA162804FBEA; }
            set { mSourceTitle = value; }
        }

        /// <summary>
        /// True while the rows to take hold at least one ready entry.
        /// </summary>
        [Browsable(false)]
        public bool Processable {
            get { return mProcessable; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Marks every entry against the current address book and shows them, the sender and the
        /// count of ready entries and issues.
        /// </summary>
        public void OptimizeUI() {
            // A counter rather than a flag, so nested or re-entrant calls still leave it at zero
            // when the outermost call ends.
            DisableNotifyCount += 1;
            try {
                // Both maps are cleared first, so statuses from a previous entry array do not
                // linger for IDs that are no longer shown.
                addressBookListView.EntryStatus.Clear();
                addressBookListView.EntryStatusText.Clear();
                int ready = 0;
                foreach (AddressBookEntryClr entry in AddressEntries) {
                    AddressBookListView.Status status = PrvStatusOf(entry);
                    // The text for new entries; a row later switched to Sender keeps this text.
                    string text = Localize.Button_NewAccount_65C9C8CCF2694381AFA69B5DC3DBAD08;
                    switch (status) {
                        case AddressBookListView.Status.Merge: text = Localize.Standard_Merge_65469F8D689C45D1B991B200C5839A34; break;
                        case AddressBookListView.Status.Conflict: text = Localize.Title_KeyAlreadyExists_53A783C082CA4B038349E61E02E7BF33; break;
                        case AddressBookListView.Status.ConflictWithRoot: text = Localize.Title_RootKeyAlreadyExists_DDFF78F5782A49A4AC7DFC7D632827E3; break;
                        case AddressBookListView.Status.Error: text = Localize.Title_DefectiveKey_3AD930A6E93F48FDAD5364C80F8D6698; break;
                    }
                    // Ready is counted before the Sender substitution, which changes nothing here
                    // because Sender is also ready.
                    if (PrvReady(status)) {
                        ready++;
                    }
                    // the sender's own row is shown as sender while it is new
                    if (status == AddressBookListView.Status.Normal && SenderAddressEntry != null && entry.ID == SenderAddressEntry.ID) {
                        status = AddressBookListView.Status.Sender;
                    }
                    addressBookListView.EntryStatus[entry.ID] = status;
                    addressBookListView.EntryStatusText[entry.ID] = text;
                }
                senderLabel.Values.Text = SourceTitle + ": " + (SenderAddressEntry == null ? "" : SenderAddressEntry.LongName);
                // The second number is every entry that is not ready; for example, 5 entries with
                // 3 ready give 3 and 2.
                statusLabel.Values.Text = string.Format(Localize.Title_ImportStatus_A0694CB2EA02436288E8476FC8528BC5, ready, AddressEntries.Length - ready);
                addressBookListView.AddressEntryFilter = PropPageAddressBook.FilterFlags.AllItems;
                addressBookListView.Entries = AddressEntries;
                addressBookListView.Update();
            } finally {
                DisableNotifyCount -= 1;
            }
            // Outside the try, so it runs with the counter back to zero and after every status is
            // stored.
            PrvUpdateProcessable();
        }

        public AddressBookEntryClr[] GetImportNewEntries() {
            return PrvImportEntries(false);
        }

        public AddressBookEntryClr[] GetImportMergeEntries() {
            return PrvImportEntries(true);
        }

        #endregion

        #region Private Methods

        private AddressBookListView.Status PrvStatusOf(AddressBookEntryClr entry) {
            // The checks run in a fixed order, and the first match wins: unreadable key, then
            // unknown ID, then root, then fingerprint. For example, an incoming copy of an own
            // account that carries no private key is ConflictWithRoot even when its public key
            // matches.
            if (!Enigma.CheckRV(entry.Mystery)) {
                return AddressBookListView.Status.Error;
            }
            AddressBookEntryClr known = Enigma.GetAddressBookEntry(entry.ID);
            if (known == null) {
                return AddressBookListView.Status.Normal;
            }
            // An incoming entry that does carry a private key falls through to the fingerprint
            // check.
            if (known.Rooted && !entry.Rooted) {
                return AddressBookListView.Status.ConflictWithRoot;
            }
            // Compares the public key fingerprints; the same ID with the same key is a merge.
            if (known.Hash != entry.Hash) {
                return AddressBookListView.Status.Conflict;
            }
            return AddressBookListView.Status.Merge;
        }

        private static bool PrvReady(AddressBookListView.Status status) {
            // Only Conflict, ConflictWithRoot and Error are left out.
            return status == AddressBookListView.Status.Normal || status == AddressBookListView.Status.Sender
                || status == AddressBookListView.Status.Merge;
        }

        /// <summary>
        /// Splits the ready entries by whether they are merges, in the order of AddressEntries. For
        /// example, with statuses Normal, Merge and Conflict and no selection, false returns the
        /// first entry and true returns the second. If only the third row is selected, both calls
        /// return nothing.
        /// </summary>
        private AddressBookEntryClr[] PrvImportEntries(bool merge) {
            List<AddressBookEntryClr> result = new List<AddressBookEntryClr>();
            // The selection is read once per call; an empty selection means that every ready row
            // counts.
            List<Guid> selected = new List<Guid>(addressBookListView.SelectedEntries);
            foreach (AddressBookEntryClr entry in AddressEntries) {
                AddressBookListView.Status status;
                // An entry with no stored status is skipped the same way as one that is not ready.
                if (!addressBookListView.EntryStatus.TryGetValue(entry.ID, out status) || !PrvReady(status)) {
                    continue;
                }
                if (selected.Count > 0 && !selected.Contains(entry.ID)) {
                    continue;
                }
                // Sender and Normal both go to the new list.
                if ((status == AddressBookListView.Status.Merge) == merge) {
                    result.Add(entry);
                }
            }
            return result.ToArray();
        }

        private void PrvUpdateProcessable() {
            // Both calls read the same statuses and selection, so together they cover every ready
            // entry that is being taken.
            bool processable = GetImportNewEntries().Length + GetImportMergeEntries().Length > 0;
            if (processable != mProcessable) {
                mProcessable = processable;
                OnProcessableChanged(EventArgs.Empty);
            }
        }

        private void addressBookListView_SelectionChanged(object sender, EventArgs e) {
            // Both guards must pass: it must be outside BeginInit/EndInit and not inside
            // OptimizeUI.
            if (Initialized && DisableNotifyCount == 0) {
                PrvUpdateProcessable();
            }
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent() {
            this.senderLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.statusLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.addressBookListView = new AddressBookListView();
            ((System.ComponentModel.ISupportInitialize)(this.addressBookListView)).BeginInit();
            this.SuspendLayout();
            // 
            // senderLabel
            // 
            this.senderLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.senderLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            this.senderLabel.Name = "senderLabel";
            this.senderLabel.Size = new System.Drawing.Size(600, 24);
            this.senderLabel.TabIndex = 0;
            // 
            // statusLabel
            // 
            this.statusLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(600, 24);
            this.statusLabel.TabIndex = 2;
            // 
            // addressBookListView
            // 
            this.addressBookListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addressBookListView.Name = "addressBookListView";
            this.addressBookListView.ShowFilterControl = false;
            this.addressBookListView.TabIndex = 1;
            this.addressBookListView.SelectionChanged += new System.EventHandler(this.addressBookListView_SelectionChanged);
            // 
            // ImportAddressEntriesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.addressBookListView);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.senderLabel);
            this.Name = "ImportAddressEntriesControl";
            this.Size = new System.Drawing.Size(600, 300);
            ((System.ComponentModel.ISupportInitialize)(this.addressBookListView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
