/*
 * Pairs an account list with an entry editor for one address book, kept in sync through the list's
 * selection events. A selection change refreshes the button states and swaps the editor's entry,
 * deleting a blank entry the user moves away from. While edit mode is on, every editor change is
 * stored back at once. Dropped contact files and the focus request after a new account are only
 * recorded, then carried out by the Idle handler, which EndInit subscribes and PrvDispose removes.
 * EndInit reads Enigma, so Enigma must be set before it runs; the host then calls Setup on entry
 * and Apply on confirm.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr.Service;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;

namespace melveLia.MedullaEnigmaServiceClr {
	public partial class PropPageAddressBook : UserControl, ISupportInitialize, melveLia.MedullaClr.MediaClr.Service.IPropertryPage {
		/// <summary>
		/// Above zero only while the Idle handler does its delayed work; the selection, choose and
		/// Idle handlers do nothing meanwhile, so an import dialog opened from Idle can't re-enter
		/// them.
		/// </summary>
		private int DisableNotifyCount = 0;

		/// <summary>
		/// First account created on this page that still exists; Apply makes it the active account
		/// when no active account exists.
		/// </summary>
		private Guid LastNewAccountID = Guid.Empty;
		/// <summary>
		/// Dropped contact file waiting for the next Idle, so the import dialog opens after the
		/// drop event has returned.
		/// </summary>
		private string DelayedImportFileName = null;
		/// <summary>
		/// Set by AddNewEntry; the next Idle moves focus to the editor and clears it.
		/// </summary>
		private bool DelayedSetFocus = false;

		private MedullaEnigmaClr mEnigma = null;
		private RibbonMediaTranscodeUIGrearComponent mRibbonMediaUIGrear = null;

		/// <summary>
		/// False between BeginInit and EndInit; handlers and EditMode check it so they don't act on
		/// a control that is still being built.
		/// </summary>
		private bool Initialized = true;

		private Guid mInitSelectedID = Guid.Empty;
		private FilterFlags mFilter = FilterFlags.AllItems;

		#region [----- Class Overrides -----]
		public PropPageAddressBook() {
			InitializeComponent();
		}
		#endregion

		#region [----- Internal Functions -----]
		/// <summary>
		/// Called from Dispose. The static Idle event would otherwise keep calling this page after
		/// disposal, and setting Enigma to null also unhooks AddressBookChanged.
		/// </summary>
		private void PrvDispose() {
			MedullaSingletonComponentClr.Idle -= MedullaSingletonComponentClr_Idle;

			Enigma = null;
			UIGear = null;
		}
		#endregion

		#region [----- ISupportInitialize Members -----]
		public void BeginInit() {
			Initialized = false;
		}

		/// <summary>
		/// Initialized is set first so the EditMode setter below already refreshes the button; the
		/// forced refresh and the initial selection come after the list and editor are set up.
		/// </summary>
		public void EndInit() {
			Initialized = true;

			if (!DesignMode) {
				MedullaSingletonComponentClr.Idle += MedullaSingletonComponentClr_Idle;

				EditMode = false;

				SetupLocalizeText();
				UpdateControlState();
				UpdateEntryPage();

				// Forced so the button can be hidden as well as shown; unforced calls only ever
				// show it.
				AutoHideAccountButton(true);

				if (InitSelectedID != Guid.Empty) {
					addressBookListView.SelectedEntry = InitSelectedID;
				}
			}
		}
		#endregion

		#region [----- MedullaEnigmaClr Properties -----]
		[Category("Linking")]
		public MedullaEnigmaClr Enigma {
			[DebuggerStepThrough]
			get { return mEnigma; }
			// The old instance is unhooked before the new one is hooked, and assigning the same
			// instance does nothing, so the handler is never attached twice; the list view always
			// gets the same address book.
			set {
				if (mEnigma != value) {
					if (mEnigma != null) {
						mEnigma.AddressBookChanged -= mEnigma_AddressBookChanged;
					}

					mEnigma = value;
					addressBookListView.Enigma = value;

					if (mEnigma != null) {
						mEnigma.AddressBookChanged += mEnigma_AddressBookChanged;
					}
				}
			}
		}

		private void mEnigma_AddressBookChanged(object sender, EventArgs e) {
			if (Initialized) {
			}
		}
		#endregion

		#region [----- Extern Properties -----]
		public RibbonMediaTranscodeUIGrearComponent UIGear {
			[DebuggerStepThrough]
			get { return mRibbonMediaUIGrear; }
			set { mRibbonMediaUIGrear = value; }
		}
		#endregion

		#region [----- public Properties -----]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool EditMode {
			[DebuggerStepThrough]
			get { return editButton.Checked; }
			set {
				editButton.Checked = value;
				propPageAddressEntry.FieldsEnabled = value;

				if (Initialized) {
					AutoHideAccountButton(false);
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Guid InitSelectedID {
			[DebuggerStepThrough]
			get { return mInitSelectedID; }
			set {
				if (mInitSelectedID != value) {
					mInitSelectedID = value;
				}
			}
		}

		/// <summary>
		/// Bit flags: AllItems is 3, both bits. AutoHideAccountButton masks with AllItems, so only
		/// a filter of exactly PrimaryItems (1) counts as primary-only.
		/// </summary>
		[Flags]
		public enum FilterFlags {
			PrimaryItems = (1 << 0),
			ImportedItems = (1 << 1),
			AllItems = PrimaryItems | ImportedItems,
		}

		/// <summary>
		/// Stored in the list view, which does the filtering.
		/// </summary>
		public FilterFlags Filter {
			[DebuggerStepThrough]
			get { return addressBookListView.AddressEntryFilter; }
			set { addressBookListView.AddressEntryFilter = value; }
		}
		#endregion

		#region [----- protected Methods -----]
		/// <summary>
		/// The caller has already set Effect to None; any one file with the address suffix,
		/// compared case-insensitively, makes it Copy. Example: a .txt and a matching file together
		/// are accepted.
		/// </summary>
		private void DragOver_FileDropList(DragEventArgs e, DataObject data) {
			StringCollection files = data.GetFileDropList();

			foreach (var path in files) {
				if (System.IO.Path.GetExtension(path).Equals(MedullaEnigmaParam.AddressFileSuffix, StringComparison.CurrentCultureIgnoreCase)) {
					e.Effect = DragDropEffects.Copy;
					break;
				}
			}
		}

		/// <summary>
		/// Files are logged with AddProtocol_DropFile in order up to and including the first one
		/// with the address suffix; that one is kept for import and later files are neither logged
		/// nor imported.
		/// </summary>
		private void DragDrop_FileDropList(DragEventArgs e, DataObject data) {
			StringCollection files = data.GetFileDropList();

			foreach (var path in files) {
				Enigma.AddProtocol_DropFile("AddressBook", path);
				if (Path.GetExtension(path).Equals(MedullaEnigmaParam.AddressFileSuffix, StringComparison.CurrentCultureIgnoreCase)) {
					DelayedImportFileName = path;
					break;
				}
			}
		}
		#endregion

		#region [----- private Methods -----]
		private void SetupLocalizeText() {
			newContextMenuItem.Text = Localize.Button_NewAccount_65C9C8CCF2694381AFA69B5DC3DBAD08;
			deleteContextMenuItem.Text = Localize.Button_Delete_5A98CA6B52E24839B53E74944C5EE1C3;
			contactContextMenuItem.Text = Localize.Title_Account_188A500991224294A94B93671C7E11E9;
			// Items that open a dialog get "..." appended to the localized text.
			importContextMenuItem.Text = Localize.Button_Import_57387BADF2DD4596BE871E4055A315D4 + "...";
			exportContextMenuItem.Text = Localize.Button_Export_6E4052E756AA415390AE1AF55B51C69B + "...";
			activeAccountContextMenuItem.Text = Localize.Button_ThatIsMe_69399AB02E2B4C53AF065A81212BCA38;

			activeAccountButton.Values.Text = Localize.Button_ThatIsMe_69399AB02E2B4C53AF065A81212BCA38;
			editButton.Values.Text = Localize.Button_Edit_3A3E98B6035F4DB5BD6BEE317044D685;

			myAddressBookContextMenuItem.Text = Localize.Title_MyAddressBook_C5ECA01771404142A402DDE162CF9EF8;

			saveBackupContextMenuItem.Text = Localize.Button_CreateBackup_5C6A14A817654D53B4B35CFBE7382E6F + "...";
			restoreContextMenuItem.Text = Localize.Button_RestoreFromBackup_9AA2401D47054FAC9C8EEEFDB4D260E6 + "...";

			toolTip.SetToolTip(workButton, Localize.Tooltips_Commands_2E6815CD15734D15AC38868143ED51F2);
			toolTip.SetToolTip(activeAccountButton, Localize.Tooltips_ThatIsMe_F890FE6F6FF24F168D44870D51CB2701);
			toolTip.SetToolTip(editButton, Localize.Tooltips_EditAccountData_7C7335AD928748589F4BC0A6C6B2EA99);
		}

		private void UpdateControlState() {
			var ids = addressBookListView.SelectedEntries;

			editButton.Enabled = (ids.Length == 1);
			// CanActivateAccount returns false unless exactly one entry is selected, so ids[0] is
			// read only when it exists.
			activeAccountButton.Enabled = CanActivateAccount(ids) && ids[0] != Enigma.GetActiveAcountID();
		}

		/// <summary>
		/// False for zero or several IDs, an unknown ID, or an entry that isn't Rooted.
		/// </summary>
		private bool CanActivateAccount(Guid[] ids) {
			if (ids.Length != 1)
				return false;

			AddressBookEntryClr addressBookEntry = Enigma.GetAddressBookEntry(ids[0]);
			if (addressBookEntry == null)
				return false;

			if (!addressBookEntry.Rooted)
				return false;

			return true;
		}

		/// <summary>
		/// The editor changes only when the selection differs from its entry or nothing is
		/// selected. Example: editor shows A, selection becomes B, so A is removed if empty and B
		/// is loaded. With no selection the shown entry is also checked and the editor gets null.
		/// </summary>
		private void UpdateEntryPage() {
			Guid id = addressBookListView.SelectedEntry;
			AddressBookEntryClr addressEntry = null;

			if (id == Guid.Empty || propPageAddressEntry.Entry == null || propPageAddressEntry.Entry.ID != id) {
				if (propPageAddressEntry.Entry != null && propPageAddressEntry.Entry.ID != id) {
					RemoveIfEmpty(propPageAddressEntry.Entry);
				}

				if (id != Guid.Empty) {
					addressEntry = Enigma.GetAddressBookEntry(id);
				}

				propPageAddressEntry.Entry = addressEntry;
			}
		}

		/// <summary>
		/// Errors go to Medulla.DebugException, not ShowException as elsewhere; the button is
		/// refreshed because the removed entry may have been the active account.
		/// </summary>
		private void RemoveIfEmpty(AddressBookEntryClr entry) {
			if (entry != null) {
				try {
					if (entry.Empty) {
						Enigma.RemoveAddressBookEntry(entry.ID);
					}

					AutoHideAccountButton(false);
				} catch (Exception e) {
					Medulla.DebugException(e);
				}
			}
		}

		/// <summary>
		/// The first pass only classifies, so the user is asked once and cancelling removes
		/// nothing. Selecting the active account takes precedence: selecting it together with
		/// another rooted entry shows only the root-account question.
		/// </summary>
		private void RemoveSelectedEntries() {
			try {
				bool pk12 = false;
				bool removeIsActiveAccount = false;

				var ids = addressBookListView.SelectedEntries;

				Guid activeAccount = Enigma.GetActiveAcountID();

				foreach (Guid id in ids) {
					if (id == activeAccount) {
						removeIsActiveAccount = true;
					} else {
						AddressBookEntryClr entry = Enigma.GetAddressBookEntry(id);

						if (entry.Rooted) {
							pk12 = true;
						}
					}
				}

				if (pk12 || removeIsActiveAccount) {
					string Message = "";
					if (removeIsActiveAccount)
						Message = Localize.Dialog_AskDeleteRootAccount_EED41B2D0EF3454FB4C442F22FE3417B;
					else
						Message = Localize.Dialog_AskDeletePrimaryAccount_17E5BDF505DB4F50AEEAF808D9B13B77;

					if (UIGear.MessageDialog(Message, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
						return;
				}

				// Each removal is logged with AddProtocol_RemoveAccount before the entry is
				// removed.
				foreach (Guid id in ids) {
					Enigma.AddProtocol_RemoveAccount(id);
					Enigma.RemoveAddressBookEntry(id);
				}

				AutoHideAccountButton(false);
			} catch (Exception e) {
				Medulla.ShowException(e);
			}
		}

		/// <summary>
		/// Creates and selects an entry, turns edit mode on and asks the next Idle to focus the
		/// editor. Example: create X (recorded), create Y (X kept), delete X, create Z (Z
		/// recorded).
		/// </summary>
		private void AddNewEntry() {
			try {
				using (new WaitCursorSpan()) {
					AddressBookEntryClr newAddressEntry = Enigma.NewAddressBookEntry();
					addressBookListView.SelectedEntry = newAddressEntry.ID;

					EditMode = true;
					DelayedSetFocus = true;

					if (LastNewAccountID == Guid.Empty || !Enigma.ExistAccount(LastNewAccountID)) {
						LastNewAccountID = newAddressEntry.ID;
					}
				}
			} catch (Exception e) {
				Medulla.ShowException(e);
			}
		}

		/// <summary>
		/// Only in edit mode is the editor's entry written to the address book.
		/// </summary>
		private void ApplyEditChanges() {
			try {
				if (EditMode) {
					Enigma.StoreAddressBookEntry(propPageAddressEntry.Entry);
				}
			} catch (Exception e) {
				Medulla.ShowException(e);
			}
		}

		private void SetActiveAccount() {
			Guid id = addressBookListView.SelectedEntry;

			if (id != Guid.Empty) {
				Enigma.SetActiveAccount(id);
			}
		}

		/// <summary>
		/// Shown while editing, when no active account exists, or when the filter is primary-only.
		/// Unforced calls only show it, so once shown it stays visible until a forced call.
		/// </summary>
		private void AutoHideAccountButton(bool force) {
			Guid active = Enigma.GetActiveAcountID();
			bool show = EditMode || active == Guid.Empty || !Enigma.ExistAccount(active) || ((Filter & FilterFlags.AllItems) == FilterFlags.PrimaryItems);

			if (force || show) {
				activeAccountButton.Visible = show;
			}
		}
		#endregion 

		#region [----- protected Methods -----]
		private void PerformExport() {
			try {
				// Custom mode exports only the selected entries; PerformSaveBackup passes every ID
				// in Backup mode.
				PropPageExportAddressEntries.ShowDialog(UIGear, this, Enigma, PropPageExportAddressEntries.ExportModes.Custom, addressBookListView.SelectedEntries);
			} catch (Exception e) {
				Medulla.ShowException(e);
			}
		}

		private void PerformImport() {
			PropPageImportAddressEntries.ShowDialog(UIGear, this, Enigma, PropPageImportAddressEntries.ImportModes.File);
		}

		/// <summary>
		/// Same dialog as the parameterless import, but opened on the given dropped file.
		/// </summary>
		private void PerformImport(string fileName) {
			PropPageImportAddressEntries.ShowDialog(UIGear, this, Enigma, fileName, PropPageImportAddressEntries.ImportModes.File);
		}

		private void PerformSaveBackup() {
			try {
				PropPageExportAddressEntries.ShowDialog(UIGear, this, Enigma, PropPageExportAddressEntries.ExportModes.Backup, Enigma.GetAddressBookEntryIDs());
			} catch (Exception e) {
				Medulla.ShowException(e);
			}
		}

		private void PerformRestoreBackup() {
			PropPageImportAddressEntries.ShowDialog(UIGear, this, Enigma, PropPageImportAddressEntries.ImportModes.Backup);
		}
		#endregion

		#region [----- IPropertyPage Members -----]
		/// <summary>
		/// Example: an empty book gets an account from AutoNewEntry; on Apply, with no active
		/// account, that account becomes active.
		/// </summary>
		private void AutoSelectActiveAccount() {
			Guid id = Enigma.GetActiveAcountID();

			bool existActiveAccount = Enigma.ExistAccount(id);
			bool existLastNewAccount = (LastNewAccountID != Guid.Empty) && Enigma.ExistAccount(LastNewAccountID);

			if (!existActiveAccount && existLastNewAccount && !Enigma.ExistAccount(id)) {
				Enigma.SetActiveAccount(LastNewAccountID);
			}
		}

		/// <summary>
		/// Ensures Setup never shows an empty book: one entry is created and opened for editing.
		/// </summary>
		private void AutoNewEntry() {
			if (Enigma.GetAddressBookEntryCount() == 0) {
				AddNewEntry();
			}
		}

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

		/// <summary>
		/// AutoNewEntry runs first so UpdateEntryPage loads the entry it created.
		/// </summary>
		public void Setup() {
			AutoNewEntry();
			UpdateEntryPage();
		}

		public void Undo() {
		}

		public void Apply() {
			AutoSelectActiveAccount();
		}
		#endregion

		#region [----- Event Handlers -----]
		private void listView_DragEnter(object sender, DragEventArgs e) {
			Medulla.DragImageList.DragEnter(this, e.X, e.Y);
		}

		private void listView_DragLeave(object sender, EventArgs e) {
			Medulla.DragImageList.DragLeave(this);
		}

		private void listView_DragOver(object sender, DragEventArgs e) {
			Medulla.DragImageList.DragMove(this, this, e.X, e.Y);

			DataObject data = e.Data as DataObject;
			if (data != null) {
				// Reset so data without a matching file is refused; data that isn't a DataObject
				// leaves the effect as it was.
				e.Effect = DragDropEffects.None;

				if (data.ContainsFileDropList()) {
					DragOver_FileDropList(e, data);
				}
			}
		}

		private void listView_DragDrop(object sender, DragEventArgs e) {
			DataObject data = e.Data as DataObject;
			if (data != null && data.ContainsFileDropList()) {
				DragDrop_FileDropList(e, data);
			}

			// The drag image is removed whether or not the drop held files.
			Medulla.DragImageList.DragLeave(this);
		}

		/// <summary>
		/// UpdateControlState runs first because the That's Me item copies the button's Enabled
		/// state.
		/// </summary>
		private void workContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
			UpdateControlState();

			int entryCount = Enigma.GetAddressBookEntryCount();
			Guid[] ids = addressBookListView.SelectedEntries;

			bool accountExists = (entryCount > 0);
			bool entriesSelected = (ids.Length > 0);
			bool exists = Enigma.ExistAccount(Enigma.GetActiveAcountID());

			// A single blank entry counts as no account, so no backup is offered.
			if (entryCount == 1) {
				AddressBookEntryClr[] entries = Enigma.GetAddressBookEntries();

				if (entries[0].Empty) {
					accountExists = false;
				}
			}

			activeAccountContextMenuItem.Checked = exists && ids.Length == 1 && ids[0] == Enigma.GetActiveAcountID();

			deleteContextMenuItem.Enabled = entriesSelected;
			exportContextMenuItem.Enabled = entriesSelected && exists;
			saveBackupContextMenuItem.Enabled = accountExists;

			// Kept enabled when checked: with the active account selected the button is disabled
			// but the item still shows its check.
			activeAccountContextMenuItem.Enabled = activeAccountButton.Enabled || activeAccountContextMenuItem.Checked;
		}

		private void newContextMenuItem_Click(object sender, EventArgs e) {
			AddNewEntry();
		}

		private void deleteContextMenuItem_Click(object sender, EventArgs e) {
			RemoveSelectedEntries();
		}

		/// <summary>
		/// While editing, the first focus change is cancelled and edit mode is turned off; the next
		/// one passes and removes a blank entry.
		/// </summary>
		private void PropPageAddressBook_Validating(object sender, CancelEventArgs e) {
			if (EditMode) {
				e.Cancel = true;
				EditMode = false;
				return;
			}

			RemoveIfEmpty(propPageAddressEntry.Entry);
		}

		private void exportContextMenuItem_Click(object sender, EventArgs e) {
			PerformExport();
		}

		private void importContextMenuItem_Click(object sender, EventArgs e) {
			PerformImport();
		}

		private void activeAccountButton_Click(object sender, EventArgs e) {
			SetActiveAccount();
		}

		private void activeAccountContextMenuItem_Click(object sender, EventArgs e) {
			SetActiveAccount();
		}

		private void saveBackupContextMenuItem_Click(object sender, EventArgs e) {
			PerformSaveBackup();
		}

		private void restoreContextMenuItem_Click(object sender, EventArgs e) {
			PerformRestoreBackup();
		}

		private void addressBookListView_SelectionChanged(object sender, EventArgs e) {
			if (Initialized && DisableNotifyCount == 0) {
				UpdateControlState();
				UpdateEntryPage();
			}
		}

		private void addressBookListView_Choosen(object sender, EventArgs e) {
			if (Initialized && DisableNotifyCount == 0) {
				EditMode = true;
				propPageAddressEntry.Focus();
			}
		}

		/// <summary>
		/// The counter is raised inside try and lowered in finally, so it is back at zero even when
		/// an import fails.
		/// </summary>
		private void MedullaSingletonComponentClr_Idle(object sender, EventArgs e) {
			if (Initialized && DisableNotifyCount == 0) {
				try {
					DisableNotifyCount++;

					if (!string.IsNullOrEmpty(DelayedImportFileName)) {
						// Cleared before importing, so a failing or re-entered import doesn't run
						// again.
						string importFileName = DelayedImportFileName;
						DelayedImportFileName = null;

						PerformImport(importFileName);
					}

					if (DelayedSetFocus) {
						DelayedSetFocus = false;
						propPageAddressEntry.Focus();
					}
				} catch (Exception ex) {
					Medulla.ShowException(ex);
				} finally {
					DisableNotifyCount--;
				}
			}
		}
		#endregion

		/// <summary>
		/// Each change made in edit mode is stored at once; there is no separate save step.
		/// </summary>
		private void propPageAddressEntry_EntryChanged(object sender, EventArgs e) {
			if (EditMode) {
				ApplyEditChanges();
			}
		}

		/// <summary>
		/// The click has already toggled Checked; assigning it again runs the setter's updates to
		/// the editor and the button.
		/// </summary>
		private void editButton_Click(object sender, EventArgs e) {
			EditMode = editButton.Checked;
		}
	}
}
