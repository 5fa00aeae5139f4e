/*
 * The engine's half of the contact entry: its creation date, its key fingerprint and whether it
 * is one of our own accounts, plus the binary form in which the address book, contact files and
 * backups carry it. Mystery holds the public key blob of the entry; MysterySecondary holds the
 * private key blob and is set only on own accounts.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using melveLia.MedullaClr;

namespace melveLia.MedullaEnigmaServiceClr
{
	public unsafe partial class AddressBookEntryClr
	{
		private DateTime mCreatedDate;

		/// <summary>
		/// UTC; DateTime.MinValue means that no date is known.
		/// </summary>
		public DateTime CreatedDate { get { return mCreatedDate; } internal set { mCreatedDate = value; } }

		/// <summary>
		/// An own ("primary") account: we hold its private key.
		/// </summary>
		public bool Rooted
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return mMysterySecondary != null; }
		}

		/// <summary>
		/// Fingerprint of the public key: the SHA-256 of Mystery in upper-case hex, in groups of four
		/// digits. Empty while the entry has no key.
		/// </summary>
		public string Hash
		{
			get
			{
				if (mMystery == null)
				{
					return "";
				}
				byte[] hash;
				using (SHA256 sha = SHA256.Create())
				{
					hash = sha.ComputeHash(mMystery.ToArray());
				}
				StringBuilder text = new StringBuilder();
				for (int i = 0; i < hash.Length; i++)
				{
					if (i > 0 && i % 2 == 0)
					{
						text.Append(' ');
					}
					text.Append(hash[i].ToString("X2"));
				}
				return text.ToString();
			}
		}

		/// <summary>
		/// The entry has no native value set here; the key objects may be shared with copies of
		/// the entry, so they are left alone.
		/// </summary>
		private void ReleaseEntry()
		{
			mSet = null;
		}

		/// <summary>
		/// Writes ID, the four texts, the creation date and the keys; the private key only when
		/// withPrivateKey is set.
		/// </summary>
		internal void WriteTo(BinaryWriter writer, bool withPrivateKey)
		{
			writer.Write(mID.ToByteArray());
			writer.Write(mFirstName ?? "");
			writer.Write(mLastName ?? "");
			writer.Write(mEmail ?? "");
			writer.Write(mCompany ?? "");
			writer.Write(mCreatedDate.Ticks);
			PrvWriteKey(writer, mMystery);
			PrvWriteKey(writer, withPrivateKey ? mMysterySecondary : null);
		}

		internal static AddressBookEntryClr ReadFrom(BinaryReader reader)
		{
			AddressBookEntryClr entry = new AddressBookEntryClr(new Guid(reader.ReadBytes(16)), "");
			entry.mFirstName = reader.ReadString();
			entry.mLastName = reader.ReadString();
			entry.mEmail = reader.ReadString();
			entry.mCompany = reader.ReadString();
			entry.mCreatedDate = new DateTime(reader.ReadInt64(), DateTimeKind.Utc);
			entry.mMystery = PrvReadKey(reader);
			entry.mMysterySecondary = PrvReadKey(reader);
			return entry;
		}

		static void PrvWriteKey(BinaryWriter writer, ComObject key)
		{
			byte[] data = (key == null) ? new byte[0] : key.ToArray();
			writer.Write(data.Length);
			writer.Write(data);
		}

		static ComObject PrvReadKey(BinaryReader reader)
		{
			int length = reader.ReadInt32();
			if (length < 0)
			{
				throw new InvalidDataException();
			}
			return (length == 0) ? null : new ComObject(reader.ReadBytes(length));
		}
	}
}
