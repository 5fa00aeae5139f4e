/*
 * Wraps a Krypton combo box so the user can pick an address-book entry by its ID. It offers
 * type-ahead completion, and when no entries are available it shows an import prompt instead.
 * Setup fills the list from Enigma, leaving out ExcludeID, and then selects the item that matches
 * SelectedID. When that list comes out empty, a single placeholder entry with an empty ID is
 * shown, and choosing it queues an import that runs on the next Idle event. DisableNotifyCount is
 * a shared guard that every handler and list rebuild raises, so selection changes made by code do
 * not loop back into SelectedID or start another job. The Idle handler and the display member are
 * applied only in EndInit outside design mode, and Enigma must be set before Setup.
 */
namespace melveLia.MedullaEnigmaServiceClr
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    using melveLia.MedullaEnigmaServiceClr.Properties;
    using melveLia.MedullaClr.MediaClr.Krypton;
    public partial class AddressCombobox : UserControl, ISupportInitialize
    {
        /// <summary>
        /// False between BeginInit and EndInit; while false, SelectedID changes neither move the
        /// combo box nor raise SelectedIDChanged, and all event handlers return without doing
        /// anything.
        /// </summary>
        bool Initialized = true;
        /// <summary>
        /// A nesting counter rather than a flag, so guarded sections can call one another: the Idle
        /// handler raises it to 1, then PerformImportEntry reaches UpdateAddressEntries, which
        /// takes it to 2 and back to 1, leaving the outer guard in place.
        /// </summary>
        int DisableNotifyCount = 0;
        /// <summary>
        /// Set by the selection handler when the placeholder is chosen, so the import dialog opens
        /// on a later Idle pass and not inside the selection event itself.
        /// </summary>
        bool JobImportEntry = false;
        /// <summary>
        /// Count of Idle passes before the list opens by itself; UpdateAddressEntries sets it to 5
        /// when only the placeholder is listed, so the list opens on the fifth Idle event that
        /// finds no guard active.
        /// </summary>
        int JobShowListDelayCount = 0;

        /// <summary>
        /// The list bound as the combo box data source; it stays null until UpdateAddressEntries
        /// first runs, and SelectComboBoxItem does nothing while it is null.
        /// </summary>
        List<AddressBookEntryClr> mAddressEntries = null;

        EventHandler mSelectedIDChanged;

        MedullaEnigmaClr mEnigma = null;

        RibbonMediaTranscodeUIGrearComponent mUIGrear= null;

        Guid mSelectedID = Guid.Empty;

        Guid mExcludeID = Guid.Empty;

        public AddressCombobox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called from Dispose; it detaches the handler from the static Idle event so the singleton
        /// stops referencing this control, and it drops the linked components and subscribers.
        /// </summary>
        private void PrvDispose()
        {
            melveLia.MedullaClr.MedullaSingletonComponentClr.Idle -= new EventHandler(
                MedullaSingletonComponentClr_Idle
                );

            Enigma = null;
            UIGear = null;
            mSelectedIDChanged = null;
        }

        public void BeginInit()
        {
            Initialized = false;
        }

        public void EndInit()
        {
            Initialized = true;
            if (!DesignMode)
            {
                melveLia.MedullaClr.MedullaSingletonComponentClr.Idle += new EventHandler(
                    MedullaSingletonComponentClr_Idle
                    );

                comboBox.DisplayMember = "LongName";
            }
        }

        public event EventHandler SelectedIDChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mSelectedIDChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mSelectedIDChanged -= value;
            }
        }

        /// <summary>
        /// Raises the event with this control as sender, and does nothing when no handler is
        /// attached.
        /// </summary>
        public void OnSelectedIDChanged(EventArgs e)
        {
            if (mSelectedIDChanged != null)
            {
                mSelectedIDChanged(this, e);
            }
        }

        [System.ComponentModel.Category("Linking")]
        public MedullaEnigmaClr Enigma
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return mEnigma;
            }
            set
            {
                if (!object.ReferenceEquals(mEnigma, value))
                {
                    mEnigma = value;
                }
            }
        }

        /// <summary>Gets/sets the value of the UIGear property</summary>
        /// <returns>Current value of the UIGear property</returns>
        /// <param name="value">New value to set on the property</param>
        [System.ComponentModel.DefaultValue(typeof(RibbonMediaTranscodeUIGrearComponent), "null")]
        public RibbonMediaTranscodeUIGrearComponent UIGear
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return mUIGrear;
            }
            set
            {
                mUIGrear = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public Guid SelectedID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mSelectedID; }
            // An equal value does nothing. Otherwise, once the control is initialized, the combo
            // box moves to the matching entry unless the change comes from inside a guarded
            // section such as comboBox_SelectedIndexChanged, where the box already shows it; the
            // event is raised in either case.
            set
            {
                if ((mSelectedID != value))
                {
                    mSelectedID = value;
                    if ((Initialized))
                    {
                        if ((DisableNotifyCount == 0))
                        {
                            SelectComboBoxItem();
                        }
                    }
                    if ((Initialized))
                    {
                        OnSelectedIDChanged(EventArgs.Empty);
                    }
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public Guid ExcludeID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mExcludeID; }
            set { mExcludeID = value; }
        }

        /// <summary>
        /// Requires a non-empty ID that differs from ExcludeID, a selected item in the box, and
        /// non-empty box text, all at once.
        /// </summary>
        public bool ValidSelected
        {
            get
            {
                if ((SelectedID == Guid.Empty)) return false;
                if ((SelectedID == ExcludeID)) return false;
                AddressBookEntryClr et = ((AddressBookEntryClr)(comboBox.SelectedItem));
                if ((et == null)) return false;
                if (((comboBox.Text == null) || (comboBox.Text == String.Empty))) return false;
                return true;
            }
        }

        /// <summary>
        /// Builds the placeholder entry; its empty ID is how comboBox_SelectedIndexChanged tells it
        /// apart from real contacts, and its name is the localized import title wrapped in angle
        /// brackets.
        /// </summary>
        private AddressBookEntryClr MakeImportAddrEntry()
        {
            return new AddressBookEntryClr(
                Guid.Empty,
                "<< " + Localize.Title_ImportAccountData_E6E283DEEFE84108A069FC3E79F1CB24 + " >>"
                );
        }

        /// <summary>
        /// Enigma must already be set, because UpdateAddressEntries calls it directly; the rebuild
        /// clears the selection, so SelectedID is applied again afterward.
        /// </summary>
        public void Setup()
        {
            UpdateAddressEntries(true);
            SelectComboBoxItem();
        }

        /// <summary>
        /// Rebuilds the list under the guard, so the DataSource and SelectedItem assignments never
        /// reach SelectedID. With entries present, DropDown style allows typing; with none left
        /// after ExcludeID is removed, the placeholder alone is shown in DropDownList style, which
        /// allows no typing, and the list is scheduled to open by itself.
        /// </summary>
        private void UpdateAddressEntries(bool premiere)
        {
            ++DisableNotifyCount;
            try
            {
                ComboBoxStyle comboBoxStyle = ComboBoxStyle.DropDown;

                mAddressEntries = new List<AddressBookEntryClr>();

                foreach (AddressBookEntryClr addrEntry in Enigma.GetAddressBookEntries())
                {
                    if ((addrEntry.ID != ExcludeID))
                    {
                        mAddressEntries.Add(addrEntry);
                    }
                }

                if ((mAddressEntries.Count == 0))
                {
                    mAddressEntries.Add(MakeImportAddrEntry());

                    comboBoxStyle = ComboBoxStyle.DropDownList;

                    JobShowListDelayCount = 5;
                }

                comboBox.DropDownStyle = comboBoxStyle;
                comboBox.DataSource = mAddressEntries;
                // Leaves no item selected while SelectedID keeps its value, which Setup or later
                // code must apply again.
                comboBox.SelectedItem = null;
            }
            finally
            {
                --DisableNotifyCount;
            }
        }

        /// <summary>
        /// Performs a linear search for the entry whose ID equals SelectedID, and clears the
        /// selection when nothing matches. When only the placeholder is listed and SelectedID is
        /// empty, the placeholder itself matches, because its ID is empty too.
        /// </summary>
        private void SelectComboBoxItem()
        {
            if ((mAddressEntries != null))
            {
                AddressBookEntryClr addrEntry = null;
                foreach (AddressBookEntryClr et in mAddressEntries)
                {
                    if ((et.ID == SelectedID))
                    {
                        addrEntry = et;
                        break;
                    }
                }
                comboBox.SelectedItem = addrEntry;
            }
        }

        /// <summary>
        /// Shows the import dialog and then rebuilds the list so that newly imported contacts
        /// appear; it is only reached from the Idle handler.
        /// </summary>
        private void PerformImportEntry()
        {
            WizPageImportContact.ShowDialog(UIGear, this, Enigma);
            UpdateAddressEntries(false);
        }

        /// <summary>
        /// Runs deferred work only while no guarded section is active. A pending import comes first
        /// and keeps the box disabled while its dialog is open. Otherwise the countdown drops by
        /// one per Idle event, and on reaching zero it focuses the box and opens its list.
        /// </summary>
        private void MedullaSingletonComponentClr_Idle(object sender, EventArgs e)
        {
            if ((Initialized) && (DisableNotifyCount == 0))
            {
                ++DisableNotifyCount;
                try
                {
                    if ((JobImportEntry))
                    {
                        JobImportEntry = false;
                        comboBox.Enabled = false;
                        PerformImportEntry();
                        comboBox.Enabled = true;
                    }
                    else
                    {
                        if ((JobShowListDelayCount > 0))
                        {
                            --JobShowListDelayCount;
                            if ((JobShowListDelayCount == 0))
                            {
                                comboBox.Focus();
                                comboBox.DroppedDown = true;
                            }
                        }
                    }
                }
                finally
                {
                    --DisableNotifyCount;
                }
            }
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((Initialized) && (DisableNotifyCount == 0))
            {
                ++DisableNotifyCount;
                try
                {
                    AddressBookEntryClr addrEntry = ((AddressBookEntryClr)(comboBox.SelectedItem));
                    // The placeholder, which has an empty ID, queues an import instead of becoming
                    // the selection. Any other item sets SelectedID to its ID, and no item sets it
                    // to empty. That setter runs inside the guard, so it raises SelectedIDChanged
                    // without selecting the item again.
                    if ((addrEntry != null) && (addrEntry.ID == Guid.Empty))
                    {
                        JobImportEntry = true;
                    }
                    else
                    {
                        SelectedID = addrEntry == null ? Guid.Empty : addrEntry.ID;
                    }
                }
                finally
                {
                    --DisableNotifyCount;
                }
            }
        }

        /// <summary>
        /// Type-ahead takes the first entry whose LongName starts with the typed text, ignoring
        /// case. It fills in the full name, opens the list, and selects the completed tail so that
        /// further typing replaces it. For example, typing "al" with an entry "Alpha Team" sets the
        /// text to "Alpha Team" and selects 8 characters starting at index 2.
        /// </summary>
        private void comboBox_TextUpdate(object sender, EventArgs e)
        {
            if ((Initialized) && (DisableNotifyCount == 0))
            {
                ++DisableNotifyCount;
                try
                {
                    string sourceStr = comboBox.Text;

                    string foundItem = String.Empty;
                    foreach (var entry in mAddressEntries)
                    {
                        var longName = entry.LongName;

                        if (!string.IsNullOrEmpty(sourceStr) && longName.ToLower().StartsWith(sourceStr.ToLower()))
                        {
                            foundItem = longName;
                            break;
                        }
                    }

                    // Empty text never matches, so sourceStr is never empty when this branch runs,
                    // and the selection arithmetic below stays within the text.
                    if (!string.IsNullOrEmpty(foundItem))
                    {
                        if (string.IsNullOrEmpty(sourceStr) || !sourceStr.Equals(foundItem))
                        {
                            comboBox.Text = foundItem;
                            comboBox.DroppedDown = true;
                        }

                        comboBox.SelectionStart = sourceStr.Length;
                        comboBox.SelectionLength = foundItem.Length - sourceStr.Length;
                    }
                    else
                    {
                        comboBox.DroppedDown = false;
                    }
                }
                finally
                {
                    --DisableNotifyCount;
                }
            }
        }

        /// <summary>
        /// While the list is open, Backspace is handled here: the text is cut to one character less
        /// than the caret position, which drops both the completed tail and the last typed
        /// character. For example, a caret at 3 in "Alpha Team" leaves "Al", and a caret at 1
        /// leaves empty text; the key press is suppressed even when the caret is at 0.
        /// </summary>
        private void comboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (Initialized && (DisableNotifyCount == 0) && comboBox.DroppedDown)
            {
                switch (e.KeyCode)
                {
                    case Keys.Back:
                        var s = comboBox.SelectionStart;
                        if (s > 0)
                        {
                            s--;
                            comboBox.Text = s == 0 ? "" : comboBox.Text.Substring(0, s);
                        }
                        e.SuppressKeyPress = true;
                        break;
                }
            }
        }
    }
}
