/*
 * Drives the engine without any UI, with one engine per user. Contacts pass between users by
 * saving a contact file and loading it into the other engine. Encryption and decryption run as
 * background jobs that WaitFor polls until they leave Queued and Running. The idle test calls the
 * engine's own Raise methods by hand, in place of the idle pass that would otherwise raise them.
 * The tests cover keys, contact files and backups, saving the address book, merging, and the mail
 * outbox.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using melveLia.MedullaEnigmaServiceClr;
using Xunit;

namespace AngoExchange.Tests
{
	/// <summary>
	/// Drives the engine directly, as FormMain and the address-book pages do. Each user has an
	/// engine of his own.
	/// </summary>
	public class EngineTests : UserFolderTests
	{
		/// <summary>from exports its own contact file and to imports it as a new contact.</summary>
		void GiveContact(MedullaEnigmaClr from, MedullaEnigmaClr to)
		{
			string file = Path.Combine(mDir, Guid.NewGuid().ToString("N") + ".AngoContact");
			// Mode 2 writes only the own account, without private keys, under the password
			// "secret".
			from.SaveAddressEntries(file, "secret", 2, from.GetActiveAcountID(), new Guid[0]);
			AddressBookEntryClr sender;
			AddressBookEntryClr[] entries;
			// Mode 0 reads the contact file, and every entry in it becomes a contact of the
			// receiving engine.
			to.LoadAddressEntries(file, "secret", 0, out sender, out entries);
			foreach (AddressBookEntryClr entry in entries)
			{
				to.AddAddressBookEntry(entry);
			}
		}

		static JobClr WaitFor(JobClr job)
		{
			// Polls at most 600 times, 50 ms apart, about 30 seconds. The job is returned even if
			// it is still running, so the caller asserts its status.
			for (int i = 0; i < 600 && (job.Status == JobStatus.Queued || job.Status == JobStatus.Running); i++)
			{
				Thread.Sleep(50);
			}
			return job;
		}

		string Encrypt(MedullaEnigmaClr engine, Guid recipient, string name, byte[] data, DateTime date)
		{
			string plain = Path.Combine(mDir, name);
			File.WriteAllBytes(plain, data);
			// The write time is set on the plain file so that decryption can be checked to restore
			// it as OrignFileDate.
			File.SetLastWriteTimeUtc(plain, date);
			FileEntryClr file = new FileEntryClr(DataObjectType.OrignFile, plain);
			file.Recipient = recipient;
			JobClr job = engine.CreateFileL2EncryptJob(file);
			// The sender of the job is the engine's active account, not a value taken from the
			// file entry.
			Assert.Equal(engine.GetActiveAcountID(), job.Sender);
			Assert.Equal(JobStatus.Succeeded, WaitFor(job).Status);
			string crypt = Path.Combine(mDir, Guid.NewGuid().ToString("N") + MedullaEnigmaParam.CryptFileSuffix);
			// The encrypted result is saved under a random name with the crypt suffix.
			engine.SaveJobData(job, crypt);
			return crypt;
		}

		[Fact]
		public void FileEncryptedForContactIsDecryptedByThatContactAndBySender()
		{
			using (MedullaEnigmaClr ann = NewUser("Ann"))
			using (MedullaEnigmaClr bob = NewUser("Bob"))
			{
				GiveContact(ann, bob);
				GiveContact(bob, ann);
				// 300 repetitions of a 13-character text give 3900 bytes, enough to span more than
				// a trivial block.
				byte[] data = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat("plan for Bob ", 300)));
				DateTime date = new DateTime(2020, 5, 17, 8, 30, 0, DateTimeKind.Utc);
				string crypt = Encrypt(ann, bob.GetActiveAcountID(), "plan.txt", data, date);

				// The recipient and the sender must both be able to decrypt the same file.
				foreach (MedullaEnigmaClr reader in new[] { bob, ann })
				{
					FileEntryClr file = new FileEntryClr(DataObjectType.CryptFile, crypt);
					Guid sender = Guid.Empty, recipient = Guid.Empty;
					// Both parties are found from the key fingerprints in the file, because each
					// engine knows the other.
					Assert.True(reader.DetectAccountByFingerprint(file, ref sender, ref recipient));
					Assert.Equal(ann.GetActiveAcountID(), sender);
					Assert.Equal(bob.GetActiveAcountID(), recipient);

					JobClr job = reader.CreateFileL2DecryptJob(file);
					// Name and date come from the file header and are already set before the job
					// has finished.
					Assert.Equal("plan.txt", job.OrignFileName);
					Assert.Equal(date, job.OrignFileDate);
					Assert.Equal(JobStatus.Succeeded, WaitFor(job).Status);
					string result = Path.Combine(mDir, "result.txt");
					reader.SaveJobData(job, result);
					Assert.Equal(data, File.ReadAllBytes(result));
				}
			}
		}

		[Fact]
		public void UnknownPartiesAreNotDetectedAndChangedFilesFail()
		{
			using (MedullaEnigmaClr ann = NewUser("Ann"))
			using (MedullaEnigmaClr bob = NewUser("Bob"))
			using (MedullaEnigmaClr eve = NewUser("Eve"))
			{
				GiveContact(ann, bob);
				GiveContact(bob, ann);
				string crypt = Encrypt(ann, bob.GetActiveAcountID(), "note.txt", new byte[5000], DateTime.UtcNow);
				Guid sender = Guid.Empty, recipient = Guid.Empty;
				// eve knows neither account, so detection returns false.
				Assert.False(eve.DetectAccountByFingerprint(new FileEntryClr(DataObjectType.CryptFile, crypt), ref sender, ref recipient));

				// A byte of the content changed: the header still reads, the job fails as damaged.
				byte[] bytes = File.ReadAllBytes(crypt);
				// 1000 bytes before the end of a file holding 5000 bytes of content lies inside
				// the encrypted content, away from the header.
				bytes[bytes.Length - 1000] ^= 1;
				File.WriteAllBytes(crypt, bytes);
				JobClr job = bob.CreateFileL2DecryptJob(new FileEntryClr(DataObjectType.CryptFile, crypt));
				Assert.Equal(JobStatus.Failed, WaitFor(job).Status);
				Assert.Equal(JobError.FileDamaged, job.Error);
				// A failed decryption leaves no output stream.
				Assert.Null(job.TargetDataStream);

				// A file that is no encrypted file at all gives no job.
				File.WriteAllText(crypt, "no crypto file");
				// Without a readable header, CreateFileL2DecryptJob returns null rather than a
				// failed job.
				Assert.Null(bob.CreateFileL2DecryptJob(new FileEntryClr(DataObjectType.CryptFile, crypt)));
			}
		}

		[Fact]
		public void ContactFilesNeedTheirPasswordAndOnlyBackupsCarryPrivateKeys()
		{
			using (MedullaEnigmaClr ann = NewUser("Ann"))
			{
				Guid id = ann.GetActiveAcountID();
				AddressBookEntryClr sender;
				AddressBookEntryClr[] entries;

				string contact = Path.Combine(mDir, "Ann.AngoContact");
				ann.SaveAddressEntries(contact, "pass-1", 2, id, new Guid[0]);
				// A wrong password throws FormatException and does not return empty entries.
				Assert.Throws<FormatException>(() => ann.LoadAddressEntries(contact, "pass-2", 0, out sender, out entries));
				ann.LoadAddressEntries(contact, "pass-1", 0, out sender, out entries);
				Assert.Equal(id, sender.ID);
				Assert.Equal("Ann", Assert.Single(entries).LastName);
				// A contact file carries the public side only: not rooted, no secondary key, and
				// the same hash as the owner's entry.
				Assert.False(entries[0].Rooted);
				Assert.Null(entries[0].MysterySecondary);
				Assert.Equal(ann.GetAddressBookEntry(id).Hash, entries[0].Hash);

				string backup = Path.Combine(mDir, "all.AngoBackup");
				// Mode 1 with every ID is a backup. It is loaded back with mode 1, and its entry
				// keeps the private key.
				ann.SaveAddressEntries(backup, "pass-3", 1, id, ann.GetAddressBookEntryIDs());
				ann.LoadAddressEntries(backup, "pass-3", 1, out sender, out entries);
				Assert.True(Assert.Single(entries).Rooted);
				Assert.True(ann.CheckRV(entries[0]));
			}
		}

		[Fact]
		public void AddressBookIsSavedWhenChangedAndLoadedAgain()
		{
			// The file the engine saves the address book to, under the test folder.
			string store = Path.Combine(mDir, "data", "melveLia", "Ango", "AddressBook.bin");
			Guid annId, bobId;
			using (MedullaEnigmaClr ann = new MedullaEnigmaClr())
			using (MedullaEnigmaClr bob = NewUser("Bob"))
			{
				ann.Start();
				ann.ValidateRootKeys();
				ann.LoadAddressBook();
				Assert.Equal(0, ann.GetAddressBookEntryCount());
				// An empty book that has never changed is not written by AutoSaveAddressBook.
				ann.AutoSaveAddressBook();
				Assert.False(File.Exists(store));

				// Creating an account and adding a contact change the book, so the next autosave
				// writes the file.
				annId = ann.NewAddressBookEntry().ID;
				ann.SetActiveAccount(annId);
				GiveContact(bob, ann);
				bobId = bob.GetActiveAcountID();
				ann.AutoSaveAddressBook();
				Assert.True(File.Exists(store));
			}

			using (MedullaEnigmaClr again = new MedullaEnigmaClr())
			{
				again.Start();
				again.LoadAddressBook();
				// The reloaded book holds both entries, and exactly one of them is a primary
				// account, which is again the active one.
				Assert.Equal(2, again.GetAddressBookEntryCount());
				Assert.Equal(1, again.GetPrimaryAddressBookEntryCount());
				Assert.Equal(annId, again.GetActiveAcountID());
				Assert.True(again.ExistAccount(annId));
				Assert.Equal("Bob", again.GetAddressBookEntry(bobId).LastName);
				// A new account starts with an empty first name.
				Assert.Equal("", again.GetAddressBookEntry(annId).FirstName);

				File.Delete(store);
				// With no change since loading, autosave does not write the file again, even
				// though it has been deleted.
				again.AutoSaveAddressBook();
				Assert.False(File.Exists(store));
			}
		}

		[Fact]
		public void MergeKeepsOwnPrivateKey()
		{
			using (MedullaEnigmaClr ann = NewUser("Ann"))
			using (MedullaEnigmaClr other = NewUser("Other"))
			{
				Guid id = ann.GetActiveAcountID();
				string hash = ann.GetAddressBookEntry(id).Hash;
				// A copy with the same ID, a new last name and another user's public key stands
				// for an imported contact entry of the own account.
				AddressBookEntryClr copy = new AddressBookEntryClr(id, "Renamed");
				copy.Mystery = other.GetAddressBookEntry(other.GetActiveAcountID()).Mystery;
				uint counter = ann.AddressBookModifiedCounter;

				ann.MergeAddressBookEntry(copy);

				AddressBookEntryClr entry = ann.GetAddressBookEntry(id);
				Assert.Equal("Renamed", entry.LastName);
				// After the merge, the entry is still rooted, keeps its hash and still counts as
				// an account.
				Assert.True(entry.Rooted);
				Assert.Equal(hash, entry.Hash);
				Assert.True(ann.ExistAccount(id));
				// The modified counter moves on, so that a later autosave sees the change.
				Assert.NotEqual(counter, ann.AddressBookModifiedCounter);
			}
		}

		/// <summary>
		/// Book, job list and active account changes reach the events on the next idle pass (the
		/// same Raise calls the engine makes on Idle), once Start has attached the engine.
		/// </summary>
		[Fact]
		public void StartedEngineReportsChangesOnNextIdlePass()
		{
			using (MedullaEnigmaClr engine = new MedullaEnigmaClr())
			{
				int book = 0, jobs = 0, account = 0;
				engine.AddressBookChanged += (s, e) => book++;
				engine.WorkerCollectionChanged += (s, e) => jobs++;
				engine.ActiveAccountChanged += (s, e) => account++;
				// Stands in for one idle pass: the same three Raise calls the engine makes on
				// Idle.
				Action idle = () =>
				{
					engine.RaiseAddressBookChangedEvent(false);
					engine.RaiseWorkerCollectionChangedEvent(false);
					engine.RaiseActiveAccountChangedEvent(false);
				};
				engine.Start();
				AddressBookEntryClr me = engine.NewAddressBookEntry();
				engine.SetActiveAccount(me.ID);
				// Two idle passes give one book event and one account event: a change is reported
				// once, and a pass with no change reports nothing.
				idle();
				idle();
				Assert.Equal(new[] { 1, 0, 1 }, new[] { book, jobs, account });

				JobClr job = engine.CreateStatusJob(JobCode.Decrypt, JobStatus.Failed, "x.AngoX");
				engine.AddJobW(job);
				// Adding and removing the job each give one job event on the next pass. Release
				// afterwards gives none, so the count stays at 2.
				idle();
				engine.RemJob(job);
				idle();
				job.Release();
				idle();
				Assert.Equal(2, jobs);
				Assert.Equal("x.AngoX", job.FileName);
				// With no jobs left, the worker progress returns to 0.
				Assert.Equal(0.0f, engine.WorkerProgress);

				engine.RemoveAddressBookEntry(me.ID);
				idle();
				// Removing the active account changes the book and the active account, and leaves
				// the job count as it was.
				Assert.Equal(new[] { 2, 2, 2 }, new[] { book, jobs, account });
				Assert.Equal(Guid.Empty, engine.GetActiveAcountID());
			}
		}

		[Fact]
		public void SendEmailLeavesMessageWithAttachmentInOutbox()
		{
			string outbox = Path.Combine(mDir, "data", "ToolEmail", "Outbox");
			string attachment = Path.Combine(mDir, "Ann.AngoContact");
			File.WriteAllBytes(attachment, new byte[] { 1, 2, 3, 250 });
			using (MedullaEnigmaClr engine = new MedullaEnigmaClr())
			{
				// The body holds quotes, so the test also checks that it arrives base64-encoded
				// and unchanged.
				engine.SendEmail("bob@example.org", "Invitation", "Hello \"Bob\"", new[] { attachment });
			}
			// The engine is disposed before the mail is read, so the helper it started has to
			// finish by itself.
			string mail = WaitForMail(outbox);
			Assert.Contains("To: bob@example.org\r\n", mail);
			Assert.Contains("Subject: Invitation\r\n", mail);
			Assert.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes("Hello \"Bob\"")), mail);
			Assert.Contains("filename=\"Ann.AngoContact\"", mail);
			// The attachment bytes include 250, above the ASCII range, so they only survive as
			// base64.
			Assert.Contains(Convert.ToBase64String(new byte[] { 1, 2, 3, 250 }), mail);
		}
	}
}
