/*
 * Shows an address book as a sortable, filterable details list inside a user control, with a
 * filter text box docked above it. Rows come from the assigned Entries array or, when that is
 * null, from the linked MedullaEnigmaClr, whose AddressBookModifiedCounter lets a rebuild be
 * skipped when nothing has changed. Every path that changes rows leads into BuildLVEntries, which
 * copies, sorts, filters and re-creates all items, then restores the earlier selection by ID.
 * DisableNotifyCount is shared by all these paths and mutes SelectionChanged and filter-text
 * handlers while the control changes its own state. Typed filter text is applied only on the 200
 * ms timer tick while the box has focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

using melveLia.MedullaEnigmaServiceClr.Properties;
using melveLia.MedullaClr;

namespace melveLia.MedullaEnigmaServiceClr {
    /// <summary>
    /// Implements ISupportInitialize so that a designer can set properties between BeginInit and
    /// EndInit, and EndInit then builds the rows once.
    /// </summary>
    public class AddressBookListView : UserControl, ISupportInitialize {
        /// <summary>
        /// A nesting counter rather than a flag. Each muted section adds one and later subtracts
        /// one, so BuildLVEntries can call SelectListViewItems, which mutes again, and
        /// notifications resume only when the count is back at 0.
        /// </summary>
        private int DisableNotifyCount = 0;

        /// <summary>
        /// Starts as true so a control created without BeginInit/EndInit still reacts to events.
        /// BeginInit clears it until EndInit runs.
        /// </summary>
        private bool Initialized = true;

        /// <summary>
        /// Placeholder shown when no filter is typed. SetLocalizeText replaces it, and
        /// filterTextBox_Enter compares against it to decide whether to blank the box.
        /// </summary>
        private string ClearFilterText = "<Filter>";
        private string PrePatternText = ""; // filter as user typed it
        private string PatternText = ""; // uppper, cleaned filter

        /// <summary>
        /// Index into listView.Columns that CompareEntry uses. 1 is the last-name column; 0 is
        /// never stored, because listView_ColumnClick maps it to 1.
        /// </summary>
        private int SortColumIndex = 1;
        private bool SortOrderInv = false;

        /// <summary>
        /// Last AddressBookModifiedCounter seen. BuildLVEntries(bool) skips fetching from Enigma
        /// while the counter still equals this value and force is false.
        /// </summary>
        private uint AddressBookMC = 0;

        /// <summary>
        /// Decides which account kinds are shown. BuildLVEntries keeps a rooted entry only if the
        /// PrimaryItems bit is set here, and any other entry only if ImportedItems is set.
        /// </summary>
        private PropPageAddressBook.FilterFlags mFilter = PropPageAddressBook.FilterFlags.AllItems;

        /// <summary>
        /// Per-entry marking applied by MakeLVI. ConflictWithRoot is drawn the same as Conflict,
        /// and Normal gets no styling.
        /// </summary>
        public enum Status {
            Normal = 0, 
            Sender, 
            Conflict, 
            ConflictWithRoot, 
            Error, 
            Merge 
        }

        private Font mBoldFont;

        /// <summary>
        /// Callers fill this through EntryStatus. It is read only while rows are rebuilt, so edits
        /// appear after Update or another rebuild.
        /// </summary>
        private Dictionary<Guid, Status> mEntryStatus;

        private Dictionary<Guid, string> mEntryStatusText;

        private EventHandler mChoosen;
        private EventHandler mSelectionChanged;

        private MedullaEnigmaClr mEnigma = null;
        private KryptonContextMenu mKryptonContextMenu = null;

        /// <summary>
        /// When non-null, this array replaces the Enigma address book as the row source, and the
        /// handlers for address-book and active-account events then do nothing.
        /// </summary>
        private AddressBookEntryClr[] mEntries = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader lastNameHeader;
        private System.Windows.Forms.ColumnHeader firstNameHeader;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox filterTextBox;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny searchImageSpecAny;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny clearButtonSpecAny;
        private System.Windows.Forms.Timer filterUpdateTimer;
        private System.Windows.Forms.ColumnHeader emailHeader;
        private System.Windows.Forms.ColumnHeader companyHeader;
        private System.Windows.Forms.ColumnHeader azHeader;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ColumnHeader statusHeader;
        private System.Windows.Forms.ColumnHeader keyTypeHeader;
        private System.Windows.Forms.ColumnHeader dateHeader;
        
        public AddressBookListView() {
            InitializeComponent();

            mEntryStatus = new Dictionary<Guid, Status>();
            mEntryStatusText = new Dictionary<Guid, string>();
        }

        /// <summary>
        /// Setting Enigma to null unsubscribes from its events, so the Enigma object no longer
        /// holds a reference to this control. The delegates subscribed to this control's own events
        /// are dropped as well.
        /// </summary>
        private void PrvDispose() {
            Enigma = null;
            KryptonContextMenu = null;

            mChoosen = null;
            mSelectionChanged = null;

            if (mBoldFont != null) {
                mBoldFont.Dispose();
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                PrvDispose();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ISupportInitialize Members

        public void BeginInit() {
            Initialized = false;
        }

        public void EndInit() {
            // The bold font is derived from the Font in effect at EndInit. MakeLVI uses it for the
            // active row and for sender rows.
            mBoldFont = new Font(Font, FontStyle.Bold);
            Initialized = true;
            if (!DesignMode) {
                // SetLocalizeText must run before ClearFilter, so that the placeholder ClearFilter
                // writes back is the localized one.
                SetLocalizeText();
                ClearFilter();
                BuildLVEntries(true);
            }
        }

        #endregion

        #region events

        /// <summary>
        /// Explicit accessors keep the handlers in mChoosen. The event is raised on a double-click
        /// or on Enter in the list.
        /// </summary>
        public event EventHandler Choosen {
            add { mChoosen = (EventHandler)Delegate.Combine(mChoosen, value); }
            remove { mChoosen = (EventHandler)Delegate.Remove(mChoosen, value); }
        }

        public event EventHandler SelectionChanged {
            add { mSelectionChanged = (EventHandler)Delegate.Combine(mSelectionChanged, value); }
            remove { mSelectionChanged = (EventHandler)Delegate.Remove(mSelectionChanged, value); }
        }

        public void OnSelectionChanged(EventArgs e) {
            if (mSelectionChanged != null) {
                mSelectionChanged(this, e);
            }
        }

        public void OnChoosen(EventArgs e) {
            if (mChoosen != null) {
                mChoosen(this, e);
            }
        }

        #endregion

        #region Properties

        [System.ComponentModel.Category("Linking")]
        public MedullaEnigmaClr Enigma {
            get { return mEnigma; }
            // Unsubscribes from the old instance before subscribing to the new one, so handlers
            // are never attached twice. Assigning the same instance does nothing.
            set {
                if (mEnigma != value) {
                    if (mEnigma != null) {
                        mEnigma.AddressBookChanged -= mEnigma_AddressBookChanged;
                        mEnigma.ActiveAccountChanged -= mEnigma_ActiveAccountChanged;
                    }
                    mEnigma = value;
                    if (mEnigma != null) {
                        mEnigma.AddressBookChanged += mEnigma_AddressBookChanged;
                        mEnigma.ActiveAccountChanged += mEnigma_ActiveAccountChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds only when rows come from Enigma. Passing true makes the rebuild happen even if
        /// AddressBookModifiedCounter is unchanged, which keeps the bold active row in step with
        /// GetActiveAcountID.
        /// </summary>
        private void mEnigma_ActiveAccountChanged(object sender, EventArgs e) {
            if (Initialized && DisableNotifyCount == 0 && Entries == null) {
                BuildLVEntries(true);
            }
        }

        /// <summary>
        /// Passes false, so rows are refetched only if AddressBookModifiedCounter has moved since
        /// the last fetch.
        /// </summary>
        private void mEnigma_AddressBookChanged(object sender, EventArgs e) {
            if (Initialized && DisableNotifyCount == 0 && Entries == null) {
                BuildLVEntries(false);
            }
        }

        [System.ComponentModel.Category("Linking")]
        public KryptonContextMenu KryptonContextMenu {
            get { return mKryptonContextMenu; }
            set {
                mKryptonContextMenu = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Guid SelectedEntry {
            get {
                // Returns Guid.Empty both when nothing is selected and when several rows are
                // selected. Tag always holds the entry ID set in MakeLVI.
                if (listView.SelectedIndices.Count != 1) {
                    return Guid.Empty;
                }
                int index = listView.SelectedIndices[0];
                return (Guid)listView.Items[index].Tag;
            }
            set {
                // Refreshes the rows first so the ID is looked up in the current list. If the ID
                // is absent or filtered out, index is -1 and the selection is simply cleared.
                BuildLVEntries(false);
                int index = IndexOfLVEntry(value);
                // Nothing changes and no event fires when that single row is already selected.
                // Otherwise the list handler is muted while clearing and adding, and exactly one
                // SelectionChanged is raised afterwards.
                if (listView.SelectedIndices.Count != 1 || listView.SelectedIndices[0] != index) {
                    DisableNotifyCount += 1;
                    listView.SelectedIndices.Clear();
                    if (index >= 0) {
                        listView.SelectedIndices.Add(index);
                    }
                    DisableNotifyCount -= 1;
                    OnSelectionChanged(EventArgs.Empty);
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid[] SelectedEntries {
            get {
                // Returns an empty array when nothing is selected. BuildLVEntries reads this
                // before clearing the items so it can restore the selection.
                Guid[] result = new Guid[listView.SelectedIndices.Count];
                for (int i=0; i<listView.SelectedIndices.Count; i++) {
                    result[i] = (Guid)listView.Items[listView.SelectedIndices[i]].Tag;
                }
                return result;
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public AddressBookEntryClr[] Entries {
            get { return mEntries; }
            set {
                // Only a different array reference triggers a rebuild. Changing the contents of
                // the same array needs Update.
                if (mEntries != value) {
                    mEntries = value;
                    if (Initialized && DisableNotifyCount == 0) {
                        BuildLVEntries(true);
                    }
                }
            }
        }

        public IDictionary<Guid, Status> EntryStatus {
            get { return mEntryStatus; }
        }

        public IDictionary<Guid, string> EntryStatusText {
            get { return mEntryStatusText; }
        }


        public PropPageAddressBook.FilterFlags AddressEntryFilter {
            get { return mFilter; }
            // Setting the filter does not rebuild by itself. It takes effect on the next
            // BuildLVEntries, for example through Update.
            set {
                mFilter = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Browsable(true)]
        public bool ShowFilterControl {
            get { return filterTextBox.Visible; }
            set { filterTextBox.Visible = value; }
        }

        #endregion

        /// <summary>
        /// Clears the filter.
        /// </summary>
        public void ClearFilter() {
            // The placeholder is written while notifications are muted, so
            // filterTextBox_TextChanged does not record it as typed text. SetNamePattern("") then
            // rebuilds only if a pattern was active.
            DisableNotifyCount += 1;
            filterTextBox.Text = ClearFilterText;
            clearButtonSpecAny.Visible = false;
            DisableNotifyCount -= 1;
            SetNamePattern("");
        }

        #region  Filter & SetNamePattern

        private void BeginFilter() {
            // Starts the timer only once per focus. The gold colour signals that typing is being
            // applied.
            if (!filterUpdateTimer.Enabled) {
                filterUpdateTimer.Start();
                UpdateFilterControlColors();
            }
        }

        private void EndFilter() {
            if (filterUpdateTimer.Enabled) {
                filterUpdateTimer.Stop();
                UpdateFilterControlColors();
            }
        }

        private void UpdateFilterControlColors() {
            // The box stays gold while the timer runs or a pattern is set, so an active filter
            // remains visible after the box loses focus.
            if (filterUpdateTimer.Enabled || !string.IsNullOrEmpty(PatternText)) {
                filterTextBox.StateCommon.Back.Color1 = Color.Gold;
                filterTextBox.StateCommon.Content.Color1 = Color.Black;
            } else {
                filterTextBox.StateCommon.Back.Color1 = BackColor;
                filterTextBox.StateCommon.Content.Color1 = ForeColor;
            }
        }

        private void SetPreNamePattern(string text) {
            PrePatternText = text;
        }

        private void SetNamePattern(string text) {
            // Normalizes to upper case without outer spaces, to match FilterMatch, which compares
            // against upper-cased fields. For example, " smi " and "SMI" both become "SMI". A
            // rebuild happens only when the normalized text differs, so repeated ticks with the
            // same text cost nothing.
            text = text.ToUpper().Trim();
            if (PatternText != text) {
                PatternText = text;
                BuildLVEntries(true);
            }
            UpdateFilterControlColors();
        }

        #endregion

        #region BuildLVEntries

        private string KeyTypeText(AddressBookEntryClr item) {
            return item.Rooted ? Localize.Title_PrimaryAccount_A11D521ABC694EB1A42674B9A40EC611
                : Localize.Title_ImportedAccount_9986DB663D074CE4AAA8F138C8A79B55;
        }

        private string DateTextFrom(DateTime dt) {
            // DateTime.MinValue means there is no creation date and yields an empty cell. Other
            // values are converted to local time and shown as a short date plus a short time.
            if (DateTime.MinValue == dt) {
                return "";
            } else {
                DateTime local = dt.ToLocalTime();
                return local.ToShortDateString() + " " + local.ToShortTimeString();
            }
        }

        /// <summary>
        /// Builds one row whose first cell is the empty icon column, followed by seven cells in the
        /// column order of InitializeComponent. Tag holds the ID so a selection can be mapped back
        /// to an entry.
        /// </summary>
        private ListViewItem MakeLVI(AddressBookEntryClr item, bool active) {
            bool empty = item.Empty;
            ListViewItem lvi = new ListViewItem();
            string status = "";
            if (EntryStatusText.ContainsKey(item.ID)) {
                status = EntryStatusText[item.ID];
            }
            lvi.SubItems.Add(empty ? "< - >" : item.LastName);
            lvi.SubItems.Add(item.FirstName);
            lvi.SubItems.Add(item.Email);
            lvi.SubItems.Add(item.Company);
            lvi.SubItems.Add(status);
            lvi.SubItems.Add(KeyTypeText(item));
            lvi.SubItems.Add(DateTextFrom(item.CreatedDate));
            lvi.Tag = item.ID;
            // The active account wins over any EntryStatus value. ImageIndex values refer to
            // imageList1 positions, in the order set in InitializeComponent.
            if (active) {
                lvi.Font = mBoldFont;
                lvi.ImageIndex = 0; // active account
            } else if (mEntryStatus.ContainsKey(item.ID)) {
                switch(mEntryStatus[item.ID]) {
                    case Status.Sender:
                        lvi.Font = mBoldFont;
                        lvi.ImageIndex = 1; // sender
                        break;
                    case Status.Conflict:
                    case Status.ConflictWithRoot:
                        lvi.ImageIndex = 2; // conflict
                        lvi.BackColor = Color.DarkRed;
                        break;
                    case Status.Error:
                        lvi.ImageIndex = 3; // error
                        lvi.BackColor = Color.DarkRed;
                        break;
                    case Status.Merge:
                        lvi.ImageIndex = 4; // merge
                        lvi.ForeColor = Color.YellowGreen; // green
                        break;
                    default:
                        break;
                }
            }
            return lvi;
        }

        /// <summary>
        /// Column numbers match listView.Columns: 2 is first name, 3 e-mail, 4 company, 6 the
        /// localized key-type text and 7 the creation date. Columns 0, 1, 5 and any other value
        /// compare by last name.
        /// </summary>
        private int CompareEntry(AddressBookEntryClr a, AddressBookEntryClr b, int column) {
            int result = 0;
            switch (column) {
                case 2:
                    result = string.Compare(a.FirstName, b.FirstName);
                    break;
                case 3:
                    result = string.Compare(a.Email, b.Email);
                    break;
                case 4:
                    result = string.Compare(a.Company, b.Company);
                    break;
                case 6:
                    result = string.Compare(KeyTypeText(a), KeyTypeText(b));
                    break;
                case 7:
                    result = DateTime.Compare(a.CreatedDate, b.CreatedDate);
                    break;
                case 0:
                case 1: // LastName 
                case 5: // status, sorted by LastName
                default:
                    result = string.Compare(a.LastName, b.LastName);
                    break;
            }
            return result;
        }

        private int CompareEntry(AddressBookEntryClr a, AddressBookEntryClr b) {
            int result = CompareEntry(a, b, SortColumIndex);
            // After the chosen column, columns 1 to 4 break ties in turn, stopping at the first
            // difference. Example: when sorting by company (4), two rows from the same company are
            // compared by last name, then first name, then e-mail. The inversion applies to the
            // final result, so tie-breaks are reversed too.
            for (int i = 1; i < 5 && result == 0; i++) {
                result = CompareEntry(a, b, i);
            }
            if (SortOrderInv) {
                result = -result;
            }
            return result;
        }

        private bool FilterMatch(AddressBookEntryClr item) {
            // Splits the pattern at spaces, commas, semicolons and tabs. Any single token found
            // inside the upper-cased last name, first name, e-mail or company is a match. Example:
            // "SMI, ACME" matches a row whose last name contains SMI or whose company contains
            // ACME. A pattern made only of separators, such as ",", has no tokens and matches
            // nothing.
            string[] names = PatternText.Split(new char[] { ' ', ',', ';', '\t' });
            foreach (string n1 in names) {
                string n = n1.Trim();
                if (n.Length == 0) {
                    continue;
                }
                if (item.LastName.ToUpper().IndexOf(n) >= 0) {
                    return true;
                }
                if (item.FirstName.ToUpper().IndexOf(n) >= 0) {
                    return true;
                }
                if (item.Email.ToUpper().IndexOf(n) >= 0) {
                    return true;
                }
                if (item.Company.ToUpper().IndexOf(n) >= 0) {
                    return true;
                }
            }
            return false;
        }


        private void BuildLVEntries(AddressBookEntryClr[] entries) {
            // The selection is captured before Items.Clear destroys it, so it can be reapplied by
            // ID afterwards.
            Guid[] selectedIDs = SelectedEntries;
            Guid activeId = Enigma.GetActiveAcountID();
            AddressBookEntryClr[] sorted;
            bool notify = false;
               
            // A copy is sorted, so the source array, whether Entries or the one from Enigma, keeps
            // its order. A null array shows an empty list.
            if (entries == null) {
                sorted = new AddressBookEntryClr[0];
            } else {
                sorted = new AddressBookEntryClr[entries.Length];
                Array.Copy(entries, sorted, entries.Length);
            }
            Array.Sort(sorted, (a, b) => {
                return CompareEntry(a, b);
            });
            try {
                DisableNotifyCount += 1;
                listView.Items.Clear();
                PropPageAddressBook.FilterFlags entryFilterFlags = 0;
                foreach (AddressBookEntryClr ab in sorted) {
                    // Each entry gets exactly one kind bit, PrimaryItems if rooted and
                    // ImportedItems otherwise, and that bit is tested against AddressEntryFilter.
                    entryFilterFlags = 0;
                    if (ab.Rooted) {
                        entryFilterFlags |= PropPageAddressBook.FilterFlags.PrimaryItems;
                    } else {
                        entryFilterFlags |= PropPageAddressBook.FilterFlags.ImportedItems;
                    }
                    if ((AddressEntryFilter & entryFilterFlags) != 0) {
                        if (string.IsNullOrEmpty(PatternText) || FilterMatch(ab)) {
                            listView.Items.Add(MakeLVI(ab, ab.ID == activeId));
                        }
                    }
                }
                // SelectListViewItems returns false when any previously selected ID no longer has
                // a row, for example because the filter now hides it. Only then is
                // SelectionChanged raised, and only after the counter is back down.
                notify = !SelectListViewItems(selectedIDs);
            } finally {
                DisableNotifyCount -= 1;
            }
            // wenn die Selektion ge‰ndert wurde, feuern
            if (notify) {
                OnSelectionChanged(EventArgs.Empty);
            }
        }

        public void Update() {
            // Always forces a full rebuild and bypasses the AddressBookModifiedCounter check. This
            // is how edits to EntryStatus, EntryStatusText or AddressEntryFilter become visible.
            BuildLVEntries(true);
        }

        private void BuildLVEntries(bool force) {
            // Does nothing without Enigma, because the active-account ID comes from it even when
            // Entries is set. With Entries set it always rebuilds; otherwise it refetches only
            // when force is true or the counter has moved. Example: AddressBookMC is 7, the
            // counter is still 7 and force is false, so no work is done.
            if (Enigma != null) {
                if (Entries != null) {
                    BuildLVEntries(Entries);
                } else {
                    uint mc = Enigma.AddressBookModifiedCounter;
                    if (mc != AddressBookMC || force) {
                        AddressBookMC = mc;
                        BuildLVEntries(Enigma.GetAddressBookEntries());
                    }
                }
            }
        }

        #endregion // BuildLVEntries

        #region LV Helper

        private void UpdateColumnHeaderText() {
            string[] headers = { "",
                Localize.Title_LastName_7544E2907C3847CBA05D820AD7D910CF,
                Localize.Title_FirstName_EC7D8522E1A144BBAD69ED45EA985995,
                Localize.Title_EmailAddr_824073FAC3774B72B54763373133FAB3,
                Localize.Title_Company_844374A1A0D54078AB8DD8D5870D46E2,
                Localize.Title_Status_F79E8EC3B3EC4077BD9C4EEDD25C2D31,
                Localize.Title_AccountType_06D533A44E0C4646B12DDB2EDC6F5906,
                Localize.Title_CreatedOn_3813A41559D14838B4C9D7AA711B6B06 };
            // The marker is chosen per column: index 1 (no prefix) for unsorted columns, 0 ("v ")
            // for the sort column when not reversed, and 2 ("^ ") when SortOrderInv is set.
            // Example: a reversed sort by e-mail gives column 3 the text "^ " plus its title. The
            // eight titles must stay in the same order as listView.Columns.
            string[] texts = { "v ", "", "^ " };
            for (int index = 0; index < headers.Length; index++) {
                int i = 1;
                if (SortColumIndex == index) {
                    i = SortOrderInv ? 2 : 0;
                }
                listView.Columns[index].Text = texts[i] + headers[index];
            }

        }

        private int IndexOfLVEntry(Guid id) {
            // Searches from the last row backwards. The loop ends at -1 when no Tag equals the ID,
            // and callers treat that as the entry not being shown.
            int index = listView.Items.Count;
            while (--index >= 0) {
                if ((Guid)listView.Items[index].Tag == id) {
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Rebuilds the selection from IDs while muted. IDs without a row are skipped, and the
        /// method returns false if any was skipped; an empty array returns true.
        /// </summary>
        private bool SelectListViewItems(Guid[] ids) {
            bool skipped = false;
            try {
                DisableNotifyCount += 1;
                listView.SelectedIndices.Clear();
                int index;
                foreach (Guid id in ids) {
                    index = IndexOfLVEntry(id);
                    if (index < 0) {
                        skipped = true;
                    } else {
                        listView.SelectedIndices.Add(index);
                    }
                }
            } finally {
                DisableNotifyCount -= 1;
            }
            return !skipped;
        }

        private void SetLocalizeText() {
            // Called from EndInit. From then on, ClearFilter and filterTextBox_Enter use this
            // localized placeholder.
            ClearFilterText = "<" + Localize.Standard_Filter_8467DA1283FC4E38956CF9556FC86F6C + ">";
            filterTextBox.Text = ClearFilterText;
        }

        #endregion


        #region Event Handlers

        private void ShowContextMenu(Point position) {
            // Does nothing when no KryptonContextMenu is linked. The position must be in screen
            // coordinates.
            if (KryptonContextMenu != null) {
                KryptonContextMenu.Show(this, position);
            }
        }

        #endregion

        #region Event Handling for Controls


        private void AddressBookListView_Load(object sender, EventArgs e) {
            // Outside the designer, sets the sort markers on the headers and loads the rows when
            // the control loads.
            if (!DesignMode && !Medulla.IsInDesigner) {
                UpdateColumnHeaderText();
                BuildLVEntries(true);
            }
        }

        private void listView_DoubleClick(object sender, EventArgs e) {
            OnChoosen(e); // Select Address
        }

        private void listView_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                OnChoosen(e); // Select Address if ENTER
            }
        }

        private void filterTextBox_TextChanged(object sender, EventArgs e) {
            // Only records the text; filterUpdateTimer_Tick applies it. The guard ignores text the
            // control writes itself while DisableNotifyCount is raised.
            if (Initialized && DisableNotifyCount == 0) {
                SetPreNamePattern(filterTextBox.Text); // nur, wenn der User getippt hat!
            }
        }

        private void filterTextBox_Enter(object sender, EventArgs e) {
            // Blanks the placeholder so the user types into an empty box, then starts periodic
            // filtering.
            clearButtonSpecAny.Visible = true;
            if (filterTextBox.Text == ClearFilterText) {
                filterTextBox.Text = "";
            }
            BeginFilter();
        }

        private void filterTextBox_Leave(object sender, EventArgs e) {
            // An empty box on leaving restores the placeholder and clears the pattern. Non-empty
            // text stays active as the filter.
            EndFilter();
            if (string.IsNullOrEmpty(filterTextBox.Text)) {
                ClearFilter();
            }
        }

        private void filterUpdateTimer_Tick(object sender, EventArgs e) {
            // Runs every 200 ms while the box has focus. SetNamePattern rebuilds only if the text
            // has changed, so idle ticks are cheap.
            SetNamePattern(PrePatternText);
        }

        private void clearButtonSpecAny_Click(object sender, EventArgs e) {
            // If the box has focus, moving focus to the list triggers filterTextBox_Leave, which
            // stops the timer.
            ClearFilter();
            listView.Focus();
        }

        private void listView_ColumnClick(object sender, ColumnClickEventArgs e) {
            // e.Column is the index in listView.Columns, so reordered columns still map to the
            // right CompareEntry case. The icon column 0 sorts like last name. Clicking the
            // current sort column toggles the direction; a new column starts unreversed.
            int i = e.Column;
            if (i == 0) {
                i = 1;
            }
            if (SortColumIndex == i) {
                SortOrderInv = !SortOrderInv;
            } else {
                SortColumIndex = i;
                SortOrderInv = false;
            }
            UpdateColumnHeaderText();
            BuildLVEntries(true);
        }

        private void listView_SelectedIndexChanged(object sender, EventArgs e) {
            // Forwards selection changes made by the user. Changes made by the control itself are
            // muted by DisableNotifyCount.
            if (Initialized && DisableNotifyCount == 0) {
                OnSelectionChanged(EventArgs.Empty);
            }
        }

        private void listView_KeyDown(object sender, KeyEventArgs e) {
            if (e.Handled) {
                return;
            }
            // The Apps key opens the context menu below the focused row's left edge, converted to
            // screen coordinates, and is consumed. Other keys go on to this control's OnKeyDown,
            // so KeyDown subscribers on the control also see keys pressed in the list.
            switch (e.KeyCode) {
                case Keys.Apps:
                    if (listView.FocusedItem != null) {
                        ShowContextMenu(listView.PointToScreen(new Point(listView.FocusedItem.Bounds.X, listView.FocusedItem.Bounds.Bottom)));
                    }
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
                default:
                    break;
            }
            if (!e.Handled) {
                OnKeyDown(e);
            }
        }

        private void listView_MouseUp(object sender, MouseEventArgs e) {
            // Any mouse release that includes the right button shows the menu at the pointer,
            // converted from list coordinates to screen coordinates.
            if ((e.Button & System.Windows.Forms.MouseButtons.Right) != 0) {
                ShowContextMenu(listView.PointToScreen(e.Location));
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The column order here fixes the indices used by CompareEntry, MakeLVI and
        /// UpdateColumnHeaderText. The imageList1 order fixes the ImageIndex values in MakeLVI, and
        /// the timer Interval sets the filter delay.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressBookListView));
            this.listView = new System.Windows.Forms.ListView();
            this.azHeader = new System.Windows.Forms.ColumnHeader();
            this.lastNameHeader = new System.Windows.Forms.ColumnHeader();
            this.firstNameHeader = new System.Windows.Forms.ColumnHeader();
            this.emailHeader = new System.Windows.Forms.ColumnHeader();
            this.companyHeader = new System.Windows.Forms.ColumnHeader();
            this.statusHeader = new System.Windows.Forms.ColumnHeader();
            this.keyTypeHeader = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.filterTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.searchImageSpecAny = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.clearButtonSpecAny = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.filterUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.dateHeader = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.AllowColumnReorder = true;
            this.listView.BackColor = System.Drawing.Color.Gray;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.azHeader,
                this.lastNameHeader,
                this.firstNameHeader,
                this.emailHeader,
                this.companyHeader,
                this.statusHeader,
                this.keyTypeHeader,
                this.dateHeader});
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.ForeColor = System.Drawing.Color.White;
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(0, 24);
            this.listView.Name = "listView";
            this.listView.ShowItemToolTips = true;
            this.listView.Size = new System.Drawing.Size(918, 126);
            this.listView.SmallImageList = this.imageList1;
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            this.listView.DoubleClick += new System.EventHandler(this.listView_DoubleClick);
            this.listView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView_MouseUp);
            this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
            this.listView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listView_KeyUp);
            this.listView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView_KeyDown);
            // 
            // azHeader
            // 
            this.azHeader.Text = "";
            this.azHeader.Width = 30;
            // 
            // lastNameHeader
            // 
            this.lastNameHeader.Text = "Last Name";
            this.lastNameHeader.Width = 120;
            // 
            // firstNameHeader
            // 
            this.firstNameHeader.Text = "First Name";
            this.firstNameHeader.Width = 120;
            // 
            // emailHeader
            // 
            this.emailHeader.Text = "Email";
            this.emailHeader.Width = 120;
            // 
            // companyHeader
            // 
            this.companyHeader.Text = "Company";
            this.companyHeader.Width = 120;
            // 
            // statusHeader
            // 
            this.statusHeader.Text = "Status";
            this.statusHeader.Width = 120;
            // 
            // keyTypeHeader
            // 
            this.keyTypeHeader.Text = "Key Type";
            this.keyTypeHeader.Width = 80;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "user_silhouette16.png");
            this.imageList1.Images.SetKeyName(1, "information_white16.png");
            this.imageList1.Images.SetKeyName(2, "books_stack16.png");
            this.imageList1.Images.SetKeyName(3, "minus_circle16.png");
            this.imageList1.Images.SetKeyName(4, "arrow_merge_270_left16.png");
            // 
            // filterTextBox
            // 
            this.filterTextBox.AlwaysActive = false;
            this.filterTextBox.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
                this.searchImageSpecAny,
                this.clearButtonSpecAny});
            this.filterTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.filterTextBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.filterTextBox.Location = new System.Drawing.Point(0, 0);
            this.filterTextBox.Name = "filterTextBox";
            this.filterTextBox.Size = new System.Drawing.Size(918, 24);
            this.filterTextBox.TabIndex = 2;
            this.filterTextBox.Text = "<Filter>";
            this.filterTextBox.Enter += new System.EventHandler(this.filterTextBox_Enter);
            this.filterTextBox.Leave += new System.EventHandler(this.filterTextBox_Leave);
            this.filterTextBox.TextChanged += new System.EventHandler(this.filterTextBox_TextChanged);
            // 
            // searchImageSpecAny
            // 
            this.searchImageSpecAny.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.searchImageSpecAny.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            this.searchImageSpecAny.Image = Resources.search16;
            this.searchImageSpecAny.UniqueName = "E8B141D3A45C49AF3B8F23CB48D92185";
            // 
            // clearButtonSpecAny
            // 
            this.clearButtonSpecAny.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.Close;
            this.clearButtonSpecAny.UniqueName = "19792BDB308345147CB56AD75729774F";
            this.clearButtonSpecAny.Click += new System.EventHandler(this.clearButtonSpecAny_Click);
            // 
            // filterUpdateTimer
            // 
            this.filterUpdateTimer.Interval = 200;
            this.filterUpdateTimer.Tick += new System.EventHandler(this.filterUpdateTimer_Tick);
            // 
            // dateHeader
            // 
            this.dateHeader.Text = "Created on";
            this.dateHeader.Width = 80;
            // 
            // AddressBookListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView);
            this.Controls.Add(this.filterTextBox);
            this.Name = "AddressBookListView";
            this.Size = new System.Drawing.Size(918, 150);
            this.Load += new System.EventHandler(this.AddressBookListView_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion


    }
}
