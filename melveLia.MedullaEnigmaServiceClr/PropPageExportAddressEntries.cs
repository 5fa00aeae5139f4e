/*
 * Runs a password-then-export wizard hosted in a FormTabProperties dialog. The static ShowDialog
 * sets Enigma, the address IDs, ExportMode and ThisForm between BeginInit and EndInit, shows the
 * dialog modally and returns the password. Once PasswordControl reports a valid password, Next
 * runs PerformExport. It copies the password to the clipboard and branches on ExportMode to the
 * email list, a direct file save, or the page offering both. Saving and emailing both write the
 * file through Enigma.SaveAddressEntries, log the export and autosave the address book. They then
 * show the final password page, except Backup, which closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Xml.Serialization;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr.Service;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;

namespace melveLia.MedullaEnigmaServiceClr {
  /// <summary>
  /// Modified and UndoAble always report false, and Undo and Apply do nothing, so all export work
  /// runs from the wizard's own buttons.
  /// </summary>
  public class PropPageExportAddressEntries : System.Windows.Forms.UserControl,  System.ComponentModel.ISupportInitialize, IPropertryPage {
    /// <summary>
    /// Custom shows the page offering email or file. Email goes to the recipient list. File and
    /// Backup open the save dialog at once. Only Backup uses the backup filter and closes the form
    /// after saving.
    /// </summary>
    public enum ExportModes { Custom, Email, File, Backup };

    int DisableNotifyCount = 0;
    RibbonMediaTranscodeUIGrearComponent UIGear = null;
    bool Initialized = true;
    /// <summary>
    /// Hosting form. It must be set before EndInit because UpdateExportControls and
    /// ActivateEmailPage set its AcceptButton, and the Close button and a backup save close it.
    /// </summary>
    public Form ThisForm = null;
    public ExportModes ExportMode;

    MedullaEnigmaClr mEnigma;
    /// <summary>
    /// Entries to export. Empty means the active account and adds 2 to the save option for
    /// non-backup exports. Two or more IDs give no sender file name.
    /// </summary>
    Guid[] mAddressIDs;

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel passwordTableLayoutPanel;
    private PasswordControl passwordControl;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private ComponentFactory.Krypton.Toolkit.KryptonButton fileExportButton;
    private System.Windows.Forms.SaveFileDialog saveFileDialog;
    private ComponentFactory.Krypton.Navigator.KryptonNavigator navigator;
    private ComponentFactory.Krypton.Navigator.KryptonPage passwordPage;
    private ComponentFactory.Krypton.Navigator.KryptonPage exportPage;
    private ComponentFactory.Krypton.Toolkit.KryptonButton passwordNextButton;
    private ComponentFactory.Krypton.Toolkit.KryptonButton sendEmailButton;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel chooseLabel;
    private ComponentFactory.Krypton.Navigator.KryptonPage finiPage;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private ComponentFactory.Krypton.Toolkit.KryptonTextBox passwordReadonlyTextBox;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel passCBLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonButton closeButton;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel passUseInfoLabel;
    private ComponentFactory.Krypton.Navigator.KryptonPage emailPage;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel emailTitleLabel;
    private System.Windows.Forms.ListView emailListView;
    private ComponentFactory.Krypton.Toolkit.KryptonButton emailNextButton;
    private System.Windows.Forms.ColumnHeader emailColumnHeader;
    private ComponentFactory.Krypton.Toolkit.KryptonCheckBox otherEmailCheckBox;
    private System.Windows.Forms.Timer passFocusTimer;

    public PropPageExportAddressEntries() {
      InitializeComponent();
    }

    /// <summary>
    /// Setting Enigma to null through the property unsubscribes AddressBookChanged, so the Enigma
    /// object's event no longer references this page.
    /// </summary>
    void PrvDispose() {
      Enigma = null;
      UIGear = null;
      ThisForm = null;
    }

    protected override void Dispose(bool disposing) {
      PrvDispose();
      if(disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    public void BeginInit() {
      Initialized = false;
    }

    /// <summary>
    /// BuildEmailListView needs Enigma and UpdateExportControls needs ThisForm, so both must be
    /// assigned before this call. The email Next button starts disabled until a contact or Other is
    /// checked.
    /// </summary>
    public void EndInit() {
      Initialized = true;
      if(!DesignMode) {
        SetupLocalizeText();
        BuildEmailListView();
        UpdateExportControls();
        emailNextButton.Enabled = false;
      }
    }

    [Category("Linking")]
    public MedullaEnigmaClr Enigma {
      [DebuggerStepThrough]
      get { return mEnigma; }
      // Moves the AddressBookChanged subscription from the old object to the new one. Assigning
      // the same instance does nothing, which avoids subscribing twice.
      set {
        if(mEnigma != value) {
          if(mEnigma != null) {
            mEnigma.AddressBookChanged -= this.mEnigma_AddressBookChanged;
          }
          mEnigma = value;
          if(mEnigma != null) {
            mEnigma.AddressBookChanged += this.mEnigma_AddressBookChanged;
          }
        }
      }
    }

    void mEnigma_AddressBookChanged(object sender, EventArgs e) {
    }

    /// <summary>
    /// Reads the read-only box on the final page, which PerformExport fills only once the user
    /// presses Next on the password page.
    /// </summary>
    public string Password {
      get { return this.passwordReadonlyTextBox.Text; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Guid[] AddressIDs {
      [DebuggerStepThrough]
      get { return mAddressIDs; }
      set { mAddressIDs = value; }
    }
    /// <summary>
    /// Returns the password from the final page, or an empty string when building or showing the
    /// dialog throws; the exception is shown to the user. The title follows mode and count: Backup
    /// uses the backup title, and 3 IDs give "&lt;export title&gt; -- 3#". One ID gives that
    /// entry's last and first name, and no IDs give the active account's name.
    /// </summary>
    public static string ShowDialog(RibbonMediaTranscodeUIGrearComponent gear, Control parent, MedullaEnigmaClr enigma, ExportModes mode, Guid[] addressIDs) {
      string result = "";
      PropPageExportAddressEntries pp = null;
      try {
        pp = new PropPageExportAddressEntries();
        pp.BeginInit();
        pp.Enigma = enigma;
        pp.UIGear = gear;
        pp.AddressIDs = addressIDs;
        pp.ExportMode = mode;

        using(FormTabProperties frm = new FormTabProperties()) {
          pp.ThisForm = frm;
          pp.EndInit();
          // Backup clears the password-use hint and swaps the prompt text. A backup save closes
          // the form rather than showing the final page.
          if(mode == ExportModes.Backup) {
            frm.Text = Localize.Button_CreateBackup_5C6A14A817654D53B4B35CFBE7382E6F;
            pp.passUseInfoLabel.Text = "";
            pp.passwordControl.InfoText = Localize.Title_EnterCreateBackupPassword_57AB6E90135E4358BD1941883CBE542C;
          }
          else if(addressIDs.Length > 1) {
            frm.Text = string.Format("{0} -- {1}#", Localize.Title_ExportAccountData_F6797B4CAD8443BA9CF223E02955BD50, addressIDs.Length);
          }
          else if(addressIDs.Length == 1) {
            AddressBookEntryClr entry = enigma.GetAddressBookEntry(addressIDs[0]);
            frm.Text = string.Format("{0} -- {1} {2}", Localize.Title_ExportAccountData_F6797B4CAD8443BA9CF223E02955BD50, entry.LastName, entry.FirstName);
          }
          else {
            AddressBookEntryClr entry = enigma.GetAddressBookEntry(enigma.GetActiveAcountID());
            frm.Text = string.Format("{0} -- {1} {2}", Localize.Title_ExportAccountData_F6797B4CAD8443BA9CF223E02955BD50, entry.LastName, entry.FirstName);
          }
          frm.WindowID = new Guid("{35DED711-7FFF-4c23-9645-47E7C824E97B}");
          frm.ShowApplyButton = false;
          frm.ShowUndoButton = false;
          frm.ShowCancelButton = false;
          frm.ShowOkButton = false;
          frm.ShowHelpIcon = true;
          frm.UIGear = gear;
          frm.Pages.Add(pp);
          frm.ShowDialog(parent);
          // Read after the modal dialog returns but before the page is disposed in finally.
          result = pp.Password;
        }
      }
      catch(Exception ex) {
        Medulla.ShowException(ex);
      }
      finally {
        if(pp != null) {
          pp.Dispose();
        }
      }
      return result;
    }

    public static string ShowDialog(RibbonMediaTranscodeUIGrearComponent gear, Control parent, MedullaEnigmaClr enigma, ExportModes mode) {
      return ShowDialog(gear, parent, enigma, mode, new Guid[0]);
    }

    /// <summary>
    /// Replaces every character from Path.GetInvalidFileNameChars with a space, so "a/b" becomes "a
    /// b". The caller trims only the ends, so inner spaces remain.
    /// </summary>
    static string MakeSaveableFileName(string fn) {
      char[] invalid = System.IO.Path.GetInvalidFileNameChars();
      foreach(char c in invalid) {
        fn = fn.Replace(c, ' ');
      }
      return fn;
    }

    void SetupLocalizeText() {
      fileExportButton.Values.Text = Localize.Button_SaveFile_5175E7BA5BA64329AB7216432126B770 + " ...";
      passwordNextButton.Text = Localize.Button_NavNext_A3BB3409A2574681AF259E0D63428757;
      emailNextButton.Text = Localize.Button_NavNext_A3BB3409A2574681AF259E0D63428757;
      closeButton.Values.Text = Localize.Button_Close_A6147AC3B6234B66BF0F35F26B0AB304;
      sendEmailButton.Values.Text = Localize.Button_SendByEmail_A4BEDAE82C6B441D8038C3A18E57156B + " ...";
      chooseLabel.Values.Text = Localize.Title_ChooseSendingMethod_470880491E6343E1B663FE55A139C199 + ":";
      passCBLabel.Values.Text = Localize.Title_YourContactPassword_E3373EEB75304CFBBA4AEDF2FC7DC2AF;
      passUseInfoLabel.Text = Localize.Dialog_WizYourContactPassword_CE29070DD6554FEFBA0F7830AF471174;
      passwordControl.InfoText = Localize.Title_EnterExportContactPassword_93D0EB9CF5DB44ACA7002616431F0A19;
      emailTitleLabel.Text = Localize.Title_ChooseContacts_F81B07066EA74D6CAA3467812F4D537F;
      otherEmailCheckBox.Text = Localize.Checkbox_Another_EC67C690219D41DDAFF1A9020BD72E92;
    }

    /// <summary>
    /// Runs at EndInit and on every PasswordValidChanged. AcceptButton is assigned only when the
    /// password is valid and is not reset here.
    /// </summary>
    void UpdateExportControls() {
      bool valid = passwordControl.PasswordValid;
      passwordNextButton.Enabled = valid;
      if(valid) {
        ThisForm.AcceptButton = passwordNextButton;
      }
    }

    /// <summary>
    /// Lists only entries that are not Rooted and have an email. Each item's Tag keeps its entry so
    /// PerformSendEmails can cast it back. An empty list makes ActivateEmailPage skip this page and
    /// send with no recipient.
    /// </summary>
    void BuildEmailListView() {
      emailListView.Items.Clear();
      foreach(AddressBookEntryClr entry in Enigma.GetAddressBookEntries()) {
        if(!entry.Rooted && !string.IsNullOrEmpty(entry.Email)) {
          ListViewItem lvi = new ListViewItem(entry.LongName);
          lvi.Tag = entry;
          emailListView.Items.Add(lvi);
        }
      }
    }

    /// <summary>
    /// Any failure while filling the box or the clipboard is swallowed so the mode switch below
    /// still runs. The clipboard holds the password label, the quoted file name without extension
    /// and a colon, then a newline and the password. With no single sender, the quoted name is
    /// empty.
    /// </summary>
    void PerformExport() {
      try {
        string fn = GetSenderExportFileName();
        passwordReadonlyTextBox.Text = passwordControl.Password;
        Clipboard.Clear();
        Clipboard.SetText(string.Format("{0} \"{1}\":   \n{2}", Localize.Standard_Password_35DE914E45E8420E8F89FE6FBD4EFA5E, Path.GetFileNameWithoutExtension(fn), passwordControl.Password));
      }
      catch(Exception) {
      }
      switch(ExportMode) {
        case ExportModes.Email:
          ActivateEmailPage();
          break;

        case ExportModes.File:
        case ExportModes.Backup:
          ExportFile();
          break;

        default:
          navigator.SelectedPage = exportPage;
          break;
      }
    }

    /// <summary>
    /// With Other checked, or nothing checked, one message is composed with an empty recipient.
    /// Otherwise one message goes to each checked contact, all with the same attachment.
    /// </summary>
    void PerformSendEmails() {
      if(otherEmailCheckBox.Checked || emailListView.CheckedIndices.Count == 0) {
        SendEmail();
      }
      else {
        List<AddressBookEntryClr> recipients = new List<AddressBookEntryClr>();
        foreach(ListViewItem lvi in emailListView.CheckedItems) {
          AddressBookEntryClr entry = (AddressBookEntryClr)lvi.Tag;
          recipients.Add(entry);
        }
        SendEmail(recipients.ToArray());
      }
    }

    void ActivateFiniPage() {
      navigator.SelectedPage = finiPage;
    }

    /// <summary>
    /// With no contact that has an email, this sends at once with no recipient instead of showing
    /// an empty list. Otherwise Enter maps to the list's Next button.
    /// </summary>
    void ActivateEmailPage() {
      if(emailListView.Items.Count == 0) {
        SendEmail();
      }
      else {
        navigator.SelectedPage = emailPage;
        ThisForm.AcceptButton = emailNextButton;
      }
    }

    /// <summary>
    /// Empty IDs mean the active account, and one ID means that entry. Two or more return
    /// Guid.Empty, so no file name is suggested.
    /// </summary>
    Guid GetSenderID() {
      Guid id = Guid.Empty;
      if(AddressIDs.Length == 0) {
        id = Enigma.GetActiveAcountID();
      }
      else if(AddressIDs.Length == 1) {
        id = AddressIDs[0];
      }
      return id;
    }

    /// <summary>
    /// Returns an empty string when there is no single sender or the cleaned, trimmed name is
    /// empty. Otherwise it returns the name with AddressFileSuffix as extension. ChangeExtension
    /// replaces text after the last dot, so a name "A.B" loses ".B".
    /// </summary>
    string GetSenderExportFileName() {
      Guid adrid = GetSenderID();
      string fn = "";
      if(adrid != Guid.Empty) {
        AddressBookEntryClr entry = Enigma.GetAddressBookEntry(adrid);
        fn = MakeSaveableFileName(entry.Name).Trim();
      }
      if(!string.IsNullOrEmpty(fn)) {
        fn = Path.ChangeExtension(fn, MedullaEnigmaParam.AddressFileSuffix);
      }
      return fn;
    }

    /// <summary>
    /// option starts at 0. Backup adds 1 and picks the backup filter. Other modes pick the address
    /// filter and add 2 when no IDs were given.
    /// </summary>
    void ExportFile() {
      int option = 0;
      string fn = GetSenderExportFileName();
      switch(ExportMode) {
        case ExportModes.Backup:
          saveFileDialog.Filter = MedullaEnigmaParam.BackupFileSuffixText + "|*" + MedullaEnigmaParam.BackupFileSuffix;
          option |= 1;
          break;

        default:
          saveFileDialog.Filter = MedullaEnigmaParam.AddressFileSuffixText + "|*" + MedullaEnigmaParam.AddressFileSuffix;
          if(AddressIDs.Length == 0) {
            option |= 2;
          }
          break;
      }
      if(!string.IsNullOrEmpty(fn)) {
        saveFileDialog.FileName = fn;
      }
      // Cancel leaves the page as it is. The sender passed to SaveAddressEntries is always the
      // active account; GetSenderID only shapes the suggested name.
      if(saveFileDialog.ShowDialog() == DialogResult.OK) {
        try {
          using(WaitCursorSpan hour = new WaitCursorSpan()) {
            Guid senderAdrID = Enigma.GetActiveAcountID();
            Enigma.SaveAddressEntries(saveFileDialog.FileName, passwordControl.Password, option, senderAdrID, AddressIDs);
            Enigma.AddProtocol_ExportAccounts(senderAdrID);
            Enigma.AutoSaveAddressBook();
          }
          if(ExportMode != ExportModes.Backup) {
            ActivateFiniPage();
          }
          else {
            ThisForm.Close();
          }
        }
        catch(Exception ex) {
          Medulla.ShowException(ex);
        }
      }
    }

    /// <summary>
    /// Writes the export to the temp folder under the sender file name, registers it with Enigma as
    /// a temporary file, then passes it to Enigma.SendEmail. The download link is the unlock
    /// config's DemoDownloadURL when present, else MedullaEnigmaParam.DownloadURL. With two or more
    /// address IDs there is no sender name, so the file is named after AddressFileSuffixText.
    /// </summary>
    void SendEmail(AddressBookEntryClr[] entries) {
      int option = 0;
      string subject = Localize.Title_Invitation_903C60527D97402D954B796AAB2F7FE9;
      Unlock unlockConfig = FormUnlock.LoadDefaultConfigFile();
      string urlDownload = unlockConfig != null && !string.IsNullOrEmpty(unlockConfig.DemoDownloadURL) ? unlockConfig.DemoDownloadURL : MedullaEnigmaParam.DownloadURL;
      string body = "\n\n---\n" + string.Format(Localize.Dialog_InviteEmailBody_AE91DA98171F49B59F0A402417B5A5EC, urlDownload);

      string fnFile = GetSenderExportFileName();
      if(string.IsNullOrEmpty(fnFile)) {
        fnFile = MedullaEnigmaParam.AddressFileSuffixText + MedullaEnigmaParam.AddressFileSuffix;
      }
      // GetFileName drops any directory part, so the file always lands directly in the temp path.
      fnFile = Path.Combine(Path.GetTempPath(), Path.GetFileName(fnFile));
      Enigma.RegisterTmpFile(fnFile);
      if(AddressIDs.Length == 0) {
        option |= 2;
      }
      try {
        using(WaitCursorSpan hour = new WaitCursorSpan()) {
          Guid senderId = Enigma.GetActiveAcountID();
          Enigma.SaveAddressEntries(fnFile, passwordControl.Password, option, senderId, AddressIDs);
          Enigma.AddProtocol_ExportAccounts(senderId);
          Enigma.AutoSaveAddressBook();
          // A null or empty array sends one message with an empty recipient.
          if(entries == null || entries.Length == 0) {
            Enigma.SendEmail("", subject, body, new string[] { fnFile });
          }
          else {
            foreach(AddressBookEntryClr entry in entries) {
              Enigma.SendEmail(entry.Email, subject, body, new string[] { fnFile });
            }
          }
        }
        ActivateFiniPage();
      }
      catch(Exception ex) {
        Medulla.ShowException(ex);
      }
    }

    void SendEmail() {
      SendEmail(null);
    }
    #region IPropertryPage

    public bool Modified {
      get {
        return false;
      }
    }

    public bool UndoAble {
      get {
        return false;
      }
    }

    public void Setup() {
      passwordControl.Focus();
    }

    public void Undo() {
    }

    public void Apply() {
    }

    #endregion IPropertryPage

    /// <summary>
    /// Selects the password page over the designer's SelectedIndex of 2. The timer defers focusing
    /// the password entry by one tick, 100 ms by default.
    /// </summary>
    private void PropPageExportAddressEntries_Load(object sender, EventArgs e) {
      navigator.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.Group;
      navigator.SelectedPage = passwordPage;
      passFocusTimer.Start();
    }

    private void passwordNextutton_Click(object sender, EventArgs e) {
      PerformExport();
    }

    private void fileExportButton_Click(object sender, EventArgs e) {
      ExportFile();
    }

    private void sendEmailButton_Click(object sender, EventArgs e) {
      ActivateEmailPage();
    }

    private void password_PasswordValidChanged(object sender, EventArgs e) {
      UpdateExportControls();
    }

    private void emailNextButton_Click(object sender, EventArgs e) {
      PerformSendEmails();
    }

    private void closeButton_Click(object sender, EventArgs e) {
      ThisForm.Close();
    }

    /// <summary>
    /// Next on the email page is enabled when Other is checked or at least one contact is checked.
    /// </summary>
    private void emailListView_ItemChecked(object sender, ItemCheckedEventArgs e) {
      emailNextButton.Enabled = otherEmailCheckBox.Checked || emailListView.CheckedIndices.Count > 0;
    }

    /// <summary>
    /// Checking Other hides the list's check boxes and changes its colour. PerformSendEmails then
    /// sends with no recipient regardless of earlier checks.
    /// </summary>
    private void otherEmailCheckBox_CheckedChanged(object sender, EventArgs e) {
      emailListView.BackColor = otherEmailCheckBox.Checked ? Color.DimGray : Color.DarkGray;
      emailListView.CheckBoxes = !otherEmailCheckBox.Checked;
      emailNextButton.Enabled = otherEmailCheckBox.Checked || emailListView.CheckedIndices.Count > 0;
    }

    /// <summary>
    /// Selecting a row clears Other and checks that row, so clicking a name chooses it. The event
    /// also fires for the row being deselected, which is checked too.
    /// </summary>
    private void emailListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
      otherEmailCheckBox.Checked = false;
      e.Item.Checked = true;
    }

    /// <summary>
    /// Stops itself first so focus is set only once.
    /// </summary>
    private void passFocusTimer_Tick(object sender, EventArgs e) {
      passFocusTimer.Stop();
      passwordControl.Focus();
    }

    #region Component Designer generated code

    /// <summary>
    /// Lays out four navigator pages in the order password, export, email, fini. The event hookups
    /// here tie the controls to the handlers above.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.passwordTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.passwordControl = new PasswordControl();
      this.passwordNextButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.chooseLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.sendEmailButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
      this.fileExportButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
      this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
      this.navigator = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
      this.passwordPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
      this.exportPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
      this.emailPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
      this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
      this.emailTitleLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.emailListView = new System.Windows.Forms.ListView();
      this.emailColumnHeader = new System.Windows.Forms.ColumnHeader();
      this.otherEmailCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
      this.emailNextButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
      this.finiPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.passCBLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.passwordReadonlyTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
      this.passUseInfoLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.closeButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
      this.passFocusTimer = new System.Windows.Forms.Timer(this.components);
      this.passwordTableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.passwordControl)).BeginInit();
      this.tableLayoutPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.navigator)).BeginInit();
      this.navigator.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.passwordPage)).BeginInit();
      this.passwordPage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.exportPage)).BeginInit();
      this.exportPage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.emailPage)).BeginInit();
      this.emailPage.SuspendLayout();
      this.tableLayoutPanel3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.finiPage)).BeginInit();
      this.finiPage.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // passwordTableLayoutPanel
      // 
      this.passwordTableLayoutPanel.AutoSize = true;
      this.passwordTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
      this.passwordTableLayoutPanel.ColumnCount = 3;
      this.passwordTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.passwordTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.passwordTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.passwordTableLayoutPanel.Controls.Add(this.passwordControl, 1, 1);
      this.passwordTableLayoutPanel.Controls.Add(this.passwordNextButton, 1, 2);
      this.passwordTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.passwordTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
      this.passwordTableLayoutPanel.Name = "passwordTableLayoutPanel";
      this.passwordTableLayoutPanel.RowCount = 3;
      this.passwordTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.passwordTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.passwordTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.passwordTableLayoutPanel.Size = new System.Drawing.Size(501, 322);
      this.passwordTableLayoutPanel.TabIndex = 0;
      // 
      // passwordControl
      // 
      this.passwordControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.passwordControl.Location = new System.Drawing.Point(44, 3);
      this.passwordControl.Name = "passwordControl";
      this.passwordControl.Size = new System.Drawing.Size(413, 287);
      this.passwordControl.TabIndex = 1;
      this.passwordControl.PasswordValidChanged += new System.EventHandler(this.password_PasswordValidChanged);
      // 
      // passwordNextButton
      // 
      this.passwordNextButton.AutoSize = true;
      this.passwordNextButton.CanFocus = false;
      this.passwordNextButton.Dock = System.Windows.Forms.DockStyle.Right;
      this.passwordNextButton.Location = new System.Drawing.Point(401, 296);
      this.passwordNextButton.Name = "passwordNextButton";
      this.passwordNextButton.Size = new System.Drawing.Size(56, 23);
      this.passwordNextButton.StateCommon.Content.Padding = new System.Windows.Forms.Padding(12, -1, 12, -1);
      this.passwordNextButton.TabIndex = 2;
      this.passwordNextButton.Values.Text = "Next";
      this.passwordNextButton.Click += new System.EventHandler(this.passwordNextutton_Click);
      // 
      // tableLayoutPanel2
      // 
      this.tableLayoutPanel2.AutoSize = true;
      this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
      this.tableLayoutPanel2.ColumnCount = 3;
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel2.Controls.Add(this.chooseLabel, 0, 1);
      this.tableLayoutPanel2.Controls.Add(this.sendEmailButton, 1, 2);
      this.tableLayoutPanel2.Controls.Add(this.fileExportButton, 1, 3);
      this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      this.tableLayoutPanel2.RowCount = 5;
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel2.Size = new System.Drawing.Size(501, 322);
      this.tableLayoutPanel2.TabIndex = 3;
      // 
      // chooseLabel
      // 
      this.tableLayoutPanel2.SetColumnSpan(this.chooseLabel, 2);
      this.chooseLabel.Dock = System.Windows.Forms.DockStyle.Right;
      this.chooseLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
      this.chooseLabel.Location = new System.Drawing.Point(236, 121);
      this.chooseLabel.Name = "chooseLabel";
      this.chooseLabel.Size = new System.Drawing.Size(61, 21);
      this.chooseLabel.TabIndex = 2;
      this.chooseLabel.Values.Text = "Choose:";
      // 
      // sendEmailButton
      // 
      this.sendEmailButton.AutoSize = true;
      this.sendEmailButton.CanFocus = false;
      this.sendEmailButton.Dock = System.Windows.Forms.DockStyle.Fill;
      this.sendEmailButton.Location = new System.Drawing.Point(204, 148);
      this.sendEmailButton.Name = "sendEmailButton";
      this.sendEmailButton.Size = new System.Drawing.Size(93, 23);
      this.sendEmailButton.TabIndex = 1;
      this.sendEmailButton.Values.Image = Properties.Resources.mail16;
      this.sendEmailButton.Values.Text = "Email...";
      this.sendEmailButton.Click += new System.EventHandler(this.sendEmailButton_Click);
      // 
      // fileExportButton
      // 
      this.fileExportButton.AutoSize = true;
      this.fileExportButton.CanFocus = false;
      this.fileExportButton.Dock = System.Windows.Forms.DockStyle.Fill;
      this.fileExportButton.Location = new System.Drawing.Point(204, 177);
      this.fileExportButton.Name = "fileExportButton";
      this.fileExportButton.Size = new System.Drawing.Size(93, 23);
      this.fileExportButton.TabIndex = 0;
      this.fileExportButton.Values.Image = Properties.Resources.disk_black16;
      this.fileExportButton.Values.Text = "Save as File...";
      this.fileExportButton.Click += new System.EventHandler(this.fileExportButton_Click);
      // 
      // navigator
      // 
      this.navigator.AutoSize = true;
      this.navigator.Dock = System.Windows.Forms.DockStyle.Fill;
      this.navigator.Group.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
      this.navigator.Location = new System.Drawing.Point(0, 0);
      this.navigator.Name = "navigator";
      this.navigator.PageBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
      this.navigator.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.passwordPage,
            this.exportPage,
            this.emailPage,
            this.finiPage});
      this.navigator.SelectedIndex = 2;
      this.navigator.Size = new System.Drawing.Size(501, 346);
      this.navigator.TabIndex = 0;
      this.navigator.Text = "Navigator";
      // 
      // passwordPage
      // 
      this.passwordPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
      this.passwordPage.Controls.Add(this.passwordTableLayoutPanel);
      this.passwordPage.Flags = 65534;
      this.passwordPage.LastVisibleSet = true;
      this.passwordPage.MinimumSize = new System.Drawing.Size(50, 50);
      this.passwordPage.Name = "passwordPage";
      this.passwordPage.Size = new System.Drawing.Size(501, 322);
      this.passwordPage.Text = "Password";
      this.passwordPage.ToolTipTitle = "Page ToolTip";
      this.passwordPage.UniqueName = "CA12A9E6F46D046F428EFA2061B5CBCF";
      // 
      // exportPage
      // 
      this.exportPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
      this.exportPage.Controls.Add(this.tableLayoutPanel2);
      this.exportPage.Flags = 65534;
      this.exportPage.LastVisibleSet = true;
      this.exportPage.MinimumSize = new System.Drawing.Size(50, 50);
      this.exportPage.Name = "exportPage";
      this.exportPage.Size = new System.Drawing.Size(501, 322);
      this.exportPage.Text = "Export";
      this.exportPage.ToolTipTitle = "Page ToolTip";
      this.exportPage.UniqueName = "6C18C02DBF88496B6C81D7A8A532E491";
      // 
      // emailPage
      // 
      this.emailPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
      this.emailPage.Controls.Add(this.tableLayoutPanel3);
      this.emailPage.Flags = 65534;
      this.emailPage.LastVisibleSet = true;
      this.emailPage.MinimumSize = new System.Drawing.Size(50, 50);
      this.emailPage.Name = "emailPage";
      this.emailPage.Size = new System.Drawing.Size(501, 322);
      this.emailPage.Text = "Email";
      this.emailPage.ToolTipTitle = "Page ToolTip";
      this.emailPage.UniqueName = "05992B2CC75F4B216C8147BDB445BE5E";
      // 
      // tableLayoutPanel3
      // 
      this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
      this.tableLayoutPanel3.ColumnCount = 1;
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel3.Controls.Add(this.emailTitleLabel, 0, 0);
      this.tableLayoutPanel3.Controls.Add(this.emailListView, 0, 1);
      this.tableLayoutPanel3.Controls.Add(this.otherEmailCheckBox, 0, 2);
      this.tableLayoutPanel3.Controls.Add(this.emailNextButton, 0, 4);
      this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel3.Name = "tableLayoutPanel3";
      this.tableLayoutPanel3.RowCount = 5;
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel3.Size = new System.Drawing.Size(501, 322);
      this.tableLayoutPanel3.TabIndex = 0;
      // 
      // emailTitleLabel
      // 
      this.emailTitleLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
      this.emailTitleLabel.Location = new System.Drawing.Point(3, 3);
      this.emailTitleLabel.Name = "emailTitleLabel";
      this.emailTitleLabel.Size = new System.Drawing.Size(112, 21);
      this.emailTitleLabel.TabIndex = 0;
      this.emailTitleLabel.Values.Image = Properties.Resources.mail16;
      this.emailTitleLabel.Values.Text = "Please Choose";
      // 
      // emailListView
      // 
      this.emailListView.BackColor = System.Drawing.Color.DarkGray;
      this.emailListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.emailListView.CheckBoxes = true;
      this.emailListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.emailColumnHeader});
      this.emailListView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.emailListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.emailListView.Location = new System.Drawing.Point(3, 30);
      this.emailListView.Name = "emailListView";
      this.emailListView.Size = new System.Drawing.Size(495, 215);
      this.emailListView.TabIndex = 1;
      this.emailListView.UseCompatibleStateImageBehavior = false;
      this.emailListView.View = System.Windows.Forms.View.List;
      this.emailListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.emailListView_ItemChecked);
      this.emailListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.emailListView_ItemSelectionChanged);
      // 
      // emailColumnHeader
      // 
      this.emailColumnHeader.Text = "Name";
      this.emailColumnHeader.Width = 400;
      // 
      // otherEmailCheckBox
      // 
      this.otherEmailCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.otherEmailCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
      this.otherEmailCheckBox.Location = new System.Drawing.Point(3, 251);
      this.otherEmailCheckBox.Name = "otherEmailCheckBox";
      this.otherEmailCheckBox.Size = new System.Drawing.Size(495, 19);
      this.otherEmailCheckBox.TabIndex = 4;
      this.otherEmailCheckBox.Values.Text = "Other";
      this.otherEmailCheckBox.CheckedChanged += new System.EventHandler(this.otherEmailCheckBox_CheckedChanged);
      // 
      // emailNextButton
      // 
      this.emailNextButton.AutoSize = true;
      this.emailNextButton.CanFocus = false;
      this.emailNextButton.Dock = System.Windows.Forms.DockStyle.Right;
      this.emailNextButton.Location = new System.Drawing.Point(442, 296);
      this.emailNextButton.Name = "emailNextButton";
      this.emailNextButton.Size = new System.Drawing.Size(56, 23);
      this.emailNextButton.StateCommon.Content.Padding = new System.Windows.Forms.Padding(12, -1, 12, -1);
      this.emailNextButton.TabIndex = 2;
      this.emailNextButton.Values.Text = "Next";
      this.emailNextButton.Click += new System.EventHandler(this.emailNextButton_Click);
      // 
      // finiPage
      // 
      this.finiPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
      this.finiPage.Controls.Add(this.tableLayoutPanel1);
      this.finiPage.Flags = 65534;
      this.finiPage.LastVisibleSet = true;
      this.finiPage.MinimumSize = new System.Drawing.Size(50, 50);
      this.finiPage.Name = "finiPage";
      this.finiPage.Size = new System.Drawing.Size(501, 322);
      this.finiPage.Text = "Fini";
      this.finiPage.ToolTipTitle = "Page ToolTip";
      this.finiPage.UniqueName = "FD1919DBE25B47F8F9BF394ACB2F500C";
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
      this.tableLayoutPanel1.ColumnCount = 1;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Controls.Add(this.passCBLabel, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.passwordReadonlyTextBox, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.passUseInfoLabel, 0, 3);
      this.tableLayoutPanel1.Controls.Add(this.closeButton, 0, 5);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 5;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.Size = new System.Drawing.Size(501, 322);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // passCBLabel
      // 
      this.passCBLabel.Dock = System.Windows.Forms.DockStyle.Top;
      this.passCBLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
      this.passCBLabel.Location = new System.Drawing.Point(3, 109);
      this.passCBLabel.Name = "passCBLabel";
      this.passCBLabel.Size = new System.Drawing.Size(495, 21);
      this.passCBLabel.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
      this.passCBLabel.TabIndex = 6;
      this.passCBLabel.Values.Text = "Here is the password - is has been copied to the clipboard";
      // 
      // passwordReadonlyTextBox
      // 
      this.passwordReadonlyTextBox.AlwaysActive = false;
      this.passwordReadonlyTextBox.Dock = System.Windows.Forms.DockStyle.Top;
      this.passwordReadonlyTextBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
      this.passwordReadonlyTextBox.Location = new System.Drawing.Point(3, 136);
      this.passwordReadonlyTextBox.Name = "passwordReadonlyTextBox";
      this.passwordReadonlyTextBox.ReadOnly = true;
      this.passwordReadonlyTextBox.Size = new System.Drawing.Size(495, 22);
      this.passwordReadonlyTextBox.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(0, 192, 0);
      this.passwordReadonlyTextBox.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
      this.passwordReadonlyTextBox.StateCommon.Border.Width = 2;
      this.passwordReadonlyTextBox.TabIndex = 5;
      this.passwordReadonlyTextBox.Text = "+++";
      this.passwordReadonlyTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // passUseInfoLabel
      // 
      this.passUseInfoLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.passUseInfoLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
      this.passUseInfoLabel.Location = new System.Drawing.Point(3, 164);
      this.passUseInfoLabel.Name = "passUseInfoLabel";
      this.passUseInfoLabel.Size = new System.Drawing.Size(495, 19);
      this.passUseInfoLabel.TabIndex = 8;
      this.passUseInfoLabel.Values.Text = "kryptonLabel1";
      // 
      // closeButton
      // 
      this.closeButton.AutoSize = true;
      this.closeButton.CanFocus = false;
      this.closeButton.Dock = System.Windows.Forms.DockStyle.Right;
      this.closeButton.Location = new System.Drawing.Point(438, 295);
      this.closeButton.Name = "closeButton";
      this.closeButton.Size = new System.Drawing.Size(60, 24);
      this.closeButton.StateCommon.Content.Padding = new System.Windows.Forms.Padding(12, -1, 12, -1);
      this.closeButton.TabIndex = 3;
      this.closeButton.Values.Text = "Close";
      this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
      // 
      // passFocusTimer
      // 
      this.passFocusTimer.Tick += new System.EventHandler(this.passFocusTimer_Tick);
      // 
      // PropPageExportAddressEntries
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.navigator);
      this.MinimumSize = new System.Drawing.Size(500, 300);
      this.Name = "PropPageExportAddressEntries";
      this.Size = new System.Drawing.Size(501, 346);
      this.Load += new System.EventHandler(this.PropPageExportAddressEntries_Load);
      this.passwordTableLayoutPanel.ResumeLayout(false);
      this.passwordTableLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.passwordControl)).EndInit();
      this.tableLayoutPanel2.ResumeLayout(false);
      this.tableLayoutPanel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.navigator)).EndInit();
      this.navigator.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.passwordPage)).EndInit();
      this.passwordPage.ResumeLayout(false);
      this.passwordPage.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.exportPage)).EndInit();
      this.exportPage.ResumeLayout(false);
      this.exportPage.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.emailPage)).EndInit();
      this.emailPage.ResumeLayout(false);
      this.tableLayoutPanel3.ResumeLayout(false);
      this.tableLayoutPanel3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.finiPage)).EndInit();
      this.finiPage.ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
