namespace melveLia.MedullaEnigmaServiceClr
{
  partial class PropPageImportAddressEntries
  {
  
    #region Vom Komponenten-Designer generierter Code
    
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            this.navigator = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.passwordPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.passwordTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.applyPasswordButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.viewPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.passwordControl = new melveLia.MedullaEnigmaServiceClr.PasswordControl();
            this.importAddressEntries = new melveLia.MedullaEnigmaServiceClr.ImportAddressEntriesControl();
            this.passFocusTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.navigator)).BeginInit();
            this.navigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.passwordPage)).BeginInit();
            this.passwordPage.SuspendLayout();
            this.passwordTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewPage)).BeginInit();
            this.viewPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.passwordControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.importAddressEntries)).BeginInit();
            this.SuspendLayout();
            // 
            // navigator
            // 
            this.navigator.AutoSize = true;
            this.navigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigator.Group.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlGroupBox;
            this.navigator.Location = new System.Drawing.Point(0, 0);
            this.navigator.Name = "navigator";
            this.navigator.PageBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.navigator.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.passwordPage,
            this.viewPage});
            this.navigator.SelectedIndex = 0;
            this.navigator.Size = new System.Drawing.Size(751, 345);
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
            this.passwordPage.Size = new System.Drawing.Size(751, 321);
            this.passwordPage.Text = "Password";
            this.passwordPage.ToolTipTitle = "Page ToolTip";
            this.passwordPage.UniqueName = "A523856B531B39E40C190031F61C1009";
            // 
            // passwordTableLayoutPanel
            // 
            this.passwordTableLayoutPanel.AutoSize = true;
            this.passwordTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.passwordTableLayoutPanel.ColumnCount = 4;
            this.passwordTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.passwordTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.passwordTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.passwordTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.passwordTableLayoutPanel.Controls.Add(this.passwordControl, 1, 1);
            this.passwordTableLayoutPanel.Controls.Add(this.applyPasswordButton, 1, 2);
            this.passwordTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.passwordTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.passwordTableLayoutPanel.Name = "passwordTableLayoutPanel";
            this.passwordTableLayoutPanel.RowCount = 4;
            this.passwordTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.passwordTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.passwordTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.passwordTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.passwordTableLayoutPanel.Size = new System.Drawing.Size(751, 321);
            this.passwordTableLayoutPanel.TabIndex = 1;
            // 
            // applyPasswordButton
            // 
            this.applyPasswordButton.CanFocus = false;
            this.applyPasswordButton.Location = new System.Drawing.Point(211, 237);
            this.applyPasswordButton.Name = "applyPasswordButton";
            this.applyPasswordButton.Size = new System.Drawing.Size(90, 25);
            this.applyPasswordButton.TabIndex = 1;
            this.applyPasswordButton.Values.Text = "Decrypt...";
            this.applyPasswordButton.Click += new System.EventHandler(this.applyPasswordButton_Click);
            // 
            // viewPage
            // 
            this.viewPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.viewPage.Controls.Add(this.importAddressEntries);
            this.viewPage.Flags = 65534;
            this.viewPage.LastVisibleSet = true;
            this.viewPage.MinimumSize = new System.Drawing.Size(50, 50);
            this.viewPage.Name = "viewPage";
            this.viewPage.Size = new System.Drawing.Size(751, 321);
            this.viewPage.Text = "View";
            this.viewPage.ToolTipTitle = "Page ToolTip";
            this.viewPage.UniqueName = "1565EC081BB54E4C9BAD298F822BCD79";
            // 
            // passwordControl
            // 
            this.passwordTableLayoutPanel.SetColumnSpan(this.passwordControl, 2);
            this.passwordControl.Location = new System.Drawing.Point(211, 59);
            this.passwordControl.Name = "passwordControl";
            this.passwordControl.Size = new System.Drawing.Size(328, 172);
            this.passwordControl.TabIndex = 0;
            this.passwordControl.UsePasswordChar = true;
            this.passwordControl.PasswordValidChanged += new System.EventHandler(this.passwordControl_PasswordValidChanged);
            // 
            // importAddressEntries
            // 
            this.importAddressEntries.BackColor = System.Drawing.Color.Transparent;
            this.importAddressEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.importAddressEntries.Enigma = null;
            this.importAddressEntries.Location = new System.Drawing.Point(0, 0);
            this.importAddressEntries.Name = "importAddressEntries";
            this.importAddressEntries.Size = new System.Drawing.Size(751, 321);
            this.importAddressEntries.TabIndex = 0;
            this.importAddressEntries.ProcessableChanged += new System.EventHandler(this.importAddressEntries_ProcessableChanged);
            // 
            // passFocusTimer
            // 
            this.passFocusTimer.Tick += new System.EventHandler(this.passFocusTimer_Tick);
            // 
            // PropPageImportAddressEntries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navigator);
            this.MinimumSize = new System.Drawing.Size(640, 300);
            this.Name = "PropPageImportAddressEntries";
            this.Size = new System.Drawing.Size(751, 345);
            this.Load += new System.EventHandler(this.PropPageImportAddressEntries_Load);
            ((System.ComponentModel.ISupportInitialize)(this.navigator)).EndInit();
            this.navigator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.passwordPage)).EndInit();
            this.passwordPage.ResumeLayout(false);
            this.passwordPage.PerformLayout();
            this.passwordTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewPage)).EndInit();
            this.viewPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.passwordControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.importAddressEntries)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }
    #endregion

        private ComponentFactory.Krypton.Navigator.KryptonNavigator navigator;
        private ComponentFactory.Krypton.Navigator.KryptonPage passwordPage;
        private System.Windows.Forms.TableLayoutPanel passwordTableLayoutPanel;
        private ComponentFactory.Krypton.Navigator.KryptonPage viewPage;
        private PasswordControl passwordControl;
        private ComponentFactory.Krypton.Toolkit.KryptonButton applyPasswordButton;
        private ImportAddressEntriesControl importAddressEntries;
        private System.Windows.Forms.Timer passFocusTimer;
    }
}
