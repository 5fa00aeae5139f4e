/*
 * Runs a two-step import dialog for contacts. ShowDialog asks for a source file if none is given,
 * builds the page, places it in a FormTabProperties form and shows that form modally. The page
 * opens on a password step. When the password is valid, the decrypt button calls
 * Enigma.LoadAddressEntries, hands the sender and the entries to importAddressEntries and switches
 * to the view page. There the form's OK button is enabled by importAddressEntries.Processable, and
 * Apply adds new entries and merges existing ones while a running count stays below
 * MaxAddressBookEntryCount. Each decrypt result and each added or merged entry is written to
 * Enigma's protocol.
 */
using ComponentFactory.Krypton.Toolkit;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Krypton;
using System;
using System.Windows.Forms;


namespace melveLia.MedullaEnigmaServiceClr 
{
    /// <summary>
    /// 
    /// </summary>
    public partial class PropPageImportAddressEntries : UserControl, System.ComponentModel.ISupportInitialize, melveLia.MedullaClr.MediaClr.Service.IPropertryPage 
    {

        /// <summary>
        /// Ausführungsmodus.
        /// </summary>
        public enum ImportModes
        {
            /// <summary>
            /// enthält eine Adress-Datei.
            /// </summary>
            File,

            /// <summary>
            /// enthält ein Backup.
            /// </summary>
            Backup,
        }

        #region *** Accessors ***

        /// <summary>
        /// 
        /// </summary>
        public melveLia.MedullaClr.MediaClr.Krypton.FormTabProperties ThisForm;

        /// <summary>
        /// Path of the encrypted file, set by ShowDialog before EndInit and passed to
        /// LoadAddressEntries and to every decrypt protocol call.
        /// </summary>
        private string SourceFileName;

        /// <summary>
        /// Chooses the file filter, the decrypt flag and the dialog texts; ShowDialog sets it right
        /// after construction.
        /// </summary>
        private ImportModes Mode;

        private MedullaEnigmaServiceClr.MedullaEnigmaClr mEnigma = null;

        /// <summary>
        /// 
        /// </summary>
        [System.ComponentModel.Category("Linking")]
        public MedullaEnigmaServiceClr.MedullaEnigmaClr Enigma
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mEnigma; }
            // Forwards the instance to importAddressEntries so both controls work on the same
            // object; the inequality check skips the forward when the same value is set again.
            set
            {
                if (mEnigma != value)
                {
                    mEnigma = value;
                    importAddressEntries.Enigma = value;
                }
            }
        }

        #endregion

        #region *** Creator/Destructor ***

        /// <summary>
        /// 
        /// </summary>
        public PropPageImportAddressEntries()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            PrvDispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void PrvDispose()
        {
            // Going through the property rather than the field also clears
            // importAddressEntries.Enigma.
            Enigma = null;
            ThisForm = null;
        }

        #endregion

        #region *** Public Methods ***

        private bool Initialized = true;

        /// <summary>
        /// 
        /// </summary>
        public void BeginInit()
        {
            Initialized = false;
        }

        /// <summary>
        /// 
        /// </summary>
        public void EndInit()
        {
            // Texts and button states are set here and not in the constructor, because
            // UpdatePasswordPageControls and UpdateFormButtons write to ThisForm, which ShowDialog
            // assigns just before calling EndInit; in the designer ThisForm is never set, so this
            // step is skipped.
            Initialized = true;
            if (!DesignMode)
            {
                SetupLocalizeText();
                UpdatePasswordPageControls();
                UpdateFormButtons();
            }
        }

        private int DisableNotifyCount = 0;

        #endregion

        #region *** Static Methods ***


        /// <summary>
        /// 
        /// </summary>
        /// <param name="gear"></param>
        /// <param name="parent"></param>
        /// <param name="enigma"></param>
        /// <param name="fileName"></param>
        /// <param name="mode"></param>
        public static void ShowDialog(
            MedullaClr.MediaClr.Krypton.RibbonMediaTranscodeUIGrearComponent gear,
            Control parent,
            MedullaEnigmaServiceClr.MedullaEnigmaClr enigma,
            string fileName,
            ImportModes mode
            )
        {
            string fName = fileName;
            // With no file name given, the user is asked for one; cancelling the file dialog
            // returns before any page is created.
            if (string.IsNullOrEmpty(fileName))
            {
                if (!ChooseImportFile(mode, out fName)) return;
            }
            PropPageImportAddressEntries ctrl = null;
            try
            {
                ctrl = new PropPageImportAddressEntries();
                ctrl.Mode = mode;
                ctrl.BeginInit();
                ctrl.Enigma = enigma;
                ctrl.SourceFileName = fName;
                using (MedullaClr.MediaClr.Krypton.FormTabProperties form = new FormTabProperties())
                {
                    // ThisForm must be set before EndInit, which updates the form's buttons
                    // through it.
                    ctrl.ThisForm = form;
                    ctrl.EndInit();
                    // Backup mode overrides the password text that EndInit has just set through
                    // SetupLocalizeText, so this step must come after EndInit.
                    if (mode == ImportModes.Backup)
                    {
                        form.Text = Localize.Button_RestoreFromBackup_9AA2401D47054FAC9C8EEEFDB4D260E6;
                        ctrl.passwordControl.InfoText = Localize.Dialog_EnterBackupPassword_DE94CC68DC58418697FA51253D49318B;
                        ctrl.importAddressEntries.SourceTitle = Localize.Title_CreatedBy_DE993194E26242E597C87D83F726F56C;
                    }
                    else
                    {
                        form.Text = Localize.Title_ImportAccountData_E6E283DEEFE84108A069FC3E79F1CB24;
                    }
                    form.WindowID = new Guid(@"{167B46E4-DB6B-4b49-8FFE-C2A31610FF56}");
                    form.ShowUndoButton = false;
                    form.ShowHelpIcon = true;
                    form.UIGear = gear;
                    form.Pages.Add(ctrl);
                    // Blocks until the form closes. The page is disposed in finally whether the
                    // dialog ends normally or throws, and errors are shown to the user rather than
                    // passed to the caller.
                    form.ShowDialog(parent);
                }
            }
            catch (Exception ex)
            {
                Medulla.ShowException(ex);
            }
            finally
            {
                if (ctrl != null) ctrl.Dispose();
            }
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="gear"></param>
        /// <param name="parent"></param>
        /// <param name="enigma"></param>
        /// <param name="mode"></param>
        public static void ShowDialog(
            MedullaClr.MediaClr.Krypton.RibbonMediaTranscodeUIGrearComponent gear,
            Control parent,
            MedullaEnigmaServiceClr.MedullaEnigmaClr enigma,
            ImportModes mode)
        {
            // Passing null makes the main overload open the file chooser.
            ShowDialog(gear, parent, enigma, null, mode);
        }

        private static bool ChooseImportFile(ImportModes mode, out string fileName)
        {
            using (OpenFileDialog fd = new OpenFileDialog())
            {
                switch (mode)
                {
                    case ImportModes.Backup:
                        // The filter is built as description, a bar, then an asterisk and the
                        // suffix; for example, a suffix of .abc gives the single pattern *.abc for
                        // the chosen file type.
                        fd.Filter = MedullaEnigmaParam.BackupFileSuffixText + "|*" + MedullaEnigmaParam.BackupFileSuffix;
                        break;
                    default:
                        fd.Filter = MedullaEnigmaParam.AddressFileSuffixText + "|*" + MedullaEnigmaParam.AddressFileSuffix;
                        break;
                }
                DialogResult ret = fd.ShowDialog();
                // FileName is copied even when the user cancels, so callers must check the return
                // value, which is true only for OK.
                fileName = fd.FileName;
                return ret == DialogResult.OK;
            }
        }

        private void SetupLocalizeText()
        {
            applyPasswordButton.Values.Text =  Localize.Button_NavNext_A3BB3409A2574681AF259E0D63428757;
            passwordControl.InfoText = Localize.Dialog_EnterContactPassword_25D579684A464C1884578C69BC493139;
        }


        #endregion

        #region *** Private Methods ***
                
        private void UpdateFormButtons()
        {
            // OK is offered only on the view page, where it is enabled while the imported list
            // reports itself processable and is made the default button; on the password page it
            // is hidden, so only the decrypt button moves forward.
            if (navigator.SelectedPage == viewPage)
            {
                ThisForm.ShowOkButton = true;
                ThisForm.OkButtonEnabled = importAddressEntries.Processable;
                ThisForm.OKAsDefaultButton();
            }
            else
            {
                ThisForm.ShowOkButton = false;
            }
        }

        #endregion

        #region *** Password ***

        private void UpdatePasswordPageControls()
        {
            // The decrypt button follows password validity. It becomes the form's accept button
            // only when the password is valid; an invalid password leaves the previous accept
            // button in place.
            bool valid = passwordControl.PasswordValid;
            applyPasswordButton.Enabled = valid;
            if (valid)
            {
                ThisForm.AcceptButton = applyPasswordButton;
            }
        }

        private void PerformDecryptAccountFile()
        {
            try
            {
                int flags = 0;
                // Bit 1 of the flags is set only for backups; file imports pass 0.
                if (Mode == ImportModes.Backup) flags |= 1;
                AddressBookEntryClr senderAddressEntry;
                AddressBookEntryClr[] addressEntries;

                // Fills the sender entry and the entry array from the file using the entered
                // password; if this throws, the password page stays showing.
                Enigma.LoadAddressEntries(SourceFileName, passwordControl.Password, flags, out senderAddressEntry, out addressEntries);

                importAddressEntries.SenderAddressEntry = senderAddressEntry;
                importAddressEntries.AddressEntries = addressEntries;

                // The entries are handed to the control before OptimizeUI and before the success
                // protocol, so the view is filled before the page switch.
                importAddressEntries.OptimizeUI();

                Enigma.AddProtocol_DecryptAccountFileOkay(SourceFileName, senderAddressEntry, addressEntries);

                // Every page switch must be followed by UpdateFormButtons, which reads
                // navigator.SelectedPage to decide whether OK is shown.
                navigator.SelectedPage = viewPage;
                UpdateFormButtons();
            }
            catch (System.FormatException ex)
            {
                // A FormatException is reported as a wrong password. The failure is logged, the
                // exception goes only to debug output and the user sees a message while staying on
                // the password page to try again.
                Enigma.AddProtocol_DecryptAccountFileFailed(SourceFileName);
                Medulla.DebugException(ex);
                MessageBox.Show(this, Localize.Status_IncorrectPassword_A06835C2E5B840418513DD818B08A0A4, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Any other error is logged as a failed decrypt and shown in full.
                Enigma.AddProtocol_DecryptAccountFileFailed(SourceFileName);
                Medulla.ShowException(ex);
            }
        }

        #endregion

        private void ShowContactLimitMsg()
        {
            FormLizMsgBox.ShowContactLimitDialog(ThisForm);
        }



        #region *** IPropertryPage Member ***

        /// <summary>
        /// 
        /// </summary>
        public bool Modified
        {
            // Always false, so the page never reports unsaved changes.
            get { return false; }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool UndoAble
        {
            // Always false, matching Undo, which has nothing to restore.
            get { return false; }
        }

        /// <summary>
        /// 
        /// </summary>
        public void Setup()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public void Undo()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public void Apply()
        {
            try
            {
                // The limit counts only non-primary contacts; for example, 12 entries with 2
                // primary ones give a starting contactCheck of 10.
                int contactCount = Enigma.GetAddressBookEntryCount();
                int primaryCount = Enigma.GetPrimaryAddressBookEntryCount();
                int contactCheck = (contactCount - primaryCount);
                int maxContactCount = MedullaEnigmaParam.MaxAddressBookEntryCount;

                using (new WaitCursorSpan())
                {
                    // Neue importieren
                    AddressBookEntryClr[] newEntries = importAddressEntries.GetImportNewEntries();
                    // Each entry is checked before it is added. With a limit of 10 and a start of
                    // 8, two new entries are added, and the third shows the limit message and ends
                    // Apply, which also skips all merges.
                    foreach (AddressBookEntryClr entry in newEntries)
                    {
                        if (contactCheck >= maxContactCount)
                        {
                            ShowContactLimitMsg();
                            // Returning here keeps the entries already added; nothing is rolled
                            // back.
                            return;
                        }
                        Enigma.AddProtocol_AddAccount(entry);
                        Enigma.AddAddressBookEntry(entry);
                        contactCheck++;
                    }
                    // Bestehende überschreiben
                    AddressBookEntryClr[] mergeEntries = importAddressEntries.GetImportMergeEntries();
                    // Merges raise the same running count as additions, so one counter covers both
                    // loops.
                    foreach (AddressBookEntryClr entry in mergeEntries)
                    {
                        if (contactCheck >= maxContactCount)
                        {
                            ShowContactLimitMsg();
                            return;
                        }
                        Enigma.AddProtocol_MergeAccount(entry);
                        Enigma.MergeAddressBookEntry(entry);
                        contactCheck++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user, and entries processed before the error stay in
                // place.
                Medulla.ShowException(ex);
            }
        }

        #endregion

        #region *** Window Events ***

        void PropPageImportAddressEntries_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Panel mode shows the selected page without tab headers, so the steps change only
                // when the code sets SelectedPage.
                navigator.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.Panel;
                navigator.SelectedPage = passwordPage;
                // Focus is set from a timer tick rather than here, so it happens after loading
                // completes; the tick stops the timer so focus is set only once.
                passFocusTimer.Start();
            }
        }


        /// <summary>
        /// A change in validity updates both the decrypt button and the form buttons.
        /// </summary>
        void passwordControl_PasswordValidChanged(object sender, EventArgs e)
        {
            UpdatePasswordPageControls();
            UpdateFormButtons();
        }

        void applyPasswordButton_Click(object sender, EventArgs e)
        {
            PerformDecryptAccountFile();
        }

        /// <summary>
        /// Keeps the OK button's enabled state in step with importAddressEntries.Processable.
        /// </summary>
        void importAddressEntries_ProcessableChanged(object sender, EventArgs e)
        {
            UpdateFormButtons();
        }

        void passFocusTimer_Tick(object sender, EventArgs e)
        {
            passFocusTimer.Stop();
            passwordControl.Focus();
        }

        #endregion
    }
}
