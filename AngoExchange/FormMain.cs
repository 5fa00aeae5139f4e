/*
 * Drives the main window of a file encryption tool. It gathers files from the open dialog,
 * clipboard, drag-and-drop, command line and WM_COPYDATA messages, sorts them by extension into
 * encrypted files, plain files and address files, and turns them into jobs on the shared Enigma
 * component. Most inputs only queue work in DelayedImportCustomFiles or DelayedImportFileName, and
 * the Idle handler drains these queues, runs the first-start address book checks and fires each
 * finished job's FinishCommand. Results leave the app by being saved, opened, e-mailed or exported
 * to temp files for clipboard and drag. Every temp path is recorded so that closing the form or
 * ending a drag deletes it.
 */
using System;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using melveLia.MedullaEnigmaServiceClr.Properties;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace melveLia.MedullaEnigmaServiceClr;

public partial class FormMain : KryptonForm
{
    /// <summary>
    /// Finish action set by the -decrypt2here and -encrypt2here arguments: when the job is done,
    /// its result is written beside the job's own file and, once written, the job is dropped from
    /// the list.
    /// </summary>
    internal class SaveJobFinishCommand(FormMain form) : JobCommandClr
    {
        public override void Perform(JobClr job)
        {
            if (form.SaveFileHere(job) != null)
                form.Enigma.RemJob(job);
        }
    }

    /// <summary>
    /// Finish action set by -composeemail: the finished job's result is e-mailed to its recipient
    /// as a one-job batch, then the job is removed.
    /// </summary>
    internal class EmailJobFinishCommand(FormMain form) : JobCommandClr
    {
        public override void Perform(JobClr job)
        {
            form.SendEmail(new JobClr[] { job });
            form.Enigma.RemJob(job);
        }
    }

    /// <summary>
    /// Finish action set by -openfile: the result is handed to the shell to open, then the job is
    /// removed.
    /// </summary>
    internal class OpenJobFinishCommand(FormMain form) : JobCommandClr
    {
        public override void Perform(JobClr job)
        {
            form.OpenFile(job);
            form.Enigma.RemJob(job);
        }
    }

    /// <summary>
    /// Mirrors the Win32 COPYDATASTRUCT so that Message.GetLParam can marshal the WM_COPYDATA
    /// payload, which means field order and the pointer-sized fields must match the native layout.
    /// </summary>
    private struct COPYDATASTRUCT
    {
        public nint dwData; // Any value the sender chooses.
        public int cbData; // The count of bytes in the message.
        public nint lpData; // The address of the message.
    }

    private const uint WM_COPYDATA = 0x4A;

    /// <summary>
    /// Limit in bytes, compared with a single job's original size in CreateFilesDataObject to
    /// decide whether its text also goes on the clipboard.
    /// </summary>
    private const ulong LimitFileSize = 65536;

    /// <summary>
    /// Files waiting for import on the next Idle event. Drops, pastes and group-descriptor data
    /// fill this list, and it is emptied after PerformImportFiles returns.
    /// </summary>
    private List<FileEntryClr> DelayedImportCustomFiles = [];
    /// <summary>
    /// Paths of temp files this form wrote; DeleteTmpFiles removes them on close and after each
    /// drag ends.
    /// </summary>
    private List<string> TmpFileNames = [];
    /// <summary>
    /// Used as a set of lower-case extensions, with the values ignored: a single small file with
    /// one of these extensions is also offered as clipboard text.
    /// </summary>
    private Dictionary<string, int> TextFileSuffixes = [];

    /// <summary>
    /// Clears Enigma's jobs. Dispose calls this before the components container is disposed,
    /// because Enigma was created inside that container and would already be gone afterwards.
    /// </summary>
    private void PrvDispose()
    {
        if (Enigma != null)
        {
            Enigma.ClearJobs();
        }
    }

    protected override void Dispose(bool disposing)
    {
        PrvDispose();

        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    // globale Variablen
    private int DisableNotifyCount;

    /// <summary>
    /// Set on the first Idle event so that OnStartup runs exactly once, after the form has loaded.
    /// </summary>
    private bool DelayedStartupEvent;

    /// <summary>
    /// Single slot for an address file found on the command line, in a drop or in the open dialog;
    /// a later file replaces an earlier one before the Idle handler imports it.
    /// </summary>
    private string? DelayedImportFileName;

    /// <summary>
    /// Set when processed arguments carried no -hidden or action flag, or when an empty WM_COPYDATA
    /// query arrives; Handle_CopyData clears it and activates the window.
    /// </summary>
    private bool NeedActivateForm;

    /// <summary>
    /// ApplicationFormInitialize runs on the form before InitializeComponent builds the controls.
    /// The UI helper, licence dialogs and expiry are then configured before the captions are
    /// localized.
    /// </summary>
    public FormMain()
    {
        RibbonMediaTranscodeUIGrearComponent.ApplicationFormInitialize(this);

        InitializeComponent();

        ribbonMediaTranscodeUIGrear.BasicSetup();
        ribbonMediaTranscodeUIGrear.PublicAppName = "melveLia Ango Exchange";
        ribbonMediaTranscodeUIGrear.InternalAppName = "AngoExchange";

        ribbonMediaTranscodeUIGrear.CatchHelpKey = true;

        Text = ribbonMediaTranscodeUIGrear.PublicAppName;


        FormUnlock.DefaultFirstPurchaseLink = MedullaEnigmaParam.UpgradeURL;
        FormUnlock.DefaultSecondPurchaseLink = MedullaEnigmaParam.UpgradeURL;

        FormTutorialList.LoadConfig = true;

        FormUnlock.OfflineProductName = FormAbout.AssemblyTitle;
        FormUnlock.OfflineSupported = true;

        // Once the expiry date has passed, the helper closes the application, because ExpireAction
        // is Close.
        ribbonMediaTranscodeUIGrear.ExpireDate = new DateTime(2021, 8, 1);
        ribbonMediaTranscodeUIGrear.ExpireURL = FormUnlock.DefaultFirstPurchaseLink;
        ribbonMediaTranscodeUIGrear.ExpireAction = RibbonMediaTranscodeUIGrearComponent.ExpireActions.Close;
        ribbonMediaTranscodeUIGrear.ExpireEnabled = true;

        unlockRibbonGroupButton.Visible = false;

        // Starting cap for the address book; PerformUpdateLiz raises it when an extended licence
        // is found.
        MedullaEnigmaParam.MaxAddressBookEntryCount = 10;

        TextFileSuffixes.Add(".txt", 0);
        TextFileSuffixes.Add(".bat", 0);

        if (!DesignMode) SetupLocalizeText();

        updateCheck.Setup64bitPath = "https://updates.example/support/angoexchange/angoexchange-10-64bit.exe";
        updateCheck.Setup32bitPath = "https://updates.example/support/angoexchange/angoexchange-10-32bit.exe";
    }

    /*
     * Lokalisierung
     */

    private void SetupLocalizeText()
    {
        // Replaces the designer's English captions and tooltips with localized strings; the
        // licence group and the upgrade button keep fixed English text.
        MedullaEnigmaParam.AddressFileSuffixText = Localize.Title_Account_188A500991224294A94B93671C7E11E9;

        startRibbonTab.Text = Localize.Ribbon_Start_32A47C07C8954B778F499E331D8CC44B;
        fileRibbonGroup.TextLine1 = Localize.Standard_File_0C425A44CFE648869E04074431CCF19E;
        optionsRibbonGroup.TextLine1 = Localize.Standard_Options_0C7662A76D984FFDB70957861DB1B028;
        totalFilesStatusLabel.Text = Localize.Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89 + ":";
        clipboardRibbonGroup.TextLine1 = Localize.Standard_Clipboard_2F5952352F5243BAB7C7E15FF4D9E4BD;
        clientsRibbonGroup.TextLine1 = Localize.Title_Account_188A500991224294A94B93671C7E11E9;
        myAccountRibbonGroup.TextLine1 = Localize.Title_ThisIsMe_3404BF49FEEE43E7B2FD961A4AEAA313;
        totalSizeStatusLabel.Text = Localize.Standard_Size_C2230111DD6D46C5A58FC4F5166DFB3E + ":";
        pasteRibbonGroupButton.TextLine1 = Localize.Button_Paste_FACBC046B91B4183BF42E71ABCE68E4D;
        copyRibbonGroupButton.TextLine1 = Localize.Button_Copy_55A4D6C726DA43BD93AD533E366CF89B;
        cutRibbonGroupButton.TextLine1 = Localize.Button_Cut_591898B748934DF58EEF88DE4B697DA3;
        addFileRibbonGroupButton.TextLine1 = Localize.Button_Load_88580706BCA44F20B3615BC8B5CE21B5 + "...";
        saveFileRibbonGroupButton.TextLine1 = Localize.Button_Save_67F953D850B04A04A1E695635DE0A0BC + "...";
        clearFilesRibbonGroupButton.TextLine1 = Localize.Button_Remove_6F2D16F80F5F420CB35B0BDFA5141B78;
        pasteFileContextMenuItem.Text = Localize.Button_Paste_FACBC046B91B4183BF42E71ABCE68E4D;
        saveFileContextMenuItem.Text = Localize.Button_Save_67F953D850B04A04A1E695635DE0A0BC + "...";
        removeFileContextMenuItem.Text = Localize.Button_Remove_6F2D16F80F5F420CB35B0BDFA5141B78;
        selectAllContextMenuItem.Text = Localize.Button_SelectAll_48FCE73AABB84D968DD6D4356796C8C4;
        addressBookRibbonGroupButton.TextLine1 = Localize.Standard_AddressBook_CD36B1035E67409EB7E591B6A72D727D;
        openFileRibbonGroupButton.TextLine1 = Localize.Button_ShowFile_CAF8EDD090EF458A9C8F64E0C483979A;
        showFileContextMenuItem.Text = Localize.Button_ShowFile_CAF8EDD090EF458A9C8F64E0C483979A + "...";
        sendEmailRibbonGroupButton.TextLine1 = Localize.Button_SendByEmail_A4BEDAE82C6B441D8038C3A18E57156B;
        emailFileContextMenuItem.Text = Localize.Button_SendByEmail_A4BEDAE82C6B441D8038C3A18E57156B + "...";
        importAddressBookRibbonGroupButton.TextLine1 = Localize.Button_ImportFriends_A64B818249744C21B1D7E2F4C3F1B147 + "...";
        chgMyAccountRibbonGroupButton.TextLine1 = Localize.Button_ChangeMyAccount_F0411A3E844B45FE9F923DB6013DDF79 + "...";
        exportMyAccountRibbonGroupButton.TextLine1 = Localize.Button_ExportAddressForFriends_66B03ADB200049B095F38752E354DFB1 + "...";
        selectNewFilesRibbonGroupCheckBox.TextLine1 = Localize.Checkbox_SelectNewFiles_1D743CDA049D4A22B33A5E3CCAAE1909;
        removeSavedFilesRibbonGroupCheckBox.TextLine1 = Localize.Checkbox_RemoveSavedFiles_6A1707A9BABC4F529ACF19F7C042B0C8;
        unlockRibbonGroupButton.TextLine1 = Localize.Button_Unlock_BE617D6FD9B1471C855D6C330B531DEB;

        //Tool Tips
        pasteRibbonGroupButton.ToolTipBody = Localize.Tooltips_Paste_10E386290F1C46DD80700955598A7176;
        copyRibbonGroupButton.ToolTipBody = Localize.Tooltips_Copy_ABD88E8B00904632AB5003474B9559B7;
        addFileRibbonGroupButton.ToolTipBody = Localize.Tooltips_AddFiles_C627B3FD668F43D4B4FC0F38924993D1;
        saveFileRibbonGroupButton.ToolTipBody = Localize.Tooltips_SaveFiles_6D999683E3234B7D9C001F927125300B;
        clearFilesRibbonGroupButton.ToolTipBody = Localize.Tooltips_ClearFilesList_FE86F9DFB29B4436AA9596D8038CCBEE;
        openFileRibbonGroupButton.ToolTipBody = Localize.Tooltips_ShowFile_F1521393AE2B4DD9BFF5D80C377DD882;
        sendEmailRibbonGroupButton.ToolTipBody = Localize.Tooltips_EmailFile_60D7BBFD796B4C1FBCEDCC734FD08301;
        addressBookRibbonGroupButton.ToolTipBody = Localize.Tooltips_OpenAddressBook_0F9E403BD6604816A2C0A820F97FFC6F;
        importAddressBookRibbonGroupButton.ToolTipBody = Localize.Tooltips_ImportAddressFromFriend_4DE35B217A70427880182660EB0BDECA;
        chgMyAccountRibbonGroupButton.ToolTipBody = Localize.Tooltips_ChangeMyAccount_FB69075DF43A4CE6A865BA253A01E5D0;
        exportMyAccountRibbonGroupButton.ToolTipBody = Localize.Tooltips_ExportMyAddress_6B9A554D04BC4A86B800A96C8AF8827D;
        selectNewFilesRibbonGroupCheckBox.ToolTipBody = Localize.Tooltips_SelectNewFiles_F3B89FC3BEB846BEA5B6704E87DBAE66;
        removeSavedFilesRibbonGroupCheckBox.ToolTipBody = Localize.Tooltips_RemoveSavedFiles_872E07AFBD464FCF9C83BF9629649E6A;
        unlockRibbonGroupButton.ToolTipBody = Localize.Info_SerialUnlocksDemo_94C67FE6F88D4229AAA6E8AC288BA3A7;

        this.lizRibbonGroup.TextLine1 = "License";
        this.upgradeRibbonGroupButton.TextLine1 = "Upgrade";
    }

    /*
     *      Aktionen
     */

    private void PerformBootstrap()
    {
        // Starts Enigma, validates the root keys and, unless the program uses a private address
        // book, loads the shared one. Any failure is shown and closes the main form, since later
        // handlers call into Enigma.
        try
        {
            Enigma.Start();
            Enigma.ValidateRootKeys();
            if (!Program.PrivateAddressBook) Enigma.LoadAddressBook();
        }
        catch (Exception ex)
        {
            Medulla.ShowException(ex);
            Close();
        }
    }

    private void PerformSaveAddressBook()
    {
        // Autosaves the shared address book unless a private one is in use; errors are shown but
        // not passed on to the caller.
        try
        {
            if (!Program.PrivateAddressBook) Enigma.AutoSaveAddressBook();
        }
        catch (Exception ex)
        {
            Medulla.ShowException(ex);          
        }
    }

    /// <summary>
    /// Shows the address book page in a close-only tab dialog, with selectId preselected
    /// (Guid.Empty for none) and the list limited by entryFilter. The address book is saved after
    /// the dialog, whether the dialog closed normally or failed.
    /// </summary>
    private void PerformOpenAddressBook(Guid selectId, PropPageAddressBook.FilterFlags entryFilter)
    {
        PropPageAddressBook p = null;
        try
        {
            p = new PropPageAddressBook();
            // Properties are set between BeginInit and EndInit so that the page initializes once
            // with all of them in place.
            p.BeginInit();
            p.Enigma = Enigma;
            p.UIGear = ribbonMediaTranscodeUIGrear;
            p.InitSelectedID = selectId;
            p.Filter = entryFilter;
            p.EndInit();

            using (FormTabProperties f = new FormTabProperties())
            {
                f.Text = Localize.Standard_AddressBook_CD36B1035E67409EB7E591B6A72D727D;
                f.OkButtonText = Localize.Button_Close_A6147AC3B6234B66BF0F35F26B0AB304;
                f.WindowID = new Guid("{BE3C2389-2474-49e7-AD29-A7F4F9B76A8A}");
                f.ShowApplyButton = false;
                f.ShowUndoButton = false;
                f.ShowCancelButton = false;
                f.ShowHelpIcon = true;
                f.UIGear = ribbonMediaTranscodeUIGrear;
                f.Pages.Add(p);

                f.ShowDialog(this);
            }
        }
        catch (Exception ex)
        {
            Medulla.ShowException(ex);
        }
        finally
        {
            // The page is disposed in every case, including when the dialog could not be shown.
            if (p != null) p.Dispose();
        }

        PerformSaveAddressBook();
    }

    private void PerformExportMyAccount()
    {
        try
        {
            // Without an existing active account there is nothing to export, so the user is told
            // and the address book opens with the PrimaryItems filter to pick one.
            if (Enigma.ExistAccount(Enigma.GetActiveAcountID()))
            {   // Export
                PropPageExportAddressEntries.ShowDialog(ribbonMediaTranscodeUIGrear, this, Enigma, PropPageExportAddressEntries.ExportModes.Custom);
            }
            else
            {   // Kein Account
                string text = Localize.Dialog_NoActiveAccountFirstSelect_3F02B6BAFF1A41869BDCBF0C16694D43;
                ribbonMediaTranscodeUIGrear.MessageDialog(text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                PerformOpenAddressBook(Guid.Empty, PropPageAddressBook.FilterFlags.PrimaryItems);
            }
        }
        catch (Exception ex)
        {
            Medulla.ShowException(ex);
        }
    }

    private void PerformImportAddressBook()
    {
        PropPageImportAddressEntries.ShowDialog(ribbonMediaTranscodeUIGrear, this, Enigma, PropPageImportAddressEntries.ImportModes.File);
    }

    private void PerformImportAddressBook(string fileName)
    {
        PropPageImportAddressEntries.ShowDialog(ribbonMediaTranscodeUIGrear, this, Enigma, fileName, PropPageImportAddressEntries.ImportModes.File);
    }

    /// <summary>
    /// Splits entries by ObjType and drops entries of type None. If the primary address book is
    /// empty, the welcome wizard runs first; if it is still empty afterwards, encrypt and decrypt
    /// entries are discarded while address files are still imported. Decryption jobs are created
    /// directly, plain files go through the import dialog, and each address file opens its own
    /// import dialog.
    /// </summary>
    private void PerformImportFiles(List<FileEntryClr> files)
    {
        // nach verschiedenen Dateien zerlegen
        List<FileEntryClr> importFilesDecrypt = [];
        List<FileEntryClr> importFilesEncrypt = [];
        List<FileEntryClr> importFilesAddress = [];

        foreach (FileEntryClr entry in files)
        {
            switch (entry.ObjType)
            {
                case DataObjectType.CryptFile: importFilesDecrypt.Add(entry); break;
                case DataObjectType.OrignFile: importFilesEncrypt.Add(entry); break;
                case DataObjectType.AddressFile: importFilesAddress.Add(entry); break;
            }
        }
        // Abhängig vom Adreßbuch entscheiden

        if (Enigma.GetPrimaryAddressBookEntryCount() == 0)
        {
            PerformWelcomeWizard();
            // Checked again because the wizard may end without having added an entry.
            if (Enigma.GetPrimaryAddressBookEntryCount() == 0)
            {   // Hmm, noch immer kein EIntrag im Adreßbuch da
                // Import verhindern
                importFilesDecrypt.Clear();
                importFilesEncrypt.Clear();
            }
        }

        // Dateien mit einbeziehen
        if (importFilesDecrypt.Count > 0)
            ProcessImportDecryptFiles(importFilesDecrypt);

        // Encrypt-Dateien mit einbeziehen
        if (importFilesEncrypt.Count > 0)
            PerformOpenImportFiles(importFilesEncrypt);

        // Adreß-Dateien mit einbeziehen
        if (importFilesAddress.Count > 0)
            PerformImportAddressFiles(importFilesAddress);
    }

    /// <summary>
    /// Aborts every job before clearing the list so that no job keeps working after removal, then
    /// forces a garbage collection.
    /// </summary>
    private void PerformClearFiles()
    {
        foreach (JobClr job in Enigma.Jobs)
        {
            job.Abort();
        }

        Enigma.ClearJobs();

        GC.Collect();

    }

    private void PerformSelectAllFiles()
    {
        fileListView.SelectedAll();
    }

    private void PerformRemoveSelectedFiles()
    {
        fileListView.DeleteSelectedJobs();
    }

    /// <summary>
    /// Lets the user review plain files in the import dialog. OK is enabled only when the page
    /// reports ApplyPossible and something was modified; on OK, the page's possibly edited file
    /// list becomes encryption jobs. The address book is saved afterwards, also after cancel or
    /// error.
    /// </summary>
    private void PerformOpenImportFiles(ICollection<FileEntryClr> encryptFiles)
    {
        PropPageImportFiles? p = null;

        try
        {
            p = new PropPageImportFiles();
            p.BeginInit();
            p.Enigma = Enigma;

            foreach (FileEntryClr item in encryptFiles)
                p.Files.Add(item);

            // Brings the main window forward before the modal dialog opens over it.
            Activate();

            using FormTabProperties f = new();
            p.EndInit();
            f.Text = $"{Localize.Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89} (#{p.Files.Count})";
            f.UpdateStatus += OpenImportFiles_UpdateStatus;
            f.WindowID = new Guid("{3ABA27FE-5359-4f4d-AC7E-9E3C9B1F392A}");
            f.ShowApplyButton = false;
            f.ShowUndoButton = false;
            f.DisableOkIfNotModified = true;
            f.ShowHelpIcon = true;
            f.UIGear = ribbonMediaTranscodeUIGrear;
            f.Pages.Add(p);

            if (f.ShowDialog(this) == DialogResult.OK)
            {
                ProcessImportEncryptFiles(p.Files);
            }
        }
        catch (Exception ex)
        {
            Medulla.ShowException(ex);
        }
        finally
        {
            if (p != null) p.Dispose();
        }

        PerformSaveAddressBook();
    }

    /// <summary>
    /// Raised whenever the dialog's state changes. Only one page is added, so page 0's
    /// ApplyPossible decides whether OK is enabled and made the default button.
    /// </summary>
    private void OpenImportFiles_UpdateStatus(object sender, EventArgs e)
    {
        FormTabProperties f = (FormTabProperties)sender;
        switch (f.SelectedPageIndex)
        {
            case 0:
                PropPageImportFiles p = (PropPageImportFiles)f.Pages[0];
                f.OkButtonEnabled = p.ApplyPossible;
                f.OKAsDefaultButton();
                break;
        }
    }

    /// <summary>
    /// Each address entry's data is written to the temp folder under its own file name and
    /// registered for deletion, because the import dialog takes a file path. Entries with the same
    /// name reuse one temp path, and the later entry overwrites the earlier one after its dialog
    /// has closed.
    /// </summary>
    private void PerformImportAddressFiles(ICollection<FileEntryClr> addrFiles)
    {
        foreach (FileEntryClr file in addrFiles)
        {
            // Dateien temporär speichern
            string fileName = GetTmpFileNameFor(file);

            // normales Einlesen
            PerformImportAddressBook(fileName);
        }
    }

    private void PerformRestoreFromBackup()
    {
        PropPageImportAddressEntries.ShowDialog(ribbonMediaTranscodeUIGrear, this, Enigma, PropPageImportAddressEntries.ImportModes.Backup);
    }

    /// <summary>
    /// Hides the main form while the setup wizard runs. If the address book is still empty
    /// afterwards, the user is offered a restore from backup. The finally block makes the form
    /// visible again even when the wizard throws.
    /// </summary>
    private void PerformWelcomeWizard()
    {
        // Wir wollen wirklich alles so durchführen.
        // Auch, wenn wir das vielleicht schon gemacht haben
        try
        {
            Visible = false;
            using (WizardWelcomeSetup d = new WizardWelcomeSetup(Enigma)) d.ShowDialog(this, ribbonMediaTranscodeUIGrear);

            // evtl zurück in die Sicherung springen
            if (Enigma.GetAddressBookEntryCount() == 0)
            {
                string question = Localize.Button_RestoreFromBackup_9AA2401D47054FAC9C8EEEFDB4D260E6;
                if (ribbonMediaTranscodeUIGrear.MessageDialog(question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Shown again before the restore dialog opens, since that dialog is owned by
                    // this form.
                    Visible = true;
                    PerformRestoreFromBackup();
                }
            }
        }
        catch (Exception ex)
        {
            Medulla.ShowException(ex);
        }
        finally
        {
            Visible = true;
        }
    }

    /// <summary>
    /// Maps licence state to the address book limit: an extended licence allows 1000000 entries, a
    /// normal unlock sets 10, and with neither the limit keeps its current value. The unlock button
    /// is marked only when neither licence applies, and the licence group is hidden for an extended
    /// licence.
    /// </summary>
    private void PerformUpdateLiz()
    {
        var extended = FormUnlock.IsExtrended(applicationService);
        var unlocked = FormUnlock.IsNormalUnlocked(applicationService);

        if (extended)
        {
            MedullaEnigmaParam.MaxAddressBookEntryCount = 1000000;
        }
        else if (unlocked)
        {
            MedullaEnigmaParam.MaxAddressBookEntryCount = 10;
        }

        unlockRibbonGroupButton.Marked = !(extended || unlocked);
        lizRibbonGroup.Visible = !extended;
    }

    /// <summary>
    /// Called from the Idle handler. The job list is copied first because finish commands call
    /// RemJob, which changes Enigma.Jobs while it would be enumerated. Each job's FinishCommand is
    /// cleared before use, so an error is reported once and a command runs once even though Idle
    /// fires repeatedly. Jobs in other states keep their command and are checked again on later
    /// passes.
    /// </summary>
    private void PerformFinishJobs()
    {
        if (Enigma.Jobs.Count > 0)
        {
            // Wir kopieren erstmal die Liste. Nach dem Commands...
            JobClr[] jobs = new JobClr[Enigma.Jobs.Count];
            Enigma.Jobs.CopyTo(jobs, 0);

            foreach (JobClr job in jobs)
            {
                JobCommandClr command = job.FinishCommand;
                if (command != null)
                {
                    try
                    {
                        switch (job.Status)
                        {
                            case JobStatus.Failed:
                                {
                                    // An empty error text clears the command without showing any
                                    // dialog.
                                    string message = Util.ErrorText(job.Error);
                                    job.FinishCommand = null;
                                    if (!string.IsNullOrEmpty(message))
                                    {
                                        message = $"Error occurs\n\n{job.FileName}\n{message}";
                                        ribbonMediaTranscodeUIGrear.MessageDialog(message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                break;
                            case JobStatus.Succeeded:
                                {
                                    job.FinishCommand = null;
                                    command.Perform(job);
                                }
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Command failures are only logged, and since the catch is inside the
                        // loop, the remaining jobs are still handled.
                        Medulla.VerboseException(ex);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Queues ten plain entries named "Mock 0" to "Mock 9" for import on the next Idle event.
    /// </summary>
    private void AddMockFiles()
    {
        const DataObjectType type = DataObjectType.OrignFile;
        for (int i = 0; i < 10; i++)
        {
            FileEntryClr file = new FileEntryClr(type, "Mock " + i);
            DelayedImportCustomFiles.Add(file);
        }
    }

    /// <summary>
    /// Returns an existing job of the given code with the same file name, sender and recipient. It
    /// returns null when there is no such job or the entry has no name. Importers use it to
    /// reselect a job instead of adding a duplicate.
    /// </summary>
    private JobClr? FindExistsJob(FileEntryClr entry, JobCode code)
    {
        if (!string.IsNullOrEmpty(entry.Name))
        {
            JobClr? job = Enigma.FindJobByFileName(entry.Name, code);
            if (job != null && job.Sender == entry.Sender && job.Recipient == entry.Recipient)
                return job;
        }
        return null;
    }

    /// <summary>
    /// Turns encrypted files into decryption jobs, taking sender and recipient from each file's
    /// fingerprint. When these cannot be found, or the job cannot be created, a Failed status job
    /// carrying SenderOrRecipientNotFound or FileDamaged is added instead, so the file still
    /// appears in the list. The IDs of every added or already existing job are collected for
    /// selection.
    /// </summary>
    private void ProcessImportDecryptFiles(ICollection<FileEntryClr> decryptFiles)
    {
        List<Guid> selected = [];
        Guid sender = Guid.Empty, recipiant = Guid.Empty;

        using (var waitCursor = new WaitCursorSpan())
        {
            foreach (FileEntryClr file in decryptFiles)
            {
                try
                {
                    JobClr? job = null;
                    if (!Enigma.DetectAccountByFingerprint(file, ref sender, ref recipiant))
                    {
                        Enigma.AddProtocol_DecryptUnkAccounts(file);
                        job = Enigma.CreateStatusJob(JobCode.Decrypt, JobStatus.Failed, file.Name);
                        job.Error = JobError.SenderOrRecipientNotFound;
                    }
                    else
                    {
                        file.Sender = sender;
                        file.Recipient = recipiant;

                        job = FindExistsJob(file, JobCode.Decrypt);
                        if (job != null)
                        {
                            selected.Add(job.ID);
                            continue;
                        }

                        job = Enigma.CreateFileL2DecryptJob(file);
                        if (job == null)
                        {
                            Enigma.AddProtocol_DecryptFailed(file);
                            job = Enigma.CreateStatusJob(JobCode.Decrypt, JobStatus.Failed, file.Name);
                            job.Error = JobError.FileDamaged;
                        }
                        else
                        {
                            Enigma.AddProtocol_DecryptFile(job);
                        }
                    }

                    // The entry's finish command, set for command-line actions, moves to the job
                    // so that PerformFinishJobs can run it once the job finishes.
                    job.FinishCommand = file.JobFinishCommand;
                    Enigma.AddJobW(job);
                    selected.Add(job.ID);
                }
                catch (FileNotFoundException ex)
                {
                    // The wait cursor is ended before the error dialog appears, and the remaining
                    // files are skipped.
                    waitCursor.Dispose();
                    ShowErrorDialog(ex);
                    break;
                }
                catch (Exception ex)
                {
                    waitCursor.Dispose();
                    Medulla.ShowException(ex);
                    break;
                }
            }
        }

        // New and reused jobs are selected only when the Select new Files option is on.
        if (SelectNewFiles && selected.Count > 0)
        {
            fileListView.SelectJobs(selected);
        }
    }

    /// <summary>
    /// Turns plain files into encryption jobs and fills in the active account as sender when an
    /// entry has none. A file matching an existing encrypt job is only reselected. When Enigma
    /// returns no job, the file is skipped without adding an error entry.
    /// </summary>
    private void ProcessImportEncryptFiles(ICollection<FileEntryClr> encryptFiles)
    {
        List<Guid> selected = [];

        using (var waitCursor = new WaitCursorSpan())
        {
            foreach (FileEntryClr file in encryptFiles)
            {
                try
                {
                    if (file.Sender == Guid.Empty)
                    {   // Den aktiven Account eintragen
                        file.Sender = Enigma.GetActiveAcountID();
                    }

                    JobClr? job = FindExistsJob(file, JobCode.Encode);
                    if (job != null)
                    {
                        selected.Add(job.ID);
                        continue;
                    }

                    job = Enigma.CreateFileL2EncryptJob(file);
                    if (job != null)
                    {
                        job.FinishCommand = file.JobFinishCommand;
                        Enigma.AddProtocol_EncryptFile(job);
                        Enigma.AddJobW(job);
                        selected.Add(job.ID);
                    }
                }
                catch (FileNotFoundException ex)
                {
                    // As with decryption, the wait cursor ends before the dialog and the rest of
                    // the batch is abandoned.
                    waitCursor.Dispose();
                    ShowErrorDialog(ex);
                    break;
                }
                catch (Exception ex)
                {
                    waitCursor.Dispose();
                    Medulla.ShowException(ex);
                    break;
                }
            }
        }

        if (SelectNewFiles && selected.Count > 0)
        {
            fileListView.SelectJobs(selected);
        }
    }

    /// <summary>
    /// Index 1 skips the program path that Environment.GetCommandLineArgs puts first.
    /// </summary>
    private void ProcessStartupArgs()
    {
        ProcessArgs(Environment.GetCommandLineArgs(), 1);
    }

    /// <summary>
    /// Reads the arguments in order. Files listed before an action flag get that flag's finish
    /// command and are imported at once, so each flag applies only to the files before it. For
    /// example, "a.txt b.doc -openfile c.txt" opens the results for a.txt and b.doc, while c.txt is
    /// imported without an action. Address files go to DelayedImportFileName, and missing files are
    /// logged and skipped.
    /// </summary>
    private void ProcessArgs(string[] args, int startIndex)
    {
        try
        {
            // Stays false unless -hidden or an action flag appears; while it is false, the window
            // is later brought forward.
            bool noActivate = false;
            List<FileEntryClr> dragInFiles = [];
            for (int i = startIndex; i < args.Length; i++)
            {
                if (!string.IsNullOrEmpty(args[i]))
                {
                    string arg = args[i];
                    if (arg == "-visible")
                    {
                        if (WindowState == FormWindowState.Minimized)
                            WindowState = FormWindowState.Normal;
                    }
                    else if (arg == "-hidden")
                    {
                        noActivate = true;
                    }
                    else if ((arg == "-decrypt2here") || (arg == "-encrypt2here"))
                    {
                        noActivate = true;
                        foreach (FileEntryClr file in dragInFiles)
                        {
                            file.JobFinishCommand = new SaveJobFinishCommand(this);
                        }
                        PerformImportFiles(dragInFiles);
                        dragInFiles.Clear();
                    }
                    else if (arg == "-composeemail")
                    {
                        noActivate = true;
                        foreach (FileEntryClr file in dragInFiles)
                        {
                            file.JobFinishCommand = new EmailJobFinishCommand(this);
                        }
                        PerformImportFiles(dragInFiles);
                        dragInFiles.Clear();
                    }
                    else if (arg == "-openfile")
                    {
                        noActivate = true;
                        foreach (FileEntryClr file in dragInFiles)
                        {
                            file.JobFinishCommand = new OpenJobFinishCommand(this);
                        }
                        PerformImportFiles(dragInFiles);
                        dragInFiles.Clear();
                    }
                    else if (arg[0] == '-')
                    {
                        Medulla.VerboseWriteLine("Unknown argument: " + arg);
                    }
                    else
                    {
                        if (!System.IO.File.Exists(arg))
                        {
                            Medulla.VerboseWriteLine("Not exists file: " + arg);
                            continue;
                        }

                        DataObjectType dataType = GetDataObjectTypeFromName(arg);
                        switch (dataType)
                        {
                            case DataObjectType.AddressFile: DelayedImportFileName = arg; break;
                            case DataObjectType.CryptFile:
                            case DataObjectType.OrignFile: dragInFiles.Add(new FileEntryClr(dataType, arg)); break;
                        }
                    }
                }
            }

            // Files after the last action flag, or all files when there was no flag, are imported
            // without a finish command.
            if (dragInFiles.Count > 0)
            {
                PerformImportFiles(dragInFiles);
            }

            if (!noActivate)
            {
                NeedActivateForm = true;
            }
        }
        catch (Exception ex)
        {
            Medulla.ShowException(ex);
        }
    }

    /// <summary>
    /// Deletes every registered temp file and logs failures per file, so one locked file does not
    /// stop the rest. All paths are then forgotten, including any that could not be deleted.
    /// </summary>
    private void DeleteTmpFiles()
    {
        foreach (string s in TmpFileNames)
        {
            try
            {
                if (System.IO.File.Exists(s))
                    System.IO.File.Delete(s);
            }
            catch (Exception ex)
            {
                Medulla.DebugException(ex);
            }
        }
        TmpFileNames.Clear();
    }

    private void RegisterTmpFile(string fn)
    {
        TmpFileNames.Add(fn);
    }

    /// <summary>
    /// Writes the entry's stream to the temp folder under its bare file name and registers the path
    /// for deletion. The path is returned for callers that import from a file.
    /// </summary>
    private string GetTmpFileNameFor(FileEntryClr file)
    {
        string directory = Path.GetTempPath();
        string fileName = Path.Combine(directory, Path.GetFileName(file.Name));
        RegisterTmpFile(fileName);            // löschen
        Enigma.SaveFileDataStream(fileName, file.DataStream);
        return fileName;
    }

    /// <summary>
    /// Classifies a name by its extension, ignoring case: the address suffix gives AddressFile, the
    /// crypt suffix gives CryptFile, and anything else, including no extension, gives OrignFile, so
    /// "Notes.TXT" is OrignFile. Only a null or empty name yields None, which the callers' switches
    /// ignore.
    /// </summary>
    private DataObjectType GetDataObjectTypeFromName(string name)
    {
        DataObjectType type = DataObjectType.None;
        if (!string.IsNullOrEmpty(name))
        {
            string ext = Path.GetExtension(name);
            if (ext.Equals(MedullaEnigmaParam.AddressFileSuffix, StringComparison.CurrentCultureIgnoreCase))
            {
                type = DataObjectType.AddressFile;
            }
            else if (ext.Equals(MedullaEnigmaParam.CryptFileSuffix, StringComparison.CurrentCultureIgnoreCase))
            {
                type = DataObjectType.CryptFile;
            }
            else
            {   // Alle anderen Dateien sind ungeschützte Originaldateien
                type = DataObjectType.OrignFile;
            }
        }
        return type;
    }

    /// <summary>
    /// Lets Enigma pick the importable format from the formats the data object offers; null data
    /// gives Unknown, which CanImportData treats as not importable.
    /// </summary>
    private ImportDataFormat GetImportDataFormat(DataObject data)
    {
        if (data == null) return ImportDataFormat.Unknown;
        return Enigma.GetImportDataFormat(data.GetFormats());
    }

    private bool CanImportData(DataObject data)
    {
        return GetImportDataFormat(data) != ImportDataFormat.Unknown;
    }

    /// <summary>
    /// Logs each dropped path and queues it by type for the Idle handler instead of importing
    /// inside the drop; an address file replaces any that is already pending.
    /// </summary>
    private void ImportFileDrop(DataObject data)
    {
        System.Collections.Specialized.StringCollection fileNames = data.GetFileDropList();
        foreach (string fileName in fileNames)
        {
            DataObjectType type = GetDataObjectTypeFromName(fileName);
            Enigma.AddProtocol_DropFile("Main", fileName);
            switch (type)
            {
                case DataObjectType.AddressFile: DelayedImportFileName = fileName; break;
                case DataObjectType.CryptFile:
                case DataObjectType.OrignFile: DelayedImportCustomFiles.Add(new FileEntryClr(type, fileName)); break;
            }
        }
    }

    /// <summary>
    /// Reads virtual files supplied in the FileGroupDescriptorW and FileContents formats, whose two
    /// arrays are paired by index. Entries that Enigma cannot turn into a file entry are still
    /// logged but are not queued.
    /// </summary>
    private void ImportFileGroupDescriptor(DataObject data)
    {
        OutlookDataObject outlook = new OutlookDataObject(data);
        var fileNames = (string[])outlook.GetData("FileGroupDescriptorW");
        MemoryStream[] fileContents = (MemoryStream[])outlook.GetData("FileContents");
        for (int i = 0; i < fileNames.Length; i++)
        {
            string fileName = fileNames[i];
            FileEntryClr? file = Enigma.CreateFileEntry(fileName, fileContents[i]);
            Enigma.AddProtocol_DropFile("Main", fileName);
            if (file is not null)
            {
                DelayedImportCustomFiles.Add(file);
            }
        }
    }

    /// <summary>
    /// Turns clipboard or dropped text into an in-memory .txt entry, written with StreamWriter's
    /// default UTF-8 encoding.
    /// </summary>
    private void ImportString(DataObject data)
    {
        string text = data.GetText();
        if (!string.IsNullOrEmpty(text))
        {
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(text);
            writer.Flush();

            //Dateinamen erzeugen
            string fileName = "";

            if (string.IsNullOrEmpty(fileName) || fileName.Length < 5)
            {   //benamsung textdatei: im hintergrund datum & uhr
                // The name comes from the current date and time in the user's culture. ':' and '/'
                // are replaced with '-' because file names cannot contain them, so a time of
                // 14:05:09 becomes 14-05-09.
                fileName = DateTime.Now.ToShortDateString() + "--" + DateTime.Now.ToLongTimeString();
                fileName = fileName.Replace(':', '-');
                fileName = fileName.Replace('/', '-');
            }

            FileEntryClr? file = Enigma.CreateFileEntry(fileName + ".txt", stream);
            if (file is not null)
            {
                DelayedImportCustomFiles.Add(file);
            }
        }
    }

    /// <summary>
    /// Dispatches on the one format chosen by GetImportDataFormat; each of the three paths only
    /// queues work for the Idle handler.
    /// </summary>
    private void ImportFiles(DataObject data)
    {
        switch (GetImportDataFormat(data))
        {
            case ImportDataFormat.FileDrop:
                ImportFileDrop(data);
                break;
            case ImportDataFormat.FileGroupDescriptorW:
                ImportFileGroupDescriptor(data);
                break;
            case ImportDataFormat.String:
                ImportString(data);
                break;
        }
    }

    /// <summary>
    /// Exports a finished job to a temp file for mailing, opening, clipboard or drag. It takes the
    /// default name, makes it unique in the temp folder, saves it and registers it for deletion.
    /// The returned path is the one SaveFile actually wrote, whose extension RealJobSaveFileName
    /// may have set.
    /// </summary>
    private string GetExportFileName(JobClr job)
    {
        string directory = Path.GetTempPath();
        string fileName = GetDefaultSaveFileName(job);
        fileName = MakeCompatibleFileName(Path.GetFileNameWithoutExtension(fileName)) + Path.GetExtension(fileName);
        fileName = Path.Combine(directory, fileName);
        fileName = MakeUniqueFileName(fileName);
        fileName = SaveFile(fileName, job) ?? fileName;
        RegisterTmpFile(fileName);
        return fileName;
    }

    /// <summary>
    /// Exports the jobs in order, so the indices of the returned collection match those of the jobs
    /// array.
    /// </summary>
    private System.Collections.Specialized.StringCollection GetExportFileNames(JobClr[] jobs)
    {
        System.Collections.Specialized.StringCollection fileNames = new System.Collections.Specialized.StringCollection();
        foreach (JobClr job in jobs)
        {
            fileNames.Add(GetExportFileName(job));
        }
        return fileNames;
    }

    private void ShowErrorDialog(FileNotFoundException ex)
    {
        Medulla.DebugException(ex);
        ribbonMediaTranscodeUIGrear.MessageDialog(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    /// <summary>
    /// Sorts the chosen paths by type: address files are left for the Idle handler, and the rest
    /// are imported at once.
    /// </summary>
    private void AddFiles(string[] fileNames)
    {
        List<FileEntryClr> newFiles = [];
        foreach (string fileName in fileNames)
        {
            DataObjectType type = GetDataObjectTypeFromName(fileName);
            switch (type)
            {
                case DataObjectType.AddressFile: DelayedImportFileName = fileName; break;
                case DataObjectType.CryptFile:
                case DataObjectType.OrignFile: newFiles.Add(new FileEntryClr(type, fileName)); break;
            }
        }
        PerformImportFiles(newFiles);
    }

    private void AddFiles()
    {
        // The dialog offers either all files or only encrypted ones, labelled with the crypt
        // suffix text.
        openFileDialog.Filter = $"All|*.*|{MedullaEnigmaParam.CryptFileSuffixText}|*{MedullaEnigmaParam.CryptFileSuffix}";
        if (openFileDialog.ShowDialog() == DialogResult.OK)
        {
            AddFiles(openFileDialog.FileNames);
        }
    }

    /// <summary>
    /// A decryption result takes the original file's name; an encryption result takes the source
    /// name with the crypt suffix. For example, encrypting C:\docs\plan.xlsx suggests plan with the
    /// crypt suffix.
    /// </summary>
    private string GetDefaultSaveFileName(JobClr job)
    {
        if (job.Code == JobCode.Decrypt)
        {
            return Path.GetFileName(job.OrignFileName);
        }

        return Path.ChangeExtension(Path.GetFileName(job.FileName), MedullaEnigmaParam.CryptFileSuffix);
    }

    private static string MakeCompatibleFileName(string fn)
    {
        string s = "";
        for (int i = 0; i < fn.Length; i++)
        {
            char ch = fn[i];
            if (char.IsLetterOrDigit(ch))
            {
                s += ch;
            }
        }
        return s;
    }

    /// <summary>
    /// Returns fn if no file with that name exists. Otherwise it tries name_0 to name_9 before the
    /// extension, then up to ten name-GUID variants. For example, with report.pdf and report_0.pdf
    /// present, report_1.pdf is returned. If every try exists, fn itself is returned.
    /// </summary>
    private static string MakeUniqueFileName(string fn)
    {
        if (System.IO.File.Exists(fn))
        {
            string dir = Path.GetDirectoryName(fn);
            string baseName = Path.GetFileNameWithoutExtension(fn);
            string ext = Path.GetExtension(fn);
            for (int i = 0; i < 10; i++)
            {
                string s = string.Format("_{0}", i);
                string candidate = Path.Combine(dir, baseName + s) + ext;
                if (!System.IO.File.Exists(candidate))
                    return candidate;
            }

            for (int i = 0; i < 10; i++)
            {
                string s = "-" + Guid.NewGuid().ToString();
                string candidate = Path.Combine(dir, baseName + s) + ext;
                if (!System.IO.File.Exists(candidate))
                    return candidate;
            }
        }
        return fn;
    }

    /// <summary>
    /// Sets the extension a saved result must have: the original file's extension for decryption
    /// and the crypt suffix for encryption. When the original had no extension, the name is left as
    /// given. For example, "letter" for a decrypted "letter.docx" becomes "letter.docx".
    /// </summary>
    private static string RealJobSaveFileName(string fileName, JobClr job)
    {
        string ext = "";
        if (job.Code == JobCode.Decrypt)
        {
            ext = Path.GetExtension(job.OrignFileName);
        }
        else
        {
            ext = MedullaEnigmaParam.CryptFileSuffix;
        }

        if (!string.IsNullOrEmpty(ext))
        {
            fileName = Path.ChangeExtension(fileName, ext);
        }
        return fileName;
    }

    /// <summary>
    /// Saves several results into one folder under their original names with the extension that
    /// RealJobSaveFileName gives them. Names are compared in lower case, so a second "Report.txt"
    /// after "report.txt" becomes "Report--" plus a GUID plus ".txt". A job without an original name
    /// gets a GUID as its name.
    /// </summary>
    private void SaveFilesToFolder(string folderPath, JobClr[] jobs)
    {
        Dictionary<string, int> exists = [];
        try
        {
            foreach (JobClr job in jobs)
            {
                string fn = string.IsNullOrEmpty(job.OrignFileName) ? Guid.NewGuid().ToString() : RealJobSaveFileName(Path.GetFileName(job.OrignFileName), job);
                if (exists.ContainsKey(fn.ToLower()))
                {
                    fn = Path.GetFileNameWithoutExtension(fn) + "--" + Guid.NewGuid().ToString() + Path.GetExtension(fn);
                }
                else
                {
                    exists.Add(fn.ToLower(), 0);
                }

                SaveFile(Path.Combine(folderPath, fn), job);
            }
        }
        catch (FileNotFoundException exFnf)
        {
            ShowErrorDialog(exFnf);
        }
        catch (Exception ex)
        {
            Medulla.ShowException(ex);
        }
    }

    /// <summary>
    /// Writes the job's data under the corrected name, and decrypted files get back the original
    /// file's timestamp as both creation and last-write time. Errors are shown rather than thrown;
    /// the corrected name is returned on success and null after an error.
    /// </summary>
    private string SaveFile(string fileName, JobClr job)
    {
        try
        {
            fileName = RealJobSaveFileName(fileName, job);
            Enigma.SaveJobData(job, fileName);
            if (job.Code == JobCode.Decrypt)
            {
                System.IO.File.SetLastWriteTimeUtc(fileName, job.OrignFileDate);
                System.IO.File.SetCreationTimeUtc(fileName, job.OrignFileDate);
            }
        }
        catch (FileNotFoundException ex)
        {
            ShowErrorDialog(ex);
            return null;
        }
        catch (Exception ex)
        {
            Medulla.ShowException(ex);
            return null;
        }

        return fileName;
    }

    /// <summary>
    /// A single job gets a save dialog filtered to its target type and is removed afterwards when
    /// Remove saved files is on. Several jobs go to a chosen folder and stay in the list. Null or
    /// empty input does nothing.
    /// </summary>
    private void SaveFiles(JobClr[]? Jobs)
    {
        if (Jobs == null) return;

        if (Jobs.Length == 1)
        {
            var job = Jobs[0];
            if (job.Code == JobCode.Decrypt)
            {
                saveFileDialog.Filter = $"File|*{Path.GetExtension(job.OrignFileName)}";
            }
            else
            {
                saveFileDialog.Filter = $"{MedullaEnigmaParam.CryptFileSuffixText}|*{MedullaEnigmaParam.CryptFileSuffix}";
            }
            saveFileDialog.FileName = GetDefaultSaveFileName(job);
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (SaveFile(saveFileDialog.FileName, job) != null && RemoveSavedFiles)
                {
                    Enigma.RemJob(job);
                }
            }
        }
        else if (Jobs.Length > 1)
        {
            if (saveFolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                SaveFilesToFolder(saveFolderBrowserDialog.SelectedPath, Jobs);
            }
        }
    }

    private void SaveFiles()
    {
        SaveFiles(fileListView.GetSelectedFinishJobs(false));
    }

    /// <summary>
    /// Writes the result next to the job's own file, so encrypting C:\in\a.txt saves C:\in\a with
    /// the crypt suffix. The saved name is returned, null after an error.
    /// </summary>
    private string SaveFileHere(JobClr job)
    {
        string fileName = RealJobSaveFileName(job.FileName, job);
        return SaveFile(fileName, job);
    }

    /// <summary>
    /// Sends one e-mail per file to the recipient's address. Files with the crypt suffix get a
    /// subject marker and a body that carries the download link; other files go with an empty
    /// subject and body. A lookup or send failure is shown and stops the remaining files.
    /// </summary>
    private void SendEmail(Guid recipient, string[] fileNames)
    {
        string cryptSubject = $"({Localize.Title_SubjectEncrypAttach_01B3F94D82D146098B175F0643D81DEF})";
        string cryptBody = "\n\n---\n" + string.Format(Localize.Dialog_EncryptAttatchBody_3F04489458F8413DAA774E8B1331A6F5, MedullaEnigmaParam.DownloadURL);
        string orignSubject = "";
        string orignBody = "";

        try
        {
            AddressBookEntryClr receiver = Enigma.GetAddressBookEntry(recipient);
            foreach (string fileName in fileNames)
            {
                bool isCrypt = Path.GetExtension(fileName).Equals(MedullaEnigmaParam.CryptFileSuffix, StringComparison.CurrentCultureIgnoreCase);
                Enigma.SendEmail(receiver.Email, isCrypt ? cryptSubject : orignSubject, isCrypt ? cryptBody : orignBody, new string[] { fileName });
            }
        }
        catch (Exception ex)
        {
            Medulla.ShowException(ex);
        }
    }

    /// <summary>
    /// Groups jobs by recipient and exports each to a temp file, then mails each group. For
    /// example, two jobs for A and one for B give two calls, though each call still sends one mail
    /// per file. The jobs are removed afterwards when Remove saved files is on.
    /// </summary>
    private void SendEmail(JobClr[]? Jobs)
    {
        if (Jobs is null)
        {
            return;
        }

        Dictionary<Guid, List<string>> filesByRecipient = [];
        foreach (JobClr job in Jobs)
        {
            Guid recipient = job.Recipient;
            if (!filesByRecipient.ContainsKey(recipient))
                filesByRecipient.Add(recipient, []);
            filesByRecipient[recipient].Add(GetExportFileName(job));
        }

        foreach (Guid recipient in filesByRecipient.Keys)
        {
            SendEmail(recipient, filesByRecipient[recipient].ToArray());
        }

        if (RemoveSavedFiles)
            Enigma.RemJobs(Jobs);
    }

    private void SendEmail()
    {
        SendEmail(fileListView.GetSelectedFinishJobs(false));
    }

    /// <summary>
    /// A decrypted result is exported to a temp file and opened by the shell. For other jobs the
    /// source file is opened directly, but only when its name is a rooted path, so in-memory
    /// entries such as pasted text are skipped.
    /// </summary>
    private void OpenFile(JobClr job)
    {
        try
        {
            if (job.Code == JobCode.Decrypt)
            {
                string fileName = GetExportFileName(job);
                System.Diagnostics.Process.Start(fileName);
            }
            else if (Path.IsPathRooted(job.FileName))
            {
                System.Diagnostics.Process.Start(job.FileName);
            }
        }
        catch (Exception ex)
        {
            Medulla.ShowException(ex);
        }
    }

    private void OpenFiles()
    {
        var jobs = fileListView.GetSelectedFinishJobs(false);
        foreach (var job in jobs)
        {
            OpenFile(job);
        }
    }

    /*
     *      Settings
     */

    private bool SelectNewFiles { [System.Diagnostics.DebuggerStepThrough] get => selectNewFilesRibbonGroupCheckBox.Checked; set => selectNewFilesRibbonGroupCheckBox.Checked = value; }
    /// <summary>
    /// Both settings live in the ribbon check boxes themselves; SaveSettings and LoadSettings copy
    /// them to and from persistent storage.
    /// </summary>
    private bool RemoveSavedFiles { [System.Diagnostics.DebuggerStepThrough] get => removeSavedFilesRibbonGroupCheckBox.Checked; set => removeSavedFilesRibbonGroupCheckBox.Checked = value; }

    private void SaveSettings()
    {
        Medulla.EnvarcSetBool(MedullaEnigmaParam.Env_SelectNewFiles, SelectNewFiles);
        Medulla.EnvarcSetBool(MedullaEnigmaParam.Env_RemoveSavedFiles, RemoveSavedFiles);
    }

    /// <summary>
    /// When nothing is stored, Select new Files defaults to off and Remove saved files to on.
    /// </summary>
    private void LoadSettings()
    {
        bool value;
        Medulla.EnvarcGetBool(MedullaEnigmaParam.Env_SelectNewFiles, out value, false);
        SelectNewFiles = value;
        Medulla.EnvarcGetBool(MedullaEnigmaParam.Env_RemoveSavedFiles, out value, true);
        RemoveSavedFiles = value;
    }

    /*
     *      Updates
     */

    private void UpdateMyAccountInfo()
    {
        // Shows the active account as last name, space, first name, with the company on the second
        // line. A placeholder appears when no active account exists, and "< Error >" appears if
        // reading the account fails.
        try
        {
            Guid entryId = Enigma.GetActiveAcountID();
            bool exists = Enigma.ExistAccount(entryId);
            if (exists)
            {
                AddressBookEntryClr entry = Enigma.GetAddressBookEntry(entryId);
                chgMyAccountRibbonGroupButton.TextLine1 = entry.LastName + " " + entry.FirstName;
                chgMyAccountRibbonGroupButton.TextLine2 = entry.Company;
            }
            else
            {
                chgMyAccountRibbonGroupButton.TextLine1 = "< Not Defined >";
            }
        }
        catch (Exception ex)
        {
            Medulla.DebugException(ex);
            chgMyAccountRibbonGroupButton.TextLine1 = "< Error >";
        }
    }

    /// <summary>
    /// Hides the bar when progress is outside the open range 0 to 1. Inside it, a progress of 0.425
    /// sets Value to 42.5% of Maximum, truncated, and the label to "42.5%". The taskbar progress is
    /// hidden only when the bar goes from visible to hidden, so the call is not repeated.
    /// </summary>
    private void UpdateTotalProgress()
    {
        float progress = Enigma.WorkerProgress;
        if ((progress <= 0.0f) || (progress >= 1.0f))
        {
            if (progressProgressBar.Visible)
            {
                Enigma.HideTaskbarProgress(Handle);
            }

            progressProgressBar.Visible = false;
            progressStatusLabel.Visible = false;
        }
        else
        {
            progressProgressBar.Visible = true;
            progressStatusLabel.Visible = true;
            progressProgressBar.Value = (int)(progressProgressBar.Maximum * progress);
            progressStatusLabel.Text = $"{progress * 100:0.0}%";
            Enigma.TaskbarProgress(Handle, progress);
        }
    }

    /// <summary>
    /// Clear needs at least one job in the list, while save, copy, cut, e-mail and show need at
    /// least one selected finished job.
    /// </summary>
    private void UpdateFileControls()
    {
        bool clearable = Enigma.Jobs.Count > 0;
        bool copyable = fileListView.GetSelectedFinishJobs(true).Length > 0;

        clearFilesRibbonGroupButton.Enabled = clearable;
        saveFileRibbonGroupButton.Enabled = copyable;
        copyRibbonGroupButton.Enabled = copyable;
        cutRibbonGroupButton.Enabled = copyable;
        sendEmailRibbonGroupButton.Enabled = copyable;
        openFileRibbonGroupButton.Enabled = copyable;
    }

    /// <summary>
    /// Totals the original sizes of all jobs, finished or not.
    /// </summary>
    private void UpdateStatusBar()
    {
        ulong totalSize = 0;
        foreach (JobClr job in Enigma.Jobs)
        {
            totalSize += job.OrignFileSize;
        }

        totalFilesStatusText.Text = Enigma.Jobs.Count.ToString();
        totalSizeStatusText.Text = FileListView.FileSizeTextFrom(totalSize);
    }

    private void UpdateClipboardPasteControls()
    {
        pasteRibbonGroupButton.Enabled = ContainsClipboardData();
    }

    /*
     *      Events
     */

    private void OnStartupAddressBook()
    {
        // With no primary entries the welcome wizard runs. Otherwise, if the stored active account
        // no longer exists, the first rooted entry becomes active; if no entry is rooted, nothing
        // changes.
        if (Enigma.GetPrimaryAddressBookEntryCount() == 0)
        {
            PerformWelcomeWizard();
        }
        else if (!Enigma.ExistAccount(Enigma.GetActiveAcountID()))
        {
            foreach (AddressBookEntryClr entry in Enigma.GetAddressBookEntries())
            {
                if (entry.Rooted)
                {
                    Enigma.SetActiveAccount(entry.ID);
                    break;
                }
            }
        }
    }

    private void OnStartup()
    {
        // A startup failure is shown and closes the main form.
        try
        {
            OnStartupAddressBook();
        }
        catch (Exception ex)
        {
            Medulla.ShowException(ex);
            Close();
        }
    }

    /// <summary>
    /// Any clipboard failure, including data that is not a DataObject, is logged and reported as
    /// nothing to paste.
    /// </summary>
    private bool ContainsClipboardData()
    {
        try
        {
            DataObject data = (DataObject)Clipboard.GetDataObject();
            return CanImportData(data);
        }
        catch (Exception ex)
        {
            Medulla.DebugException(ex);
        }
        return false;
    }

    /// <summary>
    /// A paste queues its data for the Idle handler just like a drop; failures are only logged.
    /// </summary>
    private void ClipboardPaste()
    {
        using (new WaitCursorSpan())
        {
            try
            {
                DataObject data = (DataObject)Clipboard.GetDataObject();
                ImportFiles(data);
            }
            catch (Exception ex)
            {
                Medulla.DebugException(ex);
            }
        }
    }

    /// <summary>
    /// Copies the selected finished jobs as exported temp files. Passing false to SetDataObject
    /// keeps the data from staying on the clipboard after the application exits.
    /// </summary>
    private void ClipboardCopy()
    {
        using (new WaitCursorSpan())
        {
            try
            {
                Clipboard.Clear();
                JobClr[] jobs = fileListView.GetSelectedFinishJobs(false);
                DataObject data = CreateFilesDataObject(jobs);
                Clipboard.SetDataObject(data, false);
            }
            catch (Exception ex)
            {
                Medulla.DebugException(ex);
            }
        }
    }

    /// <summary>
    /// Works like copy, but the jobs are removed from the list once the clipboard is set; the
    /// exported temp files stay until the form closes.
    /// </summary>
    private void ClipboardCut()
    {
        using (new WaitCursorSpan())
        {
            try
            {
                Clipboard.Clear();
                JobClr[] jobs = fileListView.GetSelectedFinishJobs(false);
                DataObject data = CreateFilesDataObject(jobs);
                Clipboard.SetDataObject(data, false);
                foreach (JobClr job in jobs)
                {
                    Enigma.RemJob(job);
                }
            }
            catch (Exception ex)
            {
                Medulla.DebugException(ex);
            }
        }
    }

    /// <summary>
    /// Builds a file-drop data object of exported temp files. Its Preferred DropEffect asks the
    /// target to move when Remove saved files is on, and to copy otherwise. A single job under
    /// LimitFileSize whose exported file's extension is in TextFileSuffixes also carries that
    /// file's text, for targets that accept plain text.
    /// </summary>
    private DataObject CreateFilesDataObject(JobClr[] jobs)
    {
        DataObject data = new DataObject();
        System.Collections.Specialized.StringCollection fileNames = GetExportFileNames(jobs);
        data.SetFileDropList(fileNames);
        data.SetData("Preferred DropEffect", new MemoryStream(BitConverter.GetBytes((int)((RemoveSavedFiles) ? DragDropEffects.Move : DragDropEffects.Copy))));
        if ((jobs.Length == 1) && (jobs[0].OrignFileSize < LimitFileSize))
        {
            string ext = Path.GetExtension(fileNames[0]).ToLower();
            if (TextFileSuffixes.ContainsKey(ext))
            {
                data.SetText(System.IO.File.ReadAllText(fileNames[0]));
            }
        }
        return data;
    }

    /*
     *      Handlers
     */

    protected override void WndProc(ref Message m)
    {
        // Only WM_COPYDATA is handled here; every message, this one included, still reaches the
        // base handler.
        if (m.Msg == WM_COPYDATA)
        {
            Handle_CopyData(ref m);
        }

        base.WndProc(ref m);
    }

    /// <summary>
    /// Only messages whose dwData is 2 are read. Their payload is an ANSI string of arguments
    /// separated by the backspace character, passed to ProcessArgs from index 0. An empty string
    /// asks only for activation. Failures are logged, never shown.
    /// </summary>
    private void Handle_CopyData(ref Message m)
    {
        try
        {
            COPYDATASTRUCT data = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));
            int type = (int)data.dwData;
            if (type == 2)
            {
                string query = Marshal.PtrToStringAnsi(data.lpData);
                if (!string.IsNullOrEmpty(query))
                {
                    ProcessArgs(query.Split('\x08'), 0);
                }
                else
                {
                    //======================================
                    // keine Argumente - volle Anzeige usw..
                    //======================================
                    NeedActivateForm = true;
                }
            }

            if (NeedActivateForm)
            {
                NeedActivateForm = false;
                Activate();
            }
        }
        catch (System.Exception ex)
        {
            melveLia.MedullaClr.Medulla.VerboseException(ex);
        }
    }

    /// <summary>
    /// Holding Shift at load skips command-line processing. Bootstrap must run before the updates
    /// that read Enigma, and settings load before the arguments so that Select new Files applies to
    /// files from the command line.
    /// </summary>
    private void FormMain_Load(object sender, EventArgs e)
    {
        bool shiftKey = (ModifierKeys & Keys.Shift) != 0;
        Medulla.VerboseEvent("App_Load " + (shiftKey ? "Reduced-Startup" : ""));
        if (!DesignMode && !ribbonMediaTranscodeUIGrear.Expired)
        {
            MedullaSingletonComponentClr.Idle += MedullaSingletonComponentClr_Idle;
            // Kept hidden until PerformUpdateLiz shows it again for a licence that is not
            // extended.
            lizRibbonGroup.Visible = false;
            PerformBootstrap();
            Enigma.AddProtocol_AppStart();
            UpdateMyAccountInfo();
            UpdateTotalProgress();
            UpdateFileControls();
            UpdateStatusBar();
            LoadSettings();
            if (!shiftKey)
            {
                ProcessStartupArgs();
            }
        }
    }

    /// <summary>
    /// Settings and the address book are saved before the temp files are deleted.
    /// </summary>
    private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (ribbonMediaTranscodeUIGrear.Expired) return;
        SaveSettings();

        PerformSaveAddressBook();

        DeleteTmpFiles();
    }

    private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
    {
        if (ribbonMediaTranscodeUIGrear.Expired) return;
        Enigma.AddProtocol_AppExit();
    }

    /// <summary>
    /// Runs deferred work on each Idle event. DisableNotifyCount blocks reentry, because dialogs
    /// opened here run their own message loops, which raise Idle again. The pending address file
    /// name is copied and cleared before its import so that it is imported only once.
    /// </summary>
    private void MedullaSingletonComponentClr_Idle(object? sender, EventArgs e)
    {
        if (DisableNotifyCount == 0)
        {
            try
            {
                DisableNotifyCount++;
                if (!DelayedStartupEvent)
                {
                    DelayedStartupEvent = true;
                    OnStartup();
                }

                if (!string.IsNullOrEmpty(DelayedImportFileName))
                {
                    string fileName = DelayedImportFileName;
                    DelayedImportFileName = null;
                    PerformImportAddressBook(fileName);
                }
                // The queue is cleared only after the import returns; if the import throws, the
                // same entries are tried again on the next Idle event.
                if (DelayedImportCustomFiles.Count > 0)
                {
                    PerformImportFiles(DelayedImportCustomFiles);
                    DelayedImportCustomFiles.Clear();
                }

                UpdateClipboardPasteControls();
                // Finish commands run last, after any jobs created in this pass have been added.
                PerformFinishJobs();
            }
            catch (Exception ex)
            {
                Medulla.ShowException(ex);
            }
            finally
            {
                DisableNotifyCount--;
            }
        }
    }

 
    // Main:
    // - address book
    private void addressBookRibbonGroupButton_Click(object sender, EventArgs e)
    {
        PerformOpenAddressBook(Guid.Empty, PropPageAddressBook.FilterFlags.AllItems);
    }

    // - my account
    private void chgMyAccountRibbonGroupButton_Click(object sender, EventArgs e)
    {
        // Opens the address book with the active account preselected.
        PerformOpenAddressBook(Enigma.GetActiveAcountID(), PropPageAddressBook.FilterFlags.PrimaryItems);
    }

    private void exportMyAccountRibbonGroupButton_Click(object sender, EventArgs e)
    {
        PerformExportMyAccount();
    }

    private void importAddressBookRibbonGroupButton_Click(object sender, EventArgs e)
    {
        PerformImportAddressBook();
    }

    // - files
    private void addFileRibbonGroupButton_Click(object sender, EventArgs e)
    {
        AddFiles();
    }

    private void saveFileRibbonGroupButton_Click(object sender, EventArgs e)
    {
        SaveFiles();
    }

    private void clearFilesRibbonGroupButton_Click(object sender, EventArgs e)
    {
        PerformClearFiles();
    }

    // - clipboard
    private void pasteRibbonGroupButton_Click(object sender, EventArgs e)
    {
        ClipboardPaste();
    }

    private void copyRibbonGroupButton_Click(object sender, EventArgs e)
    {
        ClipboardCopy();
    }

    private void cutRibbonGroupButton_Click(object sender, EventArgs e)
    {
        ClipboardCut();
    }

    // - options
    private void removeSavedFilesRibbonGroupCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        UpdateFileControls();
    }

    // - email
    private void openFileRibbonGroupButton_Click(object sender, EventArgs e)
    {
        OpenFiles();
    }

    private void sendEmailRibbonGroupButton_Click(object sender, EventArgs e)
    {
        SendEmail();
    }

    // - unlock
    private void unlockRibbonGroupButton_Click(object sender, EventArgs e)
    {
        ribbonMediaTranscodeUIGrear.ShowUnlockDialog();
    }

    /// <summary>
    /// Marks the unlock button, then opens the upgrade page through the shell.
    /// </summary>
    private void upgradeRibbonGroupButton_Click(object sender, EventArgs e)
    {
        unlockRibbonGroupButton.Marked = true;
        try
        {
            System.Diagnostics.Process.Start(MedullaEnigmaParam.UpgradeURL);
        }
        catch (Exception ex)
        {
            Medulla.ShowException(ex);
        }
    }

    private void Enigma_AddressBookChanged(object sender, EventArgs e)
    {
    }

    private void Enigma_ActiveAccountChanged(object sender, EventArgs e)
    {
        UpdateMyAccountInfo();
    }

    private void Enigma_WorkerProgressChanged(object sender, EventArgs e)
    {
        UpdateTotalProgress();
    }

    /// <summary>
    /// The job list changed, so button states and the file count and size totals are recomputed.
    /// </summary>
    private void Enigma_WorkerCollectionChanged(object sender, EventArgs e)
    {
        UpdateFileControls();
        UpdateStatusBar();
    }

    private void listView_DragEnter(object sender, DragEventArgs e)
    {
    }

    private void listView_DragLeave(object? sender, EventArgs e)
    {
    }

    /// <summary>
    /// Refuses drags that started in the file list itself, so its items are not imported back;
    /// otherwise any data in an importable format is accepted.
    /// </summary>
    private void listView_DragOver(object sender, DragEventArgs e)
    {
        e.Effect = DragDropEffects.None;
        if (fileListView.InnerDragging) return;
        if (e.Data is DataObject data)
        {
            if (CanImportData(data))
            {
                e.Effect = DragDropEffects.All;
            }
        }
    }

    /// <summary>
    /// Queues the dropped data for import and ends the drag image shown over the form.
    /// </summary>
    private void listView_DragDrop(object sender, DragEventArgs e)
    {
        if (e.Data is DataObject data)
        {
            ImportFiles(data);
        }
        Medulla.DragImageList.DragLeave(this);
    }

    private void fileListView_SelectionChanged(object? sender, EventArgs e)
    {
        UpdateFileControls();
    }

    /// <summary>
    /// Exports the dragged jobs to temp files for the drag; the allowed effect is Move when Remove
    /// saved files is on, and Copy otherwise.
    /// </summary>
    private void fileListView_BeginDrag(object? sender, FileListView.DragEventArgs e)
    {
        using (new WaitCursorSpan())
        {
            e.DataObject = CreateFilesDataObject(e.Jobs);
            e.Effects = RemoveSavedFiles ? DragDropEffects.Move : DragDropEffects.Copy;
        }
    }

    /// <summary>
    /// A completed move removes the jobs from the list, and the exported temp files are deleted
    /// after every drag.
    /// </summary>
    private void fileListView_FinishDrag(object? sender, FileListView.DragEventArgs e)
    {
        if (e.Effects == DragDropEffects.Move)
        {
            foreach (JobClr job in e.Jobs)
            {
                Enigma.RemJob(job);
            }
        }
        DeleteTmpFiles();
    }

    /// <summary>
    /// UpdateFileControls runs first because several menu items copy the freshly computed ribbon
    /// button states. Remove needs any selected job, while save, copy and cut need a selected
    /// finished one.
    /// </summary>
    private void filesContextMenu_Opening(object? sender, System.ComponentModel.CancelEventArgs e)
    {
        UpdateFileControls();
        bool deletable = fileListView.GetSelectedJobs().Length > 0;
        bool copyable = fileListView.GetSelectedFinishJobs(true).Length > 0;

        removeFileContextMenuItem.Enabled = deletable;
        pasteFileContextMenuItem.Enabled = ContainsClipboardData();
        saveFileContextMenuItem.Enabled = copyable;
        copyFileContextMenuItem.Enabled = copyable;
        cutFileContextMenuItem.Enabled = copyable;
        showFileContextMenuItem.Enabled = openFileRibbonGroupButton.Enabled;
        emailFileContextMenuItem.Enabled = sendEmailRibbonGroupButton.Enabled;
        selectAllContextMenuItem.Enabled = clearFilesRibbonGroupButton.Enabled;
        copyFileContextMenuItem.Text = copyRibbonGroupButton.TextLine1;
        cutFileContextMenuItem.Text = cutRibbonGroupButton.TextLine1;
    }

    private void clearFilesMenu_Click(object sender, EventArgs e)
    {
        PerformClearFiles();
    }

    private void removeFileContextMenuItem_Click(object sender, EventArgs e)
    {
        PerformRemoveSelectedFiles();
    }

    private void copyFileContextMenuItem_Click(object sender, EventArgs e)
    {
        ClipboardCopy();
    }

    private void pasteFileContextMenuItem_Click(object sender, EventArgs e)
    {
        ClipboardPaste();
    }

    private void saveFileContextMenuItem_Click(object sender, EventArgs e)
    {
        SaveFiles();
    }

    private void showFileContextMenuItem_Click(object sender, EventArgs e)
    {
        OpenFiles();
    }

    private void emailFileContextMenuItem_Click(object sender, EventArgs e)
    {
        SendEmail();
    }

    private void selectAllContextMenuItem_Click(object sender, EventArgs e)
    {
        PerformSelectAllFiles();
    }

    /// <summary>
    /// Recomputes the address book limit and the licence controls whenever the licence changes.
    /// </summary>
    private void ribbonMediaTranscodeUIGrear_LicenseChanged(object sender, EventArgs e)
    {
        PerformUpdateLiz();
    }
}
