namespace melveLia.MedullaEnigmaServiceClr
{
    using System;
    using ComponentFactory.Krypton.Navigator;
    using ComponentFactory.Krypton.Toolkit;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class PasswordControl
    {
        private IContainer components;
        private KryptonGroupBox kryptonGroupBox;
        private KryptonTextBox passTextBox;
        private TableLayoutPanel tableLayoutPanel;
        private KryptonWrapLabel infoLabel;
        private ButtonSpecAny suggestionSpecAny;

        private void InitializeComponent()
        {
            this.kryptonGroupBox = new KryptonGroupBox();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.passTextBox = new KryptonTextBox();
            this.suggestionSpecAny = new ButtonSpecAny();
            this.infoLabel = new KryptonWrapLabel();
            ((ISupportInitialize)(this.kryptonGroupBox)).BeginInit();
            ((ISupportInitialize)(this.kryptonGroupBox.Panel)).BeginInit();
            this.kryptonGroupBox.Panel.SuspendLayout();
            this.kryptonGroupBox.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonGroupBox
            // 
            this.kryptonGroupBox.Dock = DockStyle.Fill;
            this.kryptonGroupBox.Location = new Point(0, 0);
            this.kryptonGroupBox.Name = "kryptonGroupBox";
            // 
            // kryptonGroupBox.Panel
            // 
            this.kryptonGroupBox.Panel.Controls.Add(this.tableLayoutPanel);
            this.kryptonGroupBox.Size = new Size(331, 132);
            this.kryptonGroupBox.TabIndex = 0;
            this.kryptonGroupBox.Values.Heading = "Password";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = Color.Transparent;
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel.Controls.Add(this.passTextBox, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.infoLabel, 1, 2);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel.Size = new Size(327, 109);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // passTextBox
            // 
            this.passTextBox.AllowButtonSpecToolTips = true;
            this.passTextBox.AlwaysActive = false;
            this.passTextBox.ButtonSpecs.AddRange(new ButtonSpecAny[] {
            this.suggestionSpecAny});
            this.passTextBox.Dock = DockStyle.Fill;
            this.passTextBox.InputControlStyle = InputControlStyle.Ribbon;
            this.passTextBox.Location = new Point(13, 13);
            this.passTextBox.Name = "passTextBox";
            this.passTextBox.Size = new Size(301, 27);
            this.passTextBox.StateCommon.Border.Color1 = Color.Red;
            this.passTextBox.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.passTextBox.StateCommon.Border.Width = 3;
            this.passTextBox.StateCommon.Content.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.passTextBox.TabIndex = 0;
            this.passTextBox.TextChanged += new EventHandler(this.passTextBox_TextChanged);
            // 
            // suggestionSpecAny
            // 
            this.suggestionSpecAny.ToolTipTitle = "Make a suggestion";
            this.suggestionSpecAny.Type = PaletteButtonSpecStyle.PendantRestore;
            this.suggestionSpecAny.UniqueName = "AD1DA41FCFCA40D8E6A7245A0CE0C64C";
            this.suggestionSpecAny.Click += new EventHandler(this.suggestionSpecAny_Click);
            // 
            // infoLabel
            // 
            this.infoLabel.Dock = DockStyle.Fill;
            this.infoLabel.Font = new Font("Segoe UI", 8.5F);
            this.infoLabel.ForeColor = Color.FromArgb(30, 57, 91);
            this.infoLabel.LabelStyle = LabelStyle.ItalicControl;
            this.infoLabel.Location = new Point(13, 43);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new Size(301, 56);
            this.infoLabel.Text = "Use only strong passwords.";
            // 
            // PasswordControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.kryptonGroupBox);
            this.Name = "PasswordControl";
            this.Size = new Size(331, 132);
            ((ISupportInitialize)(this.kryptonGroupBox.Panel)).EndInit();
            this.kryptonGroupBox.Panel.ResumeLayout(false);
            ((ISupportInitialize)(this.kryptonGroupBox)).EndInit();
            this.kryptonGroupBox.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
