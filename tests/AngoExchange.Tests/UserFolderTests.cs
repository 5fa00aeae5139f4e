using System;
using System.IO;
using melveLia.MedullaEnigmaServiceClr;

namespace AngoExchange.Tests
{
	/// <summary>
	/// Base of the tests that touch per-user files: they go to a temp folder (XDG_DATA_HOME and
	/// XDG_CONFIG_HOME under Mono) that is deleted afterwards.
	/// </summary>
	public abstract class UserFolderTests : IDisposable
	{
		protected readonly string mDir = Path.Combine(Path.GetTempPath(), "AngoTests-" + Guid.NewGuid().ToString("N"));
		readonly string mOldData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
		readonly string mOldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

		protected UserFolderTests()
		{
			Directory.CreateDirectory(mDir);
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(mDir, "data"));
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(mDir, "config"));
		}

		public virtual void Dispose()
		{
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", mOldData);
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", mOldConfig);
			try { Directory.Delete(mDir, true); } catch (IOException) { }
		}

		/// <summary>An engine with one own account, made active.</summary>
		protected static MedullaEnigmaClr NewUser(string lastName)
		{
			MedullaEnigmaClr engine = new MedullaEnigmaClr();
			engine.Start();
			AddAccount(engine, lastName);
			return engine;
		}

		/// <summary>A new own account in engine, with a name and e-mail address, made active.</summary>
		protected static AddressBookEntryClr AddAccount(MedullaEnigmaClr engine, string lastName)
		{
			AddressBookEntryClr me = engine.NewAddressBookEntry();
			me.LastName = lastName;
			me.Email = lastName.ToLower() + "@example.org";
			engine.StoreAddressBookEntry(me);
			engine.SetActiveAccount(me.ID);
			return me;
		}

		/// <summary>The one message that the mail helper writes into outbox, waited for up to 30 seconds.</summary>
		protected static string WaitForMail(string outbox)
		{
			string[] mails = new string[0];
			for (int i = 0; i < 300 && mails.Length == 0; i++)
			{
				System.Threading.Thread.Sleep(100);
				mails = Directory.Exists(outbox) ? Directory.GetFiles(outbox, "*.eml") : mails;
			}
			System.Threading.Thread.Sleep(200);
			return File.ReadAllText(Xunit.Assert.Single(mails));
		}
	}
}
