using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;

namespace melveLia.MedullaEnigmaServiceClr {
	partial class PropPageAddressBook {
		private IContainer components;
		private AddressBookListView addressBookListView;
		private KryptonSplitContainer kryptonSplitContainer;
		private PropPageAddressEntry propPageAddressEntry;
		private System.Windows.Forms.TableLayoutPanel rightTableLayoutPanel;
		private KryptonCheckButton editButton;
		private KryptonDropButton workButton;
		private KryptonContextMenu workContextMenu;
		private KryptonContextMenuItems workContextMenuItems;
		private KryptonContextMenuItem newContextMenuItem;
		private KryptonContextMenuItem deleteContextMenuItem;
		private KryptonContextMenuSeparator kryptonContextMenuSeparator2;
		private KryptonContextMenuItem exportContextMenuItem;
		private KryptonContextMenuSeparator kryptonContextMenuSeparator1;
		private KryptonButton activeAccountButton;
		private KryptonContextMenuSeparator kryptonContextMenuSeparator3;
		private KryptonContextMenuItem activeAccountContextMenuItem;
		private System.Windows.Forms.ToolTip toolTip;
		private KryptonContextMenuItem importContextMenuItem;
		private KryptonContextMenuItems kryptonContextMenuItems2;
		private KryptonContextMenuItem contactContextMenuItem;
		private KryptonContextMenuItems contactContextMenuItems;
		private KryptonContextMenuItem myAddressBookContextMenuItem;
		private KryptonContextMenuItems myAddressBookContextMenuItems;
		private KryptonContextMenuItem saveBackupContextMenuItem;
		private KryptonContextMenuItem restoreContextMenuItem;

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			PrvDispose();

			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.kryptonSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
			this.addressBookListView = new melveLia.MedullaEnigmaServiceClr.AddressBookListView();
			this.workContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu(this.components);
			this.workContextMenuItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
			this.newContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
			this.deleteContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
			this.kryptonContextMenuSeparator2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
			this.contactContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
			this.contactContextMenuItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
			this.importContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
			this.exportContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
			this.kryptonContextMenuSeparator3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
			this.activeAccountContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
			this.rightTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.activeAccountButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.editButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
			this.propPageAddressEntry = new melveLia.MedullaEnigmaServiceClr.PropPageAddressEntry();
			this.workButton = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
			this.kryptonContextMenuSeparator1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.kryptonContextMenuItems2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
			this.myAddressBookContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
			this.myAddressBookContextMenuItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
			this.saveBackupContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
			this.restoreContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer.Panel1)).BeginInit();
			this.kryptonSplitContainer.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer.Panel2)).BeginInit();
			this.kryptonSplitContainer.Panel2.SuspendLayout();
			this.kryptonSplitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.addressBookListView)).BeginInit();
			this.rightTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.propPageAddressEntry)).BeginInit();
			this.SuspendLayout();
			// 
			// kryptonSplitContainer
			// 
			this.kryptonSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
			this.kryptonSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.kryptonSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.kryptonSplitContainer.Name = "kryptonSplitContainer";
			// 
			// kryptonSplitContainer.Panel1
			// 
			this.kryptonSplitContainer.Panel1.Controls.Add(this.addressBookListView);
			// 
			// kryptonSplitContainer.Panel2
			// 
			this.kryptonSplitContainer.Panel2.Controls.Add(this.rightTableLayoutPanel);
			this.kryptonSplitContainer.Size = new System.Drawing.Size(709, 298);
			this.kryptonSplitContainer.SplitterDistance = 319;
			this.kryptonSplitContainer.TabIndex = 1;
			// 
			// addressBookListView
			// 
			this.addressBookListView.AddressEntryFilter = PropPageAddressBook.FilterFlags.AllItems;
			this.addressBookListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.addressBookListView.Enigma = null;
			this.addressBookListView.KryptonContextMenu = this.workContextMenu;
			this.addressBookListView.Location = new System.Drawing.Point(0, 0);
			this.addressBookListView.Name = "addressBookListView";
			this.addressBookListView.Size = new System.Drawing.Size(319, 298);
			this.addressBookListView.TabIndex = 0;
			this.addressBookListView.SelectionChanged += new System.EventHandler(this.addressBookListView_SelectionChanged);
			this.addressBookListView.Choosen += new System.EventHandler(this.addressBookListView_Choosen);
			// 
			// workContextMenu
			// 
			this.workContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.workContextMenuItems});
			this.workContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.workContextMenu_Opening);
			// 
			// workContextMenuItems
			// 
			this.workContextMenuItems.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.newContextMenuItem,
            this.deleteContextMenuItem,
            this.kryptonContextMenuSeparator2,
            this.contactContextMenuItem,
            this.myAddressBookContextMenuItem,
            this.kryptonContextMenuSeparator3,
            this.activeAccountContextMenuItem});
			// 
			// newContextMenuItem
			// 
			this.newContextMenuItem.Image = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.plus_circle_dark16;
			this.newContextMenuItem.Text = "New Account";
			this.newContextMenuItem.Click += new System.EventHandler(this.newContextMenuItem_Click);
			// 
			// deleteContextMenuItem
			// 
			this.deleteContextMenuItem.Image = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.minus_circle_dark16;
			this.deleteContextMenuItem.Text = "Delete";
			this.deleteContextMenuItem.Click += new System.EventHandler(this.deleteContextMenuItem_Click);
			// 
			// contactContextMenuItem
			// 
			this.contactContextMenuItem.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contactContextMenuItems});
			this.contactContextMenuItem.Text = "Contact";
			// 
			// contactContextMenuItems
			// 
			this.contactContextMenuItems.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.importContextMenuItem,
            this.exportContextMenuItem});
			// 
			// importContextMenuItem
			// 
			this.importContextMenuItem.Text = "Import...";
			this.importContextMenuItem.Click += new System.EventHandler(this.importContextMenuItem_Click);
			// 
			// exportContextMenuItem
			// 
			this.exportContextMenuItem.Text = "Export...";
			this.exportContextMenuItem.Click += new System.EventHandler(this.exportContextMenuItem_Click);
			// 
			// activeAccountContextMenuItem
			// 
			this.activeAccountContextMenuItem.Text = "That\'s Me";
			this.activeAccountContextMenuItem.Click += new System.EventHandler(this.activeAccountContextMenuItem_Click);
			// 
			// rightTableLayoutPanel
			// 
			this.rightTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
			this.rightTableLayoutPanel.ColumnCount = 3;
			this.rightTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.rightTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.rightTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.rightTableLayoutPanel.Controls.Add(this.activeAccountButton, 2, 2);
			this.rightTableLayoutPanel.Controls.Add(this.editButton, 2, 0);
			this.rightTableLayoutPanel.Controls.Add(this.propPageAddressEntry, 0, 1);
			this.rightTableLayoutPanel.Controls.Add(this.workButton, 0, 3);
			this.rightTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rightTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.rightTableLayoutPanel.Name = "rightTableLayoutPanel";
			this.rightTableLayoutPanel.RowCount = 4;
			this.rightTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.rightTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.rightTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.rightTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.rightTableLayoutPanel.Size = new System.Drawing.Size(385, 298);
			this.rightTableLayoutPanel.TabIndex = 1;
			// 
			// activeAccountButton
			// 
			this.activeAccountButton.CanFocus = false;
			this.activeAccountButton.Location = new System.Drawing.Point(292, 188);
			this.activeAccountButton.Name = "activeAccountButton";
			this.activeAccountButton.Size = new System.Drawing.Size(90, 25);
			this.activeAccountButton.TabIndex = 3;
			this.activeAccountButton.Values.Text = "That\'s Me";
			this.activeAccountButton.Click += new System.EventHandler(this.activeAccountButton_Click);
			// 
			// editButton
			// 
			this.editButton.CanFocus = false;
			this.editButton.Location = new System.Drawing.Point(292, 3);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(90, 25);
			this.editButton.TabIndex = 1;
			this.editButton.Values.Text = "Edit";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// propPageAddressEntry
			// 
			this.propPageAddressEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.rightTableLayoutPanel.SetColumnSpan(this.propPageAddressEntry, 3);
			this.propPageAddressEntry.FieldsEnabled = true;
			this.propPageAddressEntry.Location = new System.Drawing.Point(3, 34);
			this.propPageAddressEntry.Name = "propPageAddressEntry";
			this.propPageAddressEntry.Size = new System.Drawing.Size(379, 148);
			this.propPageAddressEntry.TabIndex = 0;
			this.propPageAddressEntry.EntryChanged += new System.EventHandler(this.propPageAddressEntry_EntryChanged);
			// 
			// workButton
			// 
			this.workButton.AutoSize = true;
			this.workButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ToolBarButton;
			this.workButton.KryptonContextMenu = this.workContextMenu;
			this.workButton.Location = new System.Drawing.Point(3, 274);
			this.workButton.Name = "workButton";
			this.workButton.Splitter = false;
			this.workButton.Size = new System.Drawing.Size(39, 21);
			this.workButton.TabIndex = 2;
			this.workButton.Values.Image = global::melveLia.MedullaEnigmaServiceClr.Properties.Resources.gear16;
			this.workButton.Values.Text = " ";
			// 
			// myAddressBookContextMenuItem
			// 
			this.myAddressBookContextMenuItem.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.myAddressBookContextMenuItems});
			this.myAddressBookContextMenuItem.Text = "My Address Book";
			// 
			// myAddressBookContextMenuItems
			// 
			this.myAddressBookContextMenuItems.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.saveBackupContextMenuItem,
            this.restoreContextMenuItem});
			// 
			// saveBackupContextMenuItem
			// 
			this.saveBackupContextMenuItem.Text = "Save Backup...";
			this.saveBackupContextMenuItem.Click += new System.EventHandler(this.saveBackupContextMenuItem_Click);
			// 
			// restoreContextMenuItem
			// 
			this.restoreContextMenuItem.Text = "Restore...";
			this.restoreContextMenuItem.Click += new System.EventHandler(this.restoreContextMenuItem_Click);
			// 
			// PropPageAddressBook
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.kryptonSplitContainer);
			this.MinimumSize = new System.Drawing.Size(700, 250);
			this.Name = "PropPageAddressBook";
			this.Size = new System.Drawing.Size(709, 298);
			this.DragOver += new System.Windows.Forms.DragEventHandler(this.listView_DragOver);
			this.Validating += new System.ComponentModel.CancelEventHandler(this.PropPageAddressBook_Validating);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_DragDrop);
			this.DragLeave += new System.EventHandler(this.listView_DragLeave);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView_DragEnter);
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer.Panel1)).EndInit();
			this.kryptonSplitContainer.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer.Panel2)).EndInit();
			this.kryptonSplitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer)).EndInit();
			this.kryptonSplitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.addressBookListView)).EndInit();
			this.rightTableLayoutPanel.ResumeLayout(false);
			this.rightTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.propPageAddressEntry)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

	}
}
