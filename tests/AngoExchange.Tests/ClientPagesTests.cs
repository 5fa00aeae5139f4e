/*
 * Tests that host the contact import and export dialogs, the import-files page, the file list, the
 * address book page and the welcome wizard inside UiThread.Run, so that they run as they do in the
 * program. Each modal dialog is driven by a callback given to UiThread.AnswerDialogs. The callback
 * is handed the open form, performs at most one action per call, returns false to be asked again,
 * and returns true once it has accepted or closed that form. A local step counter in each test
 * carries its progress from one call to the next. The private fields and handlers of the pages are
 * reached by name through reflection with F and Call, so renaming one of them breaks these tests
 * at run time and not at compile time. The contact limit is a static value, so the constructor and
 * Dispose set it and put it back around every test.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaEnigmaServiceClr;
using Xunit;

namespace AngoExchange.Tests
{
	/// <summary>
	/// The pages of part 003, hosted as the program hosts them; modal dialogs are answered from a
	/// timer.
	/// </summary>
	public class ClientPagesTests : UserFolderTests
	{
		/// <summary>
		/// Taken before the constructor changes the static limit, so Dispose can put back whatever
		/// value was there before this test ran.
		/// </summary>
		readonly int mOldMax = MedullaEnigmaParam.MaxAddressBookEntryCount;
		/// <summary>
		/// Long enough to be accepted. The export dialog test also checks that a shorter password
		/// keeps Next disabled.
		/// </summary>
		const string Pass = "correct-horse-battery-42";
		/// <summary>
		/// One gear component is shared by the test and passed to every dialog and page that asks
		/// for a UI gear.
		/// </summary>
		readonly RibbonMediaTranscodeUIGrearComponent mGear = new RibbonMediaTranscodeUIGrearComponent();

		public ClientPagesTests()
		{
			// Ten leaves room for the one or two contacts these tests import.
			// ImportContactsStopsAtTheContactLimit lowers it again to 0.
			MedullaEnigmaParam.MaxAddressBookEntryCount = 10;
		}

		public override void Dispose()
		{
			// The limit is static and is shared with every other test, including one that has set
			// it to 0, so it must be restored before the base cleanup runs.
			MedullaEnigmaParam.MaxAddressBookEntryCount = mOldMax;
			base.Dispose();
		}

		#region helpers
		/// <summary>
		/// Reads an instance field, public or non-public, by its exact name. GetField returns null
		/// for an unknown name, which then ends in a NullReferenceException. A field of another
		/// type ends in an InvalidCastException.
		/// </summary>
		static T F<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}

		/// <summary>
		/// The binding flags leave out Public, so only non-public instance methods are found. A
		/// public or misspelt name gives null, and the Invoke then throws.
		/// </summary>
		static void Call(object o, string name, params object[] args)
		{
			o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
		}

		/// <summary>
		/// Depth-first pre-order: each control is yielded before its own children. The save dialog
		/// lookup in Export counts combo boxes in this order.
		/// </summary>
		static System.Collections.Generic.IEnumerable<Control> All(Control root)
		{
			foreach (Control c in root.Controls)
			{
				yield return c;
				foreach (Control d in All(c)) yield return d;
			}
		}

		static T Find<T>(Control root) where T : Control
		{
			return (T)UiThread.Find(root, c => c is T);
		}

		/// <summary>
		/// The match is on the start of the text, so "OK" also matches any longer caption that
		/// begins with it. The first button that UiThread.Find reaches wins.
		/// </summary>
		static void Click(Control root, string text)
		{
			Press((Button)UiThread.Find(root, c => c is Button && c.Text.StartsWith(text)));
		}

		/// <summary>Clicks b as the form's AcceptButton does, after the timer tick, so a modal
		/// dialog it opens does not block the timer.</summary>
		static void Press(Button b)
		{
			// BeginInvoke queues the click, so it runs after the callback has returned, and a
			// dialog it opens does not stop the callback from being called again.
			b.BeginInvoke((Action)(() => ((IButtonControl)b).PerformClick()));
		}

		string ContactFile(MedullaEnigmaClr from, string password)
		{
			// A random file name in the test folder keeps repeated exports in one test apart. The
			// address-file suffix makes the file read as a contact file.
			string file = Path.Combine(mDir, Guid.NewGuid().ToString("N") + MedullaEnigmaParam.AddressFileSuffix);
			// Mode 2 writes the own account as a contact file without private keys, as EngineTests
			// checks for a contact saved this way.
			from.SaveAddressEntries(file, password, 2, from.GetActiveAcountID(), new Guid[0]);
			return file;
		}

		/// <summary>Runs the import dialog on file: enters each password in turn on the password
		/// page and decrypts; then presses OK on the view page (or Cancel when ok is false).</summary>
		int Import(MedullaEnigmaClr engine, string file, bool ok, params string[] passwords)
		{
			// File is the mode used for a contact file picked by the user. The backup restore
			// passes ImportModes.Backup through the other overload.
			return Import(engine, file, PropPageImportAddressEntries.ImportModes.File, ok, passwords);
		}

		int Import(MedullaEnigmaClr engine, string file, PropPageImportAddressEntries.ImportModes mode, bool ok, params string[] passwords)
		{
			// Counts every form other than the import dialog that gets closed, which are the
			// message boxes. Wrong passwords and the contact limit are each expected to show one.
			int messages = 0;
			UiThread.Run(() =>
			{
				// Indexes passwords: each call that finds the import dialog free enters the next
				// one, until all of them have been tried.
				int step = 0;
				using (UiThread.AnswerDialogs(f =>
				{
					if (!(f is FormTabProperties))
					{
						f.Close(); // message boxes
						messages++;
						return true;
					}
					// A message box opened over the dialog, such as the one for a wrong password,
					// must be closed first. Until then the dialog is left alone, so that no
					// password is typed beneath the box.
					if (Application.OpenForms.Count > 1) return false; // a message box is up
					if (step < passwords.Length)
					{
						PropPageImportAddressEntries page = Find<PropPageImportAddressEntries>(f);
						// The password goes into the page's password control, and apply is pressed
						// through Press so that a resulting message box does not block.
						F<PasswordControl>(page, "passwordControl").Password = passwords[step++];
						Press(F<Button>(page, "applyPasswordButton"));
						return false;
					}
					// Once every password has been tried, OK takes the entries shown on the view
					// page, and closing the form stands for Cancel.
					if (ok) Click(f, "OK"); else f.Close();
					return true;
				}))
				{
					// Blocks until the callback closes the dialog. The answerer is disposed only
					// after the dialog is gone.
					PropPageImportAddressEntries.ShowDialog(mGear, null, engine, file, mode);
				}
			});
			return messages;
		}
		#endregion

		[Fact]
		public void ImportContactsTakesNewThenMergesKnownEntries()
		{
			MedullaEnigmaClr alice = NewUser("Alice"), bob = NewUser("Bob");
			string file = ContactFile(alice, Pass);
			// The wrong password gives the one message box. The right password then shows the
			// entries, and OK takes them.
			Assert.Equal(1, Import(bob, file, true, "wrong-horse-battery-43", Pass));
			// Two entries: the own account plus the imported contact.
			Assert.Equal(2, bob.GetAddressBookEntryCount());
			Assert.Equal("Alice", bob.GetAddressBookEntry(alice.GetActiveAcountID()).LastName);

			AddressBookEntryClr me = alice.GetAddressBookEntry(alice.GetActiveAcountID());
			// Only the first name changes, and the entry keeps its ID. A second import therefore
			// has to merge into the known entry rather than add a copy.
			me.FirstName = "Ann";
			alice.StoreAddressBookEntry(me);
			Import(bob, ContactFile(alice, Pass), true, Pass);
			// The count stays at 2, which shows that a known ID is merged and not added again.
			Assert.Equal(2, bob.GetAddressBookEntryCount());
			Assert.Equal("Ann", bob.GetAddressBookEntry(me.ID).FirstName);
		}

		[Fact]
		public void ImportContactsWithWrongPasswordImportsNothing()
		{
			MedullaEnigmaClr alice = NewUser("Alice"), bob = NewUser("Bob");
			// With ok false, the view page is cancelled after the one failed password message. The
			// book keeps only the own account.
			Assert.Equal(1, Import(bob, ContactFile(alice, Pass), false, "wrong-horse-battery-43"));
			Assert.Equal(1, bob.GetAddressBookEntryCount());
		}

		[Fact]
		public void ImportContactsStopsAtTheContactLimit()
		{
			MedullaEnigmaClr alice = NewUser("Alice"), bob = NewUser("Bob");
			// A limit of 0 is already below the one entry the book holds, so the import shows its
			// limit message and adds nothing.
			MedullaEnigmaParam.MaxAddressBookEntryCount = 0;
			Assert.Equal(1, Import(bob, ContactFile(alice, Pass), true, Pass)); // the limit message
			Assert.Equal(1, bob.GetAddressBookEntryCount());
		}

		[Fact]
		public void ImportDataObjectTurnsPathsVirtualFilesAndTextIntoFileEntries()
		{
			MedullaEnigmaClr engine = NewUser("Alice");
			ImportDataObject import = new ImportDataObject(engine);

			DataObject paths = new DataObject();
			// The type of each entry follows the file suffix: no known suffix gives OrignFile, the
			// crypt suffix gives CryptFile and the address suffix gives AddressFile. Name keeps
			// the full path.
			paths.SetFileDropList(new StringCollection { "/tmp/a.txt", "/tmp/b" + MedullaEnigmaParam.CryptFileSuffix, "/tmp/c" + MedullaEnigmaParam.AddressFileSuffix });
			FileEntryClr[] entries = import.DataFileEntries(paths);
			Assert.Equal(new[] { DataObjectType.OrignFile, DataObjectType.CryptFile, DataObjectType.AddressFile }, Array.ConvertAll(entries, e => e.ObjType));
			Assert.Equal("/tmp/a.txt", entries[0].Name);

			// A hand-built FILEGROUPDESCRIPTORW: a 4-byte little-endian item count (here 2),
			// followed by two 592-byte FILEDESCRIPTORW records, each with its UTF-16 file name at
			// byte 72 of the record.
			byte[] descriptor = new byte[4 + 2 * 592];
			descriptor[0] = 2;
			Encoding.Unicode.GetBytes("mail.txt").CopyTo(descriptor, 4 + 72);
			Encoding.Unicode.GetBytes("x" + MedullaEnigmaParam.CryptFileSuffix).CopyTo(descriptor, 4 + 592 + 72);
			DataObject mail = new DataObject();
			mail.SetData("FileGroupDescriptorW", new MemoryStream(descriptor));
			// FileContents holds one stream per descriptor record, in the same order. The first
			// entry therefore gets the bytes 1, 2 and 3.
			mail.SetData("FileContents", new Stream[] { new MemoryStream(new byte[] { 1, 2, 3 }), new MemoryStream(new byte[] { 4 }) });
			entries = import.DataFileEntries(mail);
			Assert.Equal(new[] { "mail.txt", "x" + MedullaEnigmaParam.CryptFileSuffix }, Array.ConvertAll(entries, e => e.Name));
			Assert.Equal(DataObjectType.CryptFile, entries[1].ObjType);
			Assert.Equal(new byte[] { 1, 2, 3 }, entries[0].DataStream.ToArray());

			DataObject text = new DataObject();
			text.SetText("Hello world, this is a note");
			entries = import.DataFileEntries(text);
			// The expected name is the first 20 characters of the text plus ".txt": "Hello world,
			// this is" has 20 characters.
			Assert.Equal("Hello world, this is.txt", entries[0].Name);
			Assert.Equal(DataObjectType.OrignFile, entries[0].ObjType);
			text.SetText("notes/2024 plan");
			// The slash is expected to become a space, and this text is shorter than 20
			// characters, so all of it stays.
			Assert.Equal("notes 2024 plan.txt", import.DataFileEntries(text)[0].Name);
		}

		/// <summary>Going back and forth once on the own-contact step still leaves one account.</summary>
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void WelcomeWizardMakesTheOwnContactTheActiveAccount(bool backAndForth)
		{
			// A started engine with an empty book, so the wizard has to create the one account.
			MedullaEnigmaClr engine = new MedullaEnigmaClr();
			engine.Start();
			// Both start at the opposite of what is asserted, so a callback that never reaches
			// step 1 makes the test fail.
			bool nextBeforeName = true, nameEditable = false;
			UiThread.Run(() =>
			{
				// Each call performs the action for step and then increments it. A return of false
				// before the increment polls the same step again on the next call.
				int step = 0;
				using (var wizard = new WizardWelcomeSetup(engine))
				using (UiThread.AnswerDialogs(f =>
				{
					Button next = F<Button>(f, "nextButton"), back = F<Button>(f, "backButton"), finish = F<Button>(f, "finishButton");
					WizPageOwnContact own = F<WizPageOwnContact>(f, "ownContactPage");
					Control name = F<Control>(F<PropPageAddressEntry>(own, "addressEdit"), "lastNameTextBox");
					// Each step waits until the wizard has taken the one before (a slow idle pass).
					switch (step)
					{
						// Step 0 leaves the first page for the own-contact page.
						case 0: Press(next); break;
						case 1:
							if (!own.Visible) return false;
							// Taken before a name is typed: Next must still be disabled, and the
							// name box must already accept input.
							nextBeforeName = next.Enabled;
							nameEditable = name.Enabled;
							name.Text = "Carol";
							// Setting 4 here and the increment below go on to step 5, which skips
							// the back-and-forth steps 2 to 4.
							if (!backAndForth) step = 4;
							break;
						// Next enables once the typed name is taken. Only then does Back leave the
						// page.
						case 2: if (!next.Enabled) return false; Press(back); break;
						// Waits until the wizard has really left the page before going forward
						// again.
						case 3: if (own.Visible) return false; Press(next); break;
						// Typed again, as a user would if the boxes came back empty.
						case 4: if (!own.Visible) return false; name.Text = "Carol"; break;
						case 5: if (!next.Enabled) return false; Press(next); break;
						// Finish closes the wizard with OK, and true ends the answering.
						case 6: if (!finish.Enabled) return false; Press(finish); return true;
					}
					step++;
					return false;
				}))
				{
					Assert.Equal(DialogResult.OK, wizard.ShowDialog(null, mGear));
				}
			});
			Assert.False(nextBeforeName);
			Assert.True(nameEditable);
			// Exactly one entry, even after the page has been passed twice.
			Assert.Equal(1, engine.GetAddressBookEntryCount());
			Assert.Equal("Carol", engine.GetAddressBookEntry(engine.GetActiveAcountID()).LastName);
		}

		[Fact]
		public void ImportFilesPageWritesTheChosenRecipientIntoEachFile()
		{
			MedullaEnigmaClr alice = NewUser("Alice"), bob = NewUser("Bob");
			// Gives bob one contact, so the recipient list has a candidate other than the sender.
			Import(bob, ContactFile(alice, Pass), true, Pass);
			FileEntryClr file = new FileEntryClr(DataObjectType.OrignFile, "/tmp/report.pdf");
			// Starts at true, so the assertion that it is false shows that the callback did read
			// the button.
			bool okBefore = true;
			int items = 0;
			UiThread.Run(() =>
			{
				var page = new PropPageImportFiles();
				page.BeginInit();
				page.Enigma = bob;
				page.Files.Add(file);
				using (var form = new FormTabProperties())
				using (UiThread.AnswerDialogs(f =>
				{
					ComboBox combo = F<ComboBox>(F<AddressCombobox>(page, "recipientCombobox"), "comboBox");
					// First call: nothing is chosen yet. The OK state and the number of offered
					// recipients are recorded, then the first one is picked. The next call presses
					// OK.
					if (combo.SelectedItem == null)
					{
						okBefore = form.OkButtonEnabled;
						items = combo.Items.Count;
						combo.SelectedIndex = 0;
						return false;
					}
					Click(f, "OK");
					return true;
				}))
				{
					page.EndInit();
					form.DisableOkIfNotModified = true;
					// The form enables OK only while the page reports that it can apply, and
					// DisableOkIfNotModified keeps it off until something has changed.
					form.UpdateStatus += (s, e) => form.OkButtonEnabled = page.ApplyPossible; // as FormMain does
					form.Pages.Add(page);
					Assert.Equal(DialogResult.OK, form.ShowDialog());
				}
				page.Dispose();
			});
			Assert.False(okBefore);
			Assert.Equal(1, items); // the sender is left out
			// Pressing OK writes the picked contact as the recipient and the active account as the
			// sender into the FileEntryClr that was added to the page.
			Assert.Equal(alice.GetActiveAcountID(), file.Recipient);
			Assert.Equal(bob.GetActiveAcountID(), file.Sender);
		}

		/// <summary>
		/// Runs the message loop until done returns true or max rounds have passed. With the
		/// default that is 200 rounds with a 20 ms sleep each, about four seconds. It returns
		/// quietly when time runs out, so the caller's assertions have to catch that.
		/// </summary>
		static void Pump(Func<bool> done, int max = 200)
		{
			for (int i = 0; i < max && !done(); i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}

		[Fact]
		public void FileListShowsJobsSortsSelectsDragsAndDeletes()
		{
			MedullaEnigmaClr alice = NewUser("Alice"), bob = NewUser("Bob");
			AddressBookEntryClr sender;
			AddressBookEntryClr[] entries;
			// The contact file holds alice's own entry alone, so entries[0] is that entry, and it
			// is added as a contact.
			bob.LoadAddressEntries(ContactFile(alice, Pass), Pass, 0, out sender, out entries);
			bob.AddAddressBookEntry(entries[0]);
			string plain = Path.Combine(mDir, "b-plain.txt");
			File.WriteAllText(plain, "hello");
			FileEntryClr file = new FileEntryClr(DataObjectType.OrignFile, plain);
			file.Recipient = alice.GetActiveAcountID();
			// The encrypt job works in the background. The view has to wait for it to succeed
			// before the sorting and selection checks below.
			JobClr encrypt = bob.CreateFileL2EncryptJob(file);
			bob.AddJobW(encrypt);
			// A status job created as failed never runs. The error set here supplies the text its
			// row shows.
			JobClr failed = bob.CreateStatusJob(JobCode.Decrypt, JobStatus.Failed, "/tmp/a-damaged" + MedullaEnigmaParam.CryptFileSuffix);
			failed.Error = JobError.FileDamaged;
			bob.AddJobW(failed);
			UiThread.Run(() =>
			{
				using (var form = new Form())
				{
					var view = new FileListView();
					view.BeginInit();
					view.Enigma = bob;
					view.EndInit();
					view.Dock = DockStyle.Fill;
					form.Controls.Add(view);
					form.Show();
					ListView list = F<ListView>(view, "listView");
					// The view's idle handler is called by hand on each round, so that it takes up
					// the engine's job list. The loop waits for both rows and for the encryption
					// to finish.
					Pump(() => { Call(view, "MedullaSingletonComponentClr_Idle", view, EventArgs.Empty); return list.VirtualListSize == 2 && encrypt.Status == JobStatus.Succeeded; });
					Call(view, "listView_ColumnClick", list, new ColumnClickEventArgs(1)); // by name: a-damaged, b-plain
					// In ascending order, the failed job comes first, and its name column begins
					// with the error text.
					Assert.StartsWith(Util.ErrorText(JobError.FileDamaged), list.Items[0].SubItems[1].Text);
					Assert.Equal("b-plain", list.Items[1].SubItems[1].Text);
					// Clicking the same column a second time reverses the order.
					Call(view, "listView_ColumnClick", list, new ColumnClickEventArgs(1)); // again: reversed
					Assert.Equal("b-plain", list.Items[0].SubItems[1].Text);
					Assert.Equal("Was encrypted", list.Items[0].SubItems[2].Text);

					view.SelectedAll();
					Assert.Equal(2, view.GetSelectedJobs().Length);
					// With both rows selected, neither flag value returns the failed job. Only the
					// succeeded encrypt job is returned, and only when the flag is false.
					Assert.Empty(view.GetSelectedFinishJobs(true));
					Assert.Equal(new[] { encrypt }, view.GetSelectedFinishJobs(false));
					JobClr[] dragged = null;
					view.BeginDrag += (s, e) => dragged = e.Jobs;
					// The drag also carries only the succeeded job.
					Call(view, "listView_ItemDrag", list, new ItemDragEventArgs(MouseButtons.Left));
					Assert.Equal(new[] { encrypt }, dragged);

					view.DeleteSelectedJobs();
					// Deleting the selection removes both jobs from the engine.
					Assert.Empty(bob.Jobs);
				}
			});
		}

		[Fact]
		public void AddressBookListsFiltersAddsEditsActivatesDeletesAndTakesADroppedContact()
		{
			MedullaEnigmaClr alice = NewUser("Alice"), bob = NewUser("Bob");
			Guid bobId = bob.GetActiveAcountID();
			string contact = ContactFile(alice, Pass);
			// Results recorded by the callback on the UI thread and checked after the dialog has
			// closed.
			int listed = 0, filtered = 0, confirmations = 0;
			bool editable = false;
			AddressBookEntryClr work = null;
			UiThread.Run(() =>
			{
				var page = new PropPageAddressBook();
				page.BeginInit();
				page.Enigma = bob;
				page.UIGear = mGear;
				page.EndInit();
				AddressBookListView list = F<AddressBookListView>(page, "addressBookListView");
				ListView lv = F<ListView>(list, "listView");
				// step drives the address book form, and importStep drives the import dialog that
				// a dropped contact opens.
				int step = 0, importStep = 0;
				using (var form = new FormTabProperties())
				using (UiThread.AnswerDialogs(f =>
				{
					if (f == form)
					{
						// Each step waits while a menu, message box or import dialog is open over
						// the form.
						if (Application.OpenForms.Count > 1) return false;
						switch (step)
						{
							// Press queues the click, so the context menu is checked on the next
							// call and not in this one.
							case 0: Press(F<Button>(page, "workButton")); break; // the gear menu
							case 1:
								ContextMenuStrip menu = F<ContextMenuStrip>(F<object>(page, "workContextMenu"), "mStrip");
								// The menu opens asynchronously: this step repeats until it is
								// visible.
								if (menu == null || !menu.Visible) return false;
								menu.Items[0].PerformClick(); // New Account
								break;
							case 2:
								PropPageAddressEntry editor = F<PropPageAddressEntry>(page, "propPageAddressEntry");
								Control name = F<Control>(editor, "lastNameTextBox");
								// Edit mode has to be on straight after New Account, without any
								// further click.
								editable = editor.FieldsEnabled && name.Enabled; // edit mode is on after New Account
								name.Text = "Work";
								break;
							case 3:
								// The new entry is still the selected one. It is captured before
								// it becomes the active account.
								work = bob.GetAddressBookEntry(list.SelectedEntry);
								Press(F<Button>(page, "activeAccountButton")); // That's me
								break;
							case 4:
								// Two items: the original account and the new one. A name pattern
								// of "work" has to leave only the new one, and an empty pattern
								// restores the full list.
								listed = lv.Items.Count;
								Call(list, "SetNamePattern", "work");
								filtered = lv.Items.Count;
								Call(list, "SetNamePattern", "");
								list.SelectedEntry = bobId;
								// The original account is selected and its removal is queued. The
								// confirmation box it raises then reaches the last branch of this
								// callback.
								f.BeginInvoke((Action)(() => Call(page, "RemoveSelectedEntries")));
								break;
							case 5:
								DataObject data = new DataObject();
								data.SetFileDropList(new StringCollection { contact });
								// The drop handler is called directly with the contact file as a
								// drop list, which opens the import dialog handled by the branch
								// below.
								Call(page, "listView_DragDrop", lv, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
								break;
							default:
								// Waits for the dropped contact: after the deletion the book holds
								// the new account and the imported contact.
								if (bob.GetAddressBookEntryCount() < 2) return false;
								Click(f, "OK");
								return true;
						}
						step++;
						return false;
					}
					if (f is FormTabProperties) // the import dialog of the dropped contact
					{
						// First call: enter the password and apply. The next call takes the
						// entries with OK.
						if (importStep++ == 0)
						{
							PropPageImportAddressEntries import = Find<PropPageImportAddressEntries>(f);
							F<PasswordControl>(import, "passwordControl").Password = Pass;
							Press(F<Button>(import, "applyPasswordButton"));
							return false;
						}
						Click(f, "OK");
						return true;
					}
					// The only other form is the confirmation for deleting an own account, and it
					// is accepted.
					confirmations++;
					Click(f, "OK");
					return true;
				}))
				{
					form.Pages.Add(page);
					form.ShowDialog();
				}
				page.Dispose();
			});
			Assert.True(editable);
			Assert.Equal(2, listed);
			Assert.Equal(1, filtered);
			Assert.Equal("Work", work.LastName);
			Assert.Equal(work.ID, bob.GetActiveAcountID());
			// A single confirmation means that only the deletion asked one, and the drop and
			// import added none.
			Assert.Equal(1, confirmations); // deleting an own account is confirmed
			Assert.Null(bob.GetAddressBookEntry(bobId));
			Assert.NotNull(bob.GetAddressBookEntry(alice.GetActiveAcountID()));
		}

		[Fact]
		public void ExportContactAsksAValidPasswordSavesTheFileAndShowsThePassword()
		{
			MedullaEnigmaClr alice = NewUser("Alice"), bob = NewUser("Bob");
			string file = Path.Combine(mDir, "bob" + MedullaEnigmaParam.AddressFileSuffix);
			bool nextWithShortPassword;
			string shown;
			// Custom mode with no IDs exports only the active account.
			string result = Export(bob, PropPageExportAddressEntries.ExportModes.Custom, new Guid[0], file, out nextWithShortPassword, out shown);
			Assert.False(nextWithShortPassword);
			// The returned password is the suggested one, which is 16 characters long, and the
			// dialog shows that same password.
			Assert.Equal(16, result.Length);
			Assert.Equal(result, shown);
			AddressBookEntryClr sender;
			AddressBookEntryClr[] entries;
			// Loading the saved file with the returned password proves that the file and the
			// password belong together.
			alice.LoadAddressEntries(file, result, 0, out sender, out entries);
			Assert.Equal("Bob", entries[0].LastName);
		}

		[Fact]
		public void BackupRestoresOwnAccountsAndContactsIntoAnEmptyBook()
		{
			MedullaEnigmaClr alice = NewUser("Alice"), bob = NewUser("Bob");
			Import(bob, ContactFile(alice, Pass), true, Pass);
			string file = Path.Combine(mDir, "book" + MedullaEnigmaParam.BackupFileSuffix);
			bool next;
			string shown;
			// A backup of every ID in the book: the own account and the imported contact.
			string password = Export(bob, PropPageExportAddressEntries.ExportModes.Backup, bob.GetAddressBookEntryIDs(), file, out next, out shown);
			// A started engine with an empty book receives the restore.
			MedullaEnigmaClr fresh = new MedullaEnigmaClr();
			fresh.Start();
			Import(fresh, file, PropPageImportAddressEntries.ImportModes.Backup, true, password);
			Assert.Equal(2, fresh.GetAddressBookEntryCount());
			// The own account comes back rooted, that is with its private key, as backups carry
			// them.
			Assert.True(fresh.GetAddressBookEntry(bob.GetActiveAcountID()).Rooted);
		}

		/// <summary>Runs the export dialog: a too short password, then the suggested one; then saves
		/// to file, or with file null sends by e-mail to the first listed contact.</summary>
		string Export(MedullaEnigmaClr engine, PropPageExportAddressEntries.ExportModes mode, Guid[] ids, string file, out bool nextWithShortPassword, out string shown)
		{
			// Starts at true, so the assertion that it is false shows that step 0 read the button.
			bool next = true;
			string shownText = null, result = null;
			UiThread.Run(() =>
			{
				int step = 0;
				using (UiThread.AnswerDialogs(f =>
				{
					if (!(f is FormTabProperties))
					{
						// the save dialog: its second plain combo box is the file name
						System.Linq.Enumerable.ElementAt(System.Linq.Enumerable.Where(All(f), c => c.GetType() == typeof(ComboBox)), 1).Text = file;
						Click(f, "Save");
						return true;
					}
					// Waits while the save dialog or any other form is open over the export
					// dialog.
					if (Application.OpenForms.Count > 1) return false;
					PropPageExportAddressEntries page = Find<PropPageExportAddressEntries>(f);
					PasswordControl password = F<PasswordControl>(page, "passwordControl");
					switch (step)
					{
						case 0:
							password.Password = "too-short";
							// Read while the too-short password is set, before the suggestion
							// replaces it.
							next = F<Button>(page, "passwordNextButton").Enabled;
							Call(password, "suggestionSpecAny_Click", null, EventArgs.Empty); // "Make a suggestion"
							Press(F<Button>(page, "passwordNextButton"));
							break;
						case 1: Press(F<Button>(page, file != null ? "fileExportButton" : "sendEmailButton")); break;
						case 2:
							// When saving to a file, there is no recipient step, so the dialog
							// already shows the password.
							if (file != null) goto default;
							ListView recipients = F<ListView>(page, "emailListView");
							// The recipient list appears only after the page has switched: the
							// step repeats until it does.
							if (!recipients.Visible) return false;
							recipients.Items[0].Checked = true;
							Press(F<Button>(page, "emailNextButton"));
							break;
						default:
							// The password shown to the user, compared by the tests with the value
							// ShowDialog returns.
							shownText = F<Control>(page, "passwordReadonlyTextBox").Text;
							f.Close();
							return true;
					}
					step++;
					return false;
				}))
				{
					// ShowDialog returns the password that protects the exported file.
					result = PropPageExportAddressEntries.ShowDialog(mGear, null, engine, mode, ids);
				}
			});
			nextWithShortPassword = next;
			shown = shownText;
			return result;
		}

		/// <summary>Two selected contacts have no one name: the file gets the contact file's type name.</summary>
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void ExportContactByEmailSendsTheContactFileToTheChosenContact(bool twoContacts)
		{
			MedullaEnigmaClr alice = NewUser("Alice"), bob = NewUser("Bob");
			Import(bob, ContactFile(alice, Pass), true, Pass);
			bool next;
			string shown;
			// With twoContacts, every ID in the book is exported: bob's own account and the
			// imported contact.
			string password = Export(bob, PropPageExportAddressEntries.ExportModes.Custom, twoContacts ? bob.GetAddressBookEntryIDs() : new Guid[0], null, out next, out shown);
			// The outbox folder under the test folder, where the mail helper leaves the composed
			// message.
			string outbox = Path.Combine(mDir, "data", "ToolEmail", "Outbox");
			string mail = WaitForMail(outbox);
			bob.Dispose(); // removes the sent file from the temp folder
			Assert.Contains("To: alice@example.org\r\n", mail);
			string name = twoContacts ? MedullaEnigmaParam.AddressFileSuffixText : "Bob";
			// With two contacts, the attachment is named after the contact file type text and not
			// after a person.
			string attached = mail.Substring(mail.IndexOf("filename=\"" + name + MedullaEnigmaParam.AddressFileSuffix + "\"\r\n\r\n"));
			string file = Path.Combine(mDir, "sent" + MedullaEnigmaParam.AddressFileSuffix);
			// The base64 runs from the blank line after the part headers to the closing boundary,
			// which starts with "-". Standard base64 never contains "-", so Split('-')[0] keeps
			// exactly the data, and Convert.FromBase64String skips the CRLF line breaks.
			File.WriteAllBytes(file, Convert.FromBase64String(attached.Substring(attached.IndexOf("\r\n\r\n")).Split('-')[0]));
			AddressBookEntryClr sender;
			AddressBookEntryClr[] entries;
			alice.LoadAddressEntries(file, password, 0, out sender, out entries);
			Assert.Equal("Bob", entries[0].LastName);
			// The attachment holds one entry per exported contact.
			Assert.Equal(twoContacts ? 2 : 1, entries.Length);
		}

		[Fact]
		public void ImportViewNeverTakesAContactCopyOfAnOwnAccount()
		{
			MedullaEnigmaClr alice = NewUser("Alice"), bob = NewUser("Bob");
			AddressBookEntryClr sender;
			AddressBookEntryClr[] own, friend;
			// bob loads his own contact file, so own holds an entry for an account he already
			// owns.
			bob.LoadAddressEntries(ContactFile(bob, Pass), Pass, 0, out sender, out own);
			bob.LoadAddressEntries(ContactFile(alice, Pass), Pass, 0, out sender, out friend);
			bool processableOwn = true, processableBoth = false;
			AddressBookEntryClr[] taken = null;
			UiThread.Run(() =>
			{
				using (var view = new ImportAddressEntriesControl())
				{
					view.Enigma = bob;
					view.AddressEntries = own;
					view.OptimizeUI();
					// A file with nothing but an own account leaves nothing to import.
					processableOwn = view.Processable;
					view.AddressEntries = new[] { own[0], friend[0] };
					view.OptimizeUI();
					processableBoth = view.Processable;
					// With both entries shown, only the friend is taken as new, and the own
					// account is neither added nor merged.
					taken = view.GetImportNewEntries();
					Assert.Empty(view.GetImportMergeEntries());
				}
			});
			Assert.False(processableOwn);
			Assert.True(processableBoth);
			Assert.Equal(new[] { friend[0] }, taken);
		}

		[Fact]
		public void ImportFilesPageOffersTheContactImportWhenNoRecipientExists()
		{
			// bob has no contacts, so the recipient list can offer only the import prompt.
			MedullaEnigmaClr bob = NewUser("Bob");
			string prompt = null;
			bool possible = true;
			UiThread.Run(() =>
			{
				var page = new PropPageImportFiles();
				page.BeginInit();
				page.Enigma = bob;
				page.Files.Add(new FileEntryClr(DataObjectType.OrignFile, "/tmp/report.pdf"));
				int step = 0;
				using (var form = new FormTabProperties())
				using (UiThread.AnswerDialogs(f =>
				{
					if (f != form)
					{
						// Any form other than the page's own is the contact import dialog, and its
						// title is kept.
						prompt = f.Text; // the import dialog of WizPageImportContact
						f.Close();
						return true;
					}
					if (step++ == 0)
					{
						ComboBox combo = F<ComboBox>(F<AddressCombobox>(page, "recipientCombobox"), "comboBox");
						combo.SelectedIndex = 0; // the only item: the import prompt
						return false;
					}
					// Waits until the prompt has opened and closed the import dialog, then reads
					// whether the page can apply.
					if (prompt == null) return false;
					possible = page.ApplyPossible;
					f.Close();
					return true;
				}))
				{
					page.EndInit();
					form.UIGear = mGear;
					form.Pages.Add(page);
					form.ShowDialog();
				}
				page.Dispose();
			});
			Assert.Equal("Import contact data from friends", prompt);
			// With no contact imported, there is still no recipient, so the page cannot apply.
			Assert.False(possible);
		}
	}
}
