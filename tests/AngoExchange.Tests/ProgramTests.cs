/*
 * Drives FormMain's private handlers through reflection against real engine instances, with no
 * direct access to the window's internals. Call picks a method by name and argument types, Get and
 * Option read fields and properties, and Idle runs one pass of the framework's private idle
 * handler on demand. Friend builds a second user whose contact is exchanged with the window's
 * account through saved address files; Plain, Encrypt and Crypt then make the input files in mDir.
 * Each test runs inside UiThread.Run, answers modal dialogs with AnswerDialogs, waits for jobs
 * with WaitFor, and asserts on the engine's job list and on files written afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaEnigmaServiceClr;
using Xunit;
using static AngoExchange.Tests.UiThread;

namespace AngoExchange.Tests
{
	/// <summary>
	/// Drives the main window as the program does, without showing it (showing it runs the expiry
	/// check, which closes it): FormMain is constructed, its Load handler runs, and the tests call
	/// its own handlers and methods. Per-user files go to a temp folder (XDG_DATA_HOME and
	/// XDG_CONFIG_HOME under Mono).
	/// </summary>
	public class ProgramTests : UserFolderTests
	{
		#region Helpers
		/// <summary>Calls FormMain's method name with the overload that takes args.</summary>
		static object Call(FormMain form, string name, params object[] args)
		{
			// Takes the first non-public method with this name whose parameter count matches and
			// whose every argument is null or fits its parameter type. By-ref parameters are
			// compared by element type. Callers cast an array to object, as in (object)new[] {
			// path }, so it arrives as one argument instead of being spread over params.
			foreach (MethodInfo m in typeof(FormMain).GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic))
			{
				ParameterInfo[] p = m.GetParameters();
				if (m.Name == name && p.Length == args.Length
					&& p.Select((q, i) => args[i] == null || (q.ParameterType.IsByRef ? q.ParameterType.GetElementType() : q.ParameterType).IsInstanceOfType(args[i])).All(ok => ok))
				{
					// Static methods get a null target, which lets the rule tests pass null as
					// form. TargetInvocationException is unwrapped so the failure shows the
					// handler's own exception.
					try { return m.Invoke(m.IsStatic ? null : form, args); }
					catch (TargetInvocationException e) { throw new Exception(name + " failed", e.InnerException); }
				}
			}
			// Reached when no method matches the name, count and argument types.
			throw new MissingMethodException(name);
		}

		static T Get<T>(FormMain form, string name)
		{
			// Only non-public instance fields are searched; an unknown name gives a null
			// FieldInfo, and GetValue on it throws NullReferenceException.
			return (T)typeof(FormMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}

		static bool Option(FormMain form, string name)
		{
			return (bool)typeof(FormMain).GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}

		static void Option(FormMain form, string name, bool value)
		{
			typeof(FormMain).GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, value);
		}

		static MedullaEnigmaClr Enigma(FormMain form) { return Get<MedullaEnigmaClr>(form, "Enigma"); }

		/// <summary>An idle pass of the program: the framework's idle service calls the main window, its file list and the engine.</summary>
		static void Idle(FormMain form)
		{
			// Passes a null sender and EventArgs.Empty to the idle handler, so one idle pass runs
			// synchronously on the calling thread.
			typeof(melveLia.MedullaClr.MedullaSingletonComponentClr).GetMethod("PrvApplicationIdle", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { null, EventArgs.Empty });
		}

		static bool Click(Control root, string text)
		{
			// Ampersands are stripped so a mnemonic caption such as "&OK" matches "OK". A missing
			// or disabled button returns false, so an answerer can try another caption.
			Button button = (Button)Find(root, c => c is Button && c.Text.Replace("&", "") == text);
			if (button == null || !button.Enabled) return false;
			button.PerformClick();
			return true;
		}

		/// <summary>
		/// The main window after its Load handler, with Ann as its account unless empty (with an empty
		/// address book, the idle pass of any modal dialog runs the welcome wizard).
		/// </summary>
		static FormMain NewMain(bool empty = false)
		{
			FormMain form = new FormMain();
			// The form itself is passed as sender, the same pair the Load event would pass.
			Call(form, "FormMain_Load", form, EventArgs.Empty);
			if (!empty) AddAccount(Enigma(form), "Ann");
			// The file list selects rows once it has a window.
			IntPtr list = Find(form, c => c is ListView).Handle;
			return form;
		}

		/// <summary>A modal form as its type and text, a message box's own text.</summary>
		static string Describe(Form f)
		{
			// Message box forms keep their text in a private msgbox_text field; other forms fall
			// back to their title, giving for example "MessageBoxForm:Restore from a backup".
			FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			return f.GetType().Name + ":" + (text == null ? f.Text : text.GetValue(f));
		}

		static Guid Me(FormMain form) { return Enigma(form).GetActiveAcountID(); }

		/// <summary>A user of his own, with the contact of the main window's account and his own in there.</summary>
		MedullaEnigmaClr Friend(FormMain form, string lastName)
		{
			MedullaEnigmaClr friend = NewUser(lastName);
			// Contacts are exchanged in both directions, so each address book holds the other
			// side's entry.
			GiveContact(Enigma(form), friend);
			GiveContact(friend, Enigma(form));
			return friend;
		}

		void GiveContact(MedullaEnigmaClr from, MedullaEnigmaClr to)
		{
			// A fresh file name in mDir, carrying the address-file suffix, is written with the
			// same password that the import right after uses.
			string file = Path.Combine(mDir, Guid.NewGuid().ToString("N") + MedullaEnigmaParam.AddressFileSuffix);
			from.SaveAddressEntries(file, "secret", 2, from.GetActiveAcountID(), new Guid[0]);
			AddressBookEntryClr sender;
			AddressBookEntryClr[] entries;
			to.LoadAddressEntries(file, "secret", 0, out sender, out entries);
			// Each entry read from the file is added to the receiving book.
			foreach (AddressBookEntryClr entry in entries) to.AddAddressBookEntry(entry);
		}

		string Plain(string name, string text)
		{
			string file = Path.Combine(mDir, name);
			File.WriteAllText(file, text);
			return file;
		}

		/// <summary>The finished job in which from encrypted a file name for recipient.</summary>
		JobClr Encrypt(MedullaEnigmaClr from, Guid recipient, string name, string text)
		{
			FileEntryClr file = new FileEntryClr(DataObjectType.OrignFile, Plain(name, text));
			file.Recipient = recipient;
			// WaitFor may give up on a slow job, so the returned job can still be Queued or
			// Running.
			return WaitFor(from.CreateFileL2EncryptJob(file));
		}

		/// <summary>An .AngoX file that from encrypted for recipient.</summary>
		string Crypt(MedullaEnigmaClr from, Guid recipient, string name, string text)
		{
			JobClr job = Encrypt(from, recipient, name, text);
			string crypt = Path.Combine(mDir, Guid.NewGuid().ToString("N") + MedullaEnigmaParam.CryptFileSuffix);
			// The job is saved under a random name with the crypt suffix; deleting the plain
			// source then leaves only the encrypted file in mDir.
			from.SaveJobData(job, crypt);
			File.Delete(Path.Combine(mDir, name));
			return crypt;
		}

		static JobClr WaitFor(JobClr job)
		{
			// Polls every 50 ms up to 600 times, about 30 seconds. It returns the job in whatever
			// state it reached, and callers assert on that status.
			for (int i = 0; i < 600 && (job.Status == JobStatus.Queued || job.Status == JobStatus.Running); i++) Thread.Sleep(50);
			return job;
		}

		static JobClr[] Jobs(FormMain form)
		{
			// The list is copied before waiting, so jobs added during the waits are not included.
			JobClr[] jobs = Enigma(form).Jobs.ToArray();
			foreach (JobClr job in jobs) WaitFor(job);
			return jobs;
		}

		/// <summary>Answers the recipient page: picks recipient and presses OK once it is enabled.</summary>
		static bool ChooseRecipient(Form f, Guid recipient)
		{
			// Dialogs without an address combo return false and are left to other handling; OK is
			// clicked only if it is enabled.
			AddressCombobox combo = (AddressCombobox)Find(f, c => c is AddressCombobox);
			if (combo == null) return false;
			combo.SelectedID = recipient;
			return Click(f, "OK");
		}
		#endregion

		#region Jobs
		[Fact]
		public void FirstStartRunsTheWelcomeWizardThenOffersRestoreFromBackup()
		{
			var seen = new List<string>();
			UiThread.Run(() =>
			{
				using (FormMain form = NewMain(true))
				using (UiThread.AnswerDialogs(f =>
				{
					// Returning false leaves the main window alone; every other dialog is recorded
					// and dismissed with No, else OK, else by closing it.
					if (f is FormMain) return false;
					seen.Add(Describe(f));
					if (!Click(f, "No") && !Click(f, "OK")) f.Close();
					return true;
				}))
				{
					// All three dialogs come up during this single idle pass, since each is modal
					// and answered inside it.
					Idle(form);
				}
			});
			Assert.Equal(new[] { "WizardWelcomeSetup:melveLia Ango Exchange", "MessageBoxForm:Restore from a backup" }, seen.Take(2));
			// The wizard hid the main window; shown again, it meets the expiry check, which closes it.
			Assert.StartsWith("MessageBoxForm:This version expired", seen[2]);
		}

		[Fact]
		public void PastExpiryTheShownMainWindowStartsNoWork()
		{
			var seen = new List<string>();
			UiThread.Run(() =>
			{
				using (FormMain form = new FormMain())
				using (UiThread.AnswerDialogs(f =>
				{
					if (f is FormMain) return false;
					seen.Add(Describe(f));
					if (!Click(f, "OK")) f.Close();
					return true;
				}))
				{
					// Run shows the form, so the expiry check runs; Run returns once that check
					// has closed the window.
					Application.Run(form);
				}
			});
			Assert.StartsWith("MessageBoxForm:This version expired", Assert.Single(seen));
			// No bootstrap, protocol or settings: nothing was written for this user.
			Assert.Empty(Directory.GetFiles(mDir, "*", SearchOption.AllDirectories));
		}

		[Fact]
		public void LoadedAndPastedPlainFilesBecomeEncryptionJobsForTheChosenRecipient()
		{
			JobClr[] jobs = null;
			Guid me = Guid.Empty, bob = Guid.Empty;
			UiThread.Run(() =>
			{
				using (FormMain form = NewMain())
				{
					me = Me(form);
					using (MedullaEnigmaClr friend = Friend(form, "Bob"))
					using (UiThread.AnswerDialogs(f => ChooseRecipient(f, friend.GetActiveAcountID())))
					{
						bob = friend.GetActiveAcountID();
						// The plain file is loaded as an encryption job.
						Call(form, "AddFiles", (object)new[] { Plain("plan.doc", "plan") });
						// Pasted clipboard text becomes a second job, whose file name the test
						// later expects to end in .txt.
						Clipboard.SetDataObject(new DataObject(DataFormats.UnicodeText, "pasted text"), false);
						Call(form, "ClipboardPaste");
						// Both jobs exist once the idle pass has run. The recipient page, answered
						// with Bob's ID, makes him the recipient of each job.
						Idle(form);
						jobs = Jobs(form);
					}
				}
			});
			Assert.Equal(2, jobs.Length);
			Assert.All(jobs, job => Assert.Equal(JobCode.Encode, job.Code));
			Assert.All(jobs, job => Assert.Equal(JobStatus.Succeeded, job.Status));
			Assert.All(jobs, job => Assert.Equal(bob, job.Recipient));
			Assert.All(jobs, job => Assert.Equal(me, job.Sender));
			Assert.EndsWith(".txt", jobs[1].FileName);
		}

		[Fact]
		public void DroppedCryptFilesBecomeDecryptionJobsAndUnknownOrDamagedOnesErrorRows()
		{
			JobClr[] jobs = null;
			Guid bob = Guid.Empty;
			UiThread.Run(() =>
			{
				using (FormMain form = NewMain())
				{
					Guid me = Me(form);
					using (MedullaEnigmaClr friend = Friend(form, "Bob"))
					using (MedullaEnigmaClr eve = new MedullaEnigmaClr())
					{
						bob = friend.GetActiveAcountID();
						eve.Start();
						string good = Crypt(friend, me, "note.txt", "for Ann");
						string damaged = Crypt(friend, me, "other.txt", new string('x', 5000));
						byte[] bytes = File.ReadAllBytes(damaged);
						// Flipping one bit near the end of the encrypted file makes its job fail
						// with FileDamaged.
						bytes[bytes.Length - 1000] ^= 1;
						File.WriteAllBytes(damaged, bytes);
						// Eve's engine encrypts for a new account of her own that Ann's book
						// lacks, so this job fails with SenderOrRecipientNotFound.
						string unknown = Crypt(eve, AddAccount(eve, "Eve").ID, "eve.txt", "for Eve");
						var data = new DataObject();
						data.SetFileDropList(new System.Collections.Specialized.StringCollection { good, damaged, unknown });
						// The drop alone creates no job. The jobs appear after the idle pass in
						// drop order, which the index-based assertions rely on.
						Call(form, "listView_DragDrop", form, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
						Assert.Empty(Enigma(form).Jobs);
						Idle(form);
						jobs = Jobs(form);
					}
				}
			});
			Assert.Equal(3, jobs.Length);
			Assert.All(jobs, job => Assert.Equal(JobCode.Decrypt, job.Code));
			Assert.Equal(JobStatus.Succeeded, jobs[0].Status);
			Assert.Equal(bob, jobs[0].Sender);
			Assert.Equal("note.txt", jobs[0].OrignFileName);
			Assert.Equal(new[] { JobStatus.Failed, JobStatus.Failed }, new[] { jobs[1].Status, jobs[2].Status });
			Assert.Equal(new[] { JobError.FileDamaged, JobError.SenderOrRecipientNotFound }, new[] { jobs[1].Error, jobs[2].Error });
		}

		[Fact]
		public void OneResultIsSavedByDialogAndRemovedSeveralIntoAFolder()
		{
			string folder = Directory.CreateDirectory(Path.Combine(mDir, "out")).FullName;
			string target = "saved";
			var left = new List<int>();
			UiThread.Run(() =>
			{
				using (FormMain form = NewMain())
				{
					Option(form, "SelectNewFiles", true);
					Guid me = Me(form);
					using (MedullaEnigmaClr friend = Friend(form, "Bob"))
					{
						Call(form, "AddFiles", (object)new[] { Crypt(friend, me, "note.txt", "for Ann"), Crypt(friend, me, "plan.doc", "plan"), Crypt(friend, me, "memo", "memo") });
					}
					JobClr[] jobs = Jobs(form);
					// The folder is preset on the window's folder dialog, so saving several jobs
					// writes into it without asking.
					Get<FolderBrowserDialog>(form, "saveFolderBrowserDialog").SelectedPath = folder;
					Func<Form, bool> answer = f =>
					{
						// Any dialog not titled Save As is confirmed with OK; Save As gets a full
						// path typed into its editable file-name combo.
						if (f.Text != "Save As") return Click(f, "OK");
						Find(f, c => c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown).Text = Path.Combine(mDir, target);
						return Click(f, "Save");
					};
					using (UiThread.AnswerDialogs(answer))
					{
						// A single job goes through the Save As dialog and ends up as saved.txt.
						// Two jobs go into the preset folder under their original names.
						Call(form, "SaveFiles", (object)new[] { jobs[0] });
						Call(form, "SaveFiles", (object)new[] { jobs[1], jobs[2] });
					}
					// Counts are taken after each round; equal counts show that the failed save
					// removed no job.
					left.Add(Enigma(form).Jobs.Count);
					// A name too long to write: the save fails and its job stays. The dialog's form
					// is used again, so a new answerer takes it.
					target = new string('x', 300);
					using (UiThread.AnswerDialogs(answer))
					{
						Call(form, "SaveFiles", (object)new[] { jobs[1] });
					}
					left.Add(Enigma(form).Jobs.Count);
				}
			});
			Assert.Equal("for Ann", File.ReadAllText(Path.Combine(mDir, "saved.txt")));
			Assert.Equal("plan", File.ReadAllText(Path.Combine(folder, "plan.doc")));
			Assert.Equal("memo", File.ReadAllText(Path.Combine(folder, "memo")));
			Assert.Equal(new[] { 2, 2 }, left);
		}

		[Fact]
		public void SeveralResultsSavedIntoAFolderKeepTheirOwnNames()
		{
			string folder = Directory.CreateDirectory(Path.Combine(mDir, "out")).FullName;
			UiThread.Run(() =>
			{
				using (FormMain form = NewMain())
				{
					Guid me = Me(form);
					using (MedullaEnigmaClr friend = Friend(form, "Bob"))
					{
						Call(form, "AddFiles", (object)new[] { Crypt(friend, me, "minutes.v1.txt", "one"), Crypt(friend, me, "minutes.v2.txt", "two") });
					}
					JobClr[] jobs = Jobs(form);
					// The third job encrypts a file named like the first one. Its result lands as
					// minutes.v1 plus the crypt suffix, beside the two decrypted files, with no
					// name clash.
					Call(form, "SaveFilesToFolder", folder, new[] { jobs[0], jobs[1], Encrypt(Enigma(form), me, "minutes.v1.txt", "one") });
				}
			});
			Assert.Equal(new[] { "minutes.v1" + MedullaEnigmaParam.CryptFileSuffix, "minutes.v1.txt", "minutes.v2.txt" },
				Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
			Assert.Equal("two", File.ReadAllText(Path.Combine(folder, "minutes.v2.txt")));
		}

		[Fact]
		public void CopyAndCutPutExportedFilesAndTextOnTheClipboard()
		{
			string[] copied = null, cut = null;
			string text = null;
			int left = -1;
			UiThread.Run(() =>
			{
				using (FormMain form = NewMain())
				{
					Option(form, "SelectNewFiles", true);
					Guid me = Me(form);
					using (MedullaEnigmaClr friend = Friend(form, "Bob"))
					{
						Call(form, "AddFiles", (object)new[] { Crypt(friend, me, "note.txt", "for Ann") });
					}
					Jobs(form);
					// Copy exports the decrypted result to a file and also offers its text.
					Call(form, "ClipboardCopy");
					copied = Clipboard.GetFileDropList().Cast<string>().ToArray();
					text = Clipboard.GetText();
					// Cut exports the same way and then removes the job, which is why the count is
					// read straight after.
					Call(form, "ClipboardCut");
					cut = Clipboard.GetFileDropList().Cast<string>().ToArray();
					left = Enigma(form).Jobs.Count;
					Assert.Equal("for Ann", File.ReadAllText(Assert.Single(cut)));
					// Deletes the exported files after the cut file's content has been checked.
					Call(form, "DeleteTmpFiles");
				}
			});
			// The exported name may carry a _digit suffix when note.txt was already taken where it
			// was written.
			Assert.Matches("note(_[0-9])?\\.txt$", Assert.Single(copied));
			Assert.Equal("for Ann", text);
			Assert.Equal(0, left);
		}

		[Fact]
		public void CopiedEncryptionResultCarriesNoText()
		{
			DataObject data = null;
			UiThread.Run(() =>
			{
				using (FormMain form = NewMain())
				{
					// An encryption result is exported as a crypt file, and the data object gets
					// no text format.
					data = (DataObject)Call(form, "CreateFilesDataObject", (object)new[] { Encrypt(Enigma(form), Me(form), "draft.txt", "draft") });
					Call(form, "DeleteTmpFiles");
				}
			});
			Assert.EndsWith(MedullaEnigmaParam.CryptFileSuffix, Assert.Single(data.GetFileDropList().Cast<string>()));
			Assert.False(data.ContainsText());
		}

		[Fact]
		public void ClearRemoveSelectedAndSelectAll()
		{
			var counts = new List<int>();
			UiThread.Run(() =>
			{
				using (FormMain form = NewMain())
				{
					MedullaEnigmaClr engine = Enigma(form);
					FileListView list = Get<FileListView>(form, "fileListView");
					JobClr[] jobs = new JobClr[3];
					for (int i = 0; i < 3; i++)
					{
						// The jobs are created already Failed, so no work runs and only selection
						// and removal change the list.
						jobs[i] = engine.CreateStatusJob(JobCode.Decrypt, JobStatus.Failed, "file" + i + ".AngoX");
						engine.AddJobW(jobs[i]);
					}
					list.SelectJobs(new[] { jobs[1].ID });
					// Removing the one selected job leaves two. After an idle pass select-all
					// selects both, and clear empties the engine.
					Call(form, "removeFileContextMenuItem_Click", form, EventArgs.Empty);
					counts.Add(engine.Jobs.Count);
					Idle(form);
					Call(form, "selectAllContextMenuItem_Click", form, EventArgs.Empty);
					counts.Add(list.GetSelectedJobs().Length);
					Call(form, "clearFilesRibbonGroupButton_Click", form, EventArgs.Empty);
					counts.Add(engine.Jobs.Count);
				}
			});
			Assert.Equal(new[] { 2, 2, 0 }, counts);
		}

		[Fact]
		public void FinishedJobsAreShownAndSentByEmail()
		{
			string outbox = Path.Combine(mDir, "data", "ToolEmail", "Outbox");
			string shown = null;
			string[] exported = null;
			UiThread.Run(() =>
			{
				using (FormMain form = NewMain())
				using (UiThread.AnswerDialogs(f => Click(f, "OK")))
				{
					Option(form, "SelectNewFiles", true);
					Guid me = Me(form);
					using (MedullaEnigmaClr friend = Friend(form, "Bob"))
					{
						Call(form, "AddFiles", (object)new[] { Crypt(friend, me, "note.txt", "for Ann") });
					}
					Jobs(form);
					Call(form, "openFileRibbonGroupButton_Click", form, EventArgs.Empty);
					// Opening registers the decrypted result as the one temporary file, and its
					// content shows the decryption.
					shown = File.ReadAllText(Assert.Single(Get<List<string>>(form, "TmpFileNames")));
					Call(form, "sendEmailRibbonGroupButton_Click", form, EventArgs.Empty);
					// Sending by email removes the job from the engine.
					Assert.Empty(Enigma(form).Jobs);
					exported = Get<List<string>>(form, "TmpFileNames").ToArray();
				}
			});
			Assert.Equal("for Ann", shown);
			string mail = WaitForMail(outbox);
			Assert.Contains("To: ann@example.org\r\n", mail);
			Assert.Matches("filename=\"note(_[0-9])?\\.txt\"", mail);
			// DeleteTmpFiles is not called here, so the test deletes the exported files itself.
			foreach (string file in exported) File.Delete(file);
		}

		[Fact]
		public void RibbonOpensAddressBookMyAccountExportAndImport()
		{
			var seen = new List<string>();
			Guid me = Guid.Empty;
			UiThread.Run(() =>
			{
				using (FormMain form = NewMain())
				using (UiThread.AnswerDialogs(f =>
				{
					FormTabProperties sheet = f as FormTabProperties;
					PropPageAddressBook book = sheet == null ? null : sheet.Pages[0] as PropPageAddressBook;
					// Each dialog becomes one string: an address-book page gives its filter and
					// preselected ID, any other property sheet gives its first page's type, and
					// other forms give their title.
					seen.Add(book != null ? book.Filter + " " + book.InitSelectedID : sheet != null ? sheet.Pages[0].GetType().Name : f.Text);
					f.Close();
					return true;
				}))
				{
					me = Me(form);
					Call(form, "addressBookRibbonGroupButton_Click", form, EventArgs.Empty);
					Call(form, "chgMyAccountRibbonGroupButton_Click", form, EventArgs.Empty);
					Call(form, "exportMyAccountRibbonGroupButton_Click", form, EventArgs.Empty);
					Call(form, "importAddressBookRibbonGroupButton_Click", form, EventArgs.Empty);
				}
			});
			// the last one is the file chooser for the friend's contact file
			Assert.Equal(new[] { "AllItems " + Guid.Empty, "PrimaryItems " + me, "PropPageExportAddressEntries", "Open" }, seen);
		}

		[Fact]
		public void OptionsArePersistedAcrossRuns()
		{
			bool selectNew = false, removeSaved = true;
			UiThread.Run(() =>
			{
				using (FormMain form = NewMain())
				{
					Option(form, "SelectNewFiles", true);
					Option(form, "RemoveSavedFiles", false);
					// Only the closing handler is called; the second window reads what it wrote
					// during its own Load.
					Call(form, "FormMain_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
				}
				using (FormMain form = NewMain())
				{
					selectNew = Option(form, "SelectNewFiles");
					removeSaved = Option(form, "RemoveSavedFiles");
				}
			});
			Assert.True(selectNew);
			Assert.False(removeSaved);
		}

		/// <summary>
		/// Mirrors the Win32 COPYDATASTRUCT layout that a WM_COPYDATA message points to.
		/// </summary>
		struct COPYDATASTRUCT
		{
			public IntPtr dwData;
			public int cbData;
			public IntPtr lpData;
		}

		[Fact]
		public void CommandLineAndCopyDataActionsWriteResultsBesideTheFiles()
		{
			string plain = Plain("letter.txt", "dear Bob"), crypt = null;
			int left = -1;
			UiThread.Run(() =>
			{
				using (FormMain form = NewMain())
				{
					Guid me = Me(form);
					using (MedullaEnigmaClr friend = Friend(form, "Bob"))
					using (UiThread.AnswerDialogs(f => ChooseRecipient(f, friend.GetActiveAcountID())))
					{
						crypt = Crypt(friend, me, "reply.txt", "dear Ann");
						// Passes a file and an action as a command line would; the encrypted
						// result must appear beside the plain file.
						Call(form, "ProcessArgs", new[] { plain, "-encrypt2here" }, 0);
						// For the copy-data path, the file and the action are joined by \x8
						// characters and sent as ANSI text; cbData counts the terminating zero.
						string args = crypt + "\x8-decrypt2here\x8";
						var data = new COPYDATASTRUCT { dwData = new IntPtr(2), cbData = args.Length + 1, lpData = Marshal.StringToHGlobalAnsi(args) };
						IntPtr lParam = Marshal.AllocCoTaskMem(Marshal.SizeOf(data));
						Marshal.StructureToPtr(data, lParam, false);
						// 0x4A is WM_COPYDATA, and lParam points to the marshalled structure. Both
						// unmanaged blocks are freed after WndProc returns.
						Call(form, "WndProc", Message.Create(form.Handle, 0x4A, IntPtr.Zero, lParam));
						Marshal.FreeCoTaskMem(lParam);
						Marshal.FreeHGlobal(data.lpData);
						// Waiting and an idle pass finish both jobs; afterwards no rows are left
						// and the decrypted reply sits beside its crypt file.
						Jobs(form);
						Idle(form);
						left = Enigma(form).Jobs.Count;
						Assert.True(File.Exists(Path.ChangeExtension(plain, MedullaEnigmaParam.CryptFileSuffix)));
					}
				}
			});
			Assert.Equal(0, left);
			Assert.Equal("dear Ann", File.ReadAllText(Path.ChangeExtension(crypt, ".txt")));
		}

		[Fact]
		public void UnlockIsRefusedAndTheContactLimitStaysTenWithoutLicence()
		{
			bool marked = false, groupVisible = false, unlockShown = false;
			UiThread.Run(() =>
			{
				using (FormMain form = NewMain())
				using (UiThread.AnswerDialogs(f => { unlockShown = f is FormUnlock; return Click(f, "Close"); }))
				{
					Call(form, "unlockRibbonGroupButton_Click", form, EventArgs.Empty);
					marked = Get<ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton>(form, "unlockRibbonGroupButton").Marked;
					groupVisible = Get<ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup>(form, "lizRibbonGroup").Visible;
				}
			});
			Assert.Equal(new[] { true, true, true }, new[] { unlockShown, marked, groupVisible });
			Assert.Equal(10, MedullaEnigmaParam.MaxAddressBookEntryCount);
		}

		[Fact]
		public void ClosingSavesSettingsAndAddressBookDeletesTempFilesAndLogsAppExit()
		{
			string temp = Plain("export.tmp", "x");
			UiThread.Run(() =>
			{
				using (FormMain form = NewMain())
				{
					Option(form, "SelectNewFiles", true);
					// A file in mDir is registered as temporary, and the closing handlers must
					// delete it.
					Call(form, "RegisterTmpFile", temp);
					Call(form, "FormMain_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
					Call(form, "FormMain_FormClosed", form, new FormClosedEventArgs(CloseReason.UserClosing));
				}
			});
			string data = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			// Settings are stored as lines of the form {guid}=value; the "B" format gives the
			// braced GUID, so SelectNewFiles on reads as its key followed by =1.
			Assert.Contains(MedullaEnigmaParam.Env_SelectNewFiles.ToString("B") + "=1",
				File.ReadAllLines(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "melveLia", "Envarc.txt")));
			Assert.True(File.Exists(Path.Combine(data, "melveLia", "Ango", "AddressBook.bin")));
			Assert.False(File.Exists(temp));
			// The last protocol line records the application exit written by the closed handler.
			Assert.Contains(" AppExit ", File.ReadAllLines(Path.Combine(data, @"melveLia\Ango", "AngoX1-Protocol.txt")).Last());
		}
		#endregion

		#region Rules
		/// <summary>
		/// Counts Perform calls, so the test can tell how often each finish command ran.
		/// </summary>
		class CountingCommand : JobCommandClr
		{
			public int Count;
			public override void Perform(JobClr job) { Count++; }
		}

		[Fact]
		public void FinishCommandsRunOnceAndAnErrorJobShowsItsTextOnce()
		{
			var done = new CountingCommand();
			var failed = new CountingCommand();
			var waiting = new CountingCommand();
			var messages = new List<string>();
			JobClr running = null;
			UiThread.Run(() =>
			{
				using (FormMain form = NewMain())
				using (UiThread.AnswerDialogs(f =>
				{
					// Only dialogs with an OK button are answered and have their message text
					// recorded.
					if (!Click(f, "OK")) return false;
					messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
					return true;
				}))
				{
					MedullaEnigmaClr engine = Enigma(form);
					JobClr job = engine.CreateStatusJob(JobCode.Decrypt, JobStatus.Succeeded, "done.AngoX");
					job.FinishCommand = done;
					engine.AddJobW(job);
					job = engine.CreateStatusJob(JobCode.Decrypt, JobStatus.Failed, "failed.AngoX");
					job.Error = JobError.FileDamaged;
					job.FinishCommand = failed;
					engine.AddJobW(job);
					running = engine.CreateStatusJob(JobCode.Decrypt, JobStatus.Running, "running.AngoX");
					running.FinishCommand = waiting;
					engine.AddJobW(running);
					// Across two passes, the succeeded job's command runs once and the failed
					// job's command never runs. The failed job's error text is shown once, and the
					// running job keeps its command unused.
					Call(form, "PerformFinishJobs");
					Call(form, "PerformFinishJobs");
				}
			});
			Assert.Equal(1, done.Count);
			Assert.Equal(0, failed.Count);
			Assert.Equal("Error occurs\n\nfailed.AngoX\n" + Util.ErrorText(JobError.FileDamaged), Assert.Single(messages));
			Assert.Same(waiting, running.FinishCommand);
			Assert.Equal(0, waiting.Count);
		}

		[Fact]
		public void MakeUniqueFileNameCountsThenFallsBackToGuids()
		{
			string file = Plain("report.pdf", "");
			// A free name comes back unchanged, and a taken one gets _0. Once report_0 through
			// report_9 all exist, the name gets a dash and a GUID instead.
			Assert.Equal(Path.Combine(mDir, "new.pdf"), Call(null, "MakeUniqueFileName", Path.Combine(mDir, "new.pdf")));
			Assert.Equal(Path.Combine(mDir, "report_0.pdf"), Call(null, "MakeUniqueFileName", file));
			for (int i = 0; i < 10; i++) Plain("report_" + i + ".pdf", "");
			string unique = (string)Call(null, "MakeUniqueFileName", file);
			Assert.Matches("report-[0-9a-f-]{36}\\.pdf$", unique);
		}

		[Fact]
		public void RealJobSaveFileNameGivesTheResultsExtension()
		{
			// Encryption replaces the extension with the crypt suffix. Decryption takes the
			// original's extension (out with letter.docx gives out.docx) and keeps the given one
			// when the original has none.
			JobClr encrypt = new JobClr(JobCode.Encode, JobStatus.Succeeded, "a.txt");
			Assert.Equal("out" + MedullaEnigmaParam.CryptFileSuffix, Call(null, "RealJobSaveFileName", "out.txt", encrypt));
			Assert.Equal("out.docx", Call(null, "RealJobSaveFileName", "out", new JobClr(JobCode.Decrypt, JobStatus.Succeeded, "letter.docx")));
			Assert.Equal("out.txt", Call(null, "RealJobSaveFileName", "out.txt", new JobClr(JobCode.Decrypt, JobStatus.Succeeded, "README")));
		}

		[Fact]
		public void GetDataObjectTypeFromNameGoesByExtensionIgnoringCase()
		{
			UiThread.Run(() =>
			{
				using (FormMain form = new FormMain())
				{
					// Suffixes match regardless of case. Any other name, with or without an
					// extension, is a plain file, and an empty name gives None.
					Assert.Equal(DataObjectType.AddressFile, Call(form, "GetDataObjectTypeFromName", "bob" + MedullaEnigmaParam.AddressFileSuffix.ToUpper()));
					Assert.Equal(DataObjectType.CryptFile, Call(form, "GetDataObjectTypeFromName", "a.b" + MedullaEnigmaParam.CryptFileSuffix.ToLower()));
					Assert.Equal(DataObjectType.OrignFile, Call(form, "GetDataObjectTypeFromName", "Notes.TXT"));
					Assert.Equal(DataObjectType.OrignFile, Call(form, "GetDataObjectTypeFromName", "Makefile"));
					Assert.Equal(DataObjectType.None, Call(form, "GetDataObjectTypeFromName", ""));
				}
			});
		}
		#endregion
	}
}
