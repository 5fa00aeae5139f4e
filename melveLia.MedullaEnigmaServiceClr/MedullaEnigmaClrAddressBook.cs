/*
 * The engine's address book: own accounts (Rooted, with a private key) and contacts (public key
 * only), the active account and the default client, and the counter that moves on every change.
 * The book is kept per user in LocalApplicationData/melveLia/Ango/AddressBook.bin, protected
 * with the user's data protection key. Contact files and backups are sealed with a key derived
 * from a password: AES-256-CBC for the content and HMAC-SHA256 over everything, so that a wrong
 * password or a changed byte is found before anything is read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

using melveLia.MedullaClr;

namespace melveLia.MedullaEnigmaServiceClr
{
    public partial class MedullaEnigmaClr
    {
        const int AddressBookVersion = 1;
        const int PasswordIterations = 100000;
        static readonly byte[] ContactFileMagic = Encoding.ASCII.GetBytes("ANGOC1");
        static readonly byte[] BackupFileMagic = Encoding.ASCII.GetBytes("ANGOB1");

        private List<AddressBookEntryClr> mEntries = new List<AddressBookEntryClr>();
        private Guid mActiveAccountID;
        private Guid mDefaultClientID;
        private UInt32 mAddressBookMC;

        public UInt32 AddressBookModifiedCounter { get { return mAddressBookMC; } }

        //- ADDRESSBOOK --------------------------------------------------------------
        //----------------------------------------------------------------------------

        public AddressBookEntryClr[] GetAddressBookEntries()
        {
            return mEntries.ToArray();
        }

        public AddressBookEntryClr GetAddressBookEntry(Guid id)
        {
            return mEntries.Find(e => e.ID == id);
        }

        public bool ContainsAddressBookEntry(Guid id)
        {
            return GetAddressBookEntry(id) != null;
        }

        /// <summary>
        /// An own account that can send: in the book and holding its private key.
        /// </summary>
        public bool ExistAccount(Guid id)
        {
            AddressBookEntryClr entry = (id == Guid.Empty) ? null : GetAddressBookEntry(id);
            return entry != null && entry.Rooted;
        }

        public int GetAddressBookEntryCount()
        {
            return mEntries.Count;
        }

        public int GetPrimaryAddressBookEntryCount()
        {
            return mEntries.FindAll(e => e.Rooted).Count;
        }

        public Guid GetActiveAcountID()
        {
            return mActiveAccountID;
        }

        public void SetActiveAccount(Guid id)
        {
            mActiveAccountID = id;
            mActiveAccountModified = true;
            mAddressBookMC++;
        }

        /// <summary>
        /// The recipient of the last encryption while it is still in the book, else the active
        /// account itself.
        /// </summary>
        public Guid GetDefaultClientID()
        {
            return ContainsAddressBookEntry(mDefaultClientID) ? mDefaultClientID : mActiveAccountID;
        }

        /// <summary>
        /// Adds a new own account with empty texts and a fresh key pair; generating the key takes
        /// a moment.
        /// </summary>
        public AddressBookEntryClr NewAddressBookEntry()
        {
            AddressBookEntryClr entry = PrvNewEntry(Guid.NewGuid());
            entry.CreatedDate = DateTime.UtcNow;
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(2048))
            {
                rsa.PersistKeyInCsp = false;
                entry.Mystery = new ComObject(rsa.ExportCspBlob(false));
                entry.MysterySecondary = new ComObject(rsa.ExportCspBlob(true));
            }
            mEntries.Add(entry);
            mAddressBookMC++;
            return entry;
        }

        /// <summary>
        /// The editors change the live entry, so storing it mostly marks the book as changed; an
        /// other object with the same ID takes the place of the old one.
        /// </summary>
        public void StoreAddressBookEntry(AddressBookEntryClr e)
        {
            int index = mEntries.FindIndex(x => x.ID == e.ID);
            if (index >= 0)
            {
                mEntries[index] = e;
            }
            else
            {
                mEntries.Add(e);
            }
            mAddressBookMC++;
        }

        public void RemoveAddressBookEntry(Guid id)
        {
            mEntries.RemoveAll(e => e.ID == id);
            if (id == mActiveAccountID)
            {
                mActiveAccountID = Guid.Empty;
                mActiveAccountModified = true;
            }
            mAddressBookMC++;
        }

        public void AddAddressBookEntry(AddressBookEntryClr e)
        {
            mEntries.Add(e);
            mAddressBookMC++;
        }

        /// <summary>
        /// Takes the texts of the incoming entry. Its keys are taken only where we hold no private
        /// key for the ID: an own account keeps its key pair, whatever a contact file brings.
        /// </summary>
        public void MergeAddressBookEntry(AddressBookEntryClr e)
        {
            AddressBookEntryClr entry = GetAddressBookEntry(e.ID);
            if (entry == null)
            {
                AddAddressBookEntry(e);
                return;
            }
            entry.FirstName = e.FirstName;
            entry.LastName = e.LastName;
            entry.Email = e.Email;
            entry.Company = e.Company;
            if (!entry.Rooted)
            {
                entry.Mystery = e.Mystery;
                entry.MysterySecondary = e.MysterySecondary;
            }
            mAddressBookMC++;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        unsafe public bool CheckRV(ComObject o)
        {
            if (o == null)
            {
                return false;
            }
            try
            {
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.PersistKeyInCsp = false;
                    rsa.ImportCspBlob(o.ToArray());
                }
                return true;
            }
            catch (Exception ex)
            {
                Medulla.DebugException(ex);
                return false;
            }
        }

        private AddressBookEntryClr PrvNewEntry(Guid id)
        {
            AddressBookEntryClr entry = new AddressBookEntryClr(id, "");
            entry.FirstName = "";
            entry.Email = "";
            entry.Company = "";
            return entry;
        }

        //- STORE --------------------------------------------------------------------
        //----------------------------------------------------------------------------

        private static String AddressBookFileName()
        {
            String dir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            return Path.Combine(Path.Combine(Path.Combine(dir, "melveLia"), "Ango"), "AddressBook.bin");
        }

        private static byte[] PrvProtect(byte[] data, bool protect)
        {
            byte[] entropy = MedullaEnigmaParam.EnigmaCryptID_AddressBook.ToByteArray();
            return protect ? ProtectedData.Protect(data, entropy, DataProtectionScope.CurrentUser)
                           : ProtectedData.Unprotect(data, entropy, DataProtectionScope.CurrentUser);
        }

        /// <summary>
        /// The store is usable only if the user's protection key can seal and open data again.
        /// </summary>
        public void ValidateRootKeys()
        {
            byte[] probe = Guid.NewGuid().ToByteArray();
            byte[] back = PrvProtect(PrvProtect(probe, true), false);
            if (Convert.ToBase64String(back) != Convert.ToBase64String(probe))
            {
                throw new CryptographicException("The key that protects the address book does not work.");
            }
        }

        /// <summary>
        /// Loads the user's book; on the first start there is none and the book stays empty.
        /// </summary>
        public void LoadAddressBook()
        {
            String fileName = AddressBookFileName();
            List<AddressBookEntryClr> entries = new List<AddressBookEntryClr>();
            Guid active = Guid.Empty;
            Guid client = Guid.Empty;

            if (File.Exists(fileName))
            {
                byte[] data = PrvProtect(File.ReadAllBytes(fileName), false);
                using (BinaryReader reader = new BinaryReader(new MemoryStream(data), Encoding.UTF8))
                {
                    if (reader.ReadInt32() != AddressBookVersion)
                    {
                        throw new InvalidDataException("Unknown address book version: " + fileName);
                    }
                    active = new Guid(reader.ReadBytes(16));
                    client = new Guid(reader.ReadBytes(16));
                    for (int n = reader.ReadInt32(); n > 0; n--)
                    {
                        entries.Add(AddressBookEntryClr.ReadFrom(reader));
                    }
                }
            }
            mEntries = entries;
            mActiveAccountID = active;
            mDefaultClientID = client;
            mActiveAccountModified = true;
            mAddressBookMC++;
            mSaveAddressBookMC = mAddressBookMC;
        }

        /// <summary>
        /// Writes the book when it changed since the last load or save, or when forced. The file
        /// is written beside the old one first and then takes its place.
        /// </summary>
        public void SaveAddressBook(bool force)
        {
            if (!force && !mDefaultClientModified && mAddressBookMC == mSaveAddressBookMC)
            {
                return;
            }
            MemoryStream data = new MemoryStream();
            using (BinaryWriter writer = new BinaryWriter(data, Encoding.UTF8))
            {
                writer.Write(AddressBookVersion);
                writer.Write(mActiveAccountID.ToByteArray());
                writer.Write(mDefaultClientID.ToByteArray());
                writer.Write(mEntries.Count);
                foreach (AddressBookEntryClr entry in mEntries)
                {
                    entry.WriteTo(writer, true);
                }
            }
            String fileName = AddressBookFileName();
            String tmpName = fileName + ".tmp";
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            File.WriteAllBytes(tmpName, PrvProtect(data.ToArray(), true));
            if (File.Exists(fileName))
            {
                File.Replace(tmpName, fileName, null);
            }
            else
            {
                File.Move(tmpName, fileName);
            }
            mSaveAddressBookMC = mAddressBookMC;
            mDefaultClientModified = false;
        }

        //- CONTACT FILES ------------------------------------------------------------
        //----------------------------------------------------------------------------

        /// <summary>
        /// options bit 0: a backup of the given entries with their private keys. Otherwise a
        /// contact file with public keys only: of the given entries, or with bit 1 (no IDs given)
        /// of the sender itself. The sender is always written first.
        /// </summary>
        public void SaveAddressEntries(String fileName, String password, int options, Guid senderId, Guid[] ids)
        {
            bool backup = (options & 1) != 0;
            AddressBookEntryClr sender = GetAddressBookEntry(senderId);
            if (sender == null)
            {
                throw new InvalidOperationException("There is no sending account.");
            }
            List<AddressBookEntryClr> entries = new List<AddressBookEntryClr>();
            if (!backup && (options & 2) != 0)
            {
                entries.Add(sender);
            }
            else
            {
                foreach (Guid id in ids)
                {
                    AddressBookEntryClr entry = GetAddressBookEntry(id);
                    if (entry != null)
                    {
                        entries.Add(entry);
                    }
                }
            }

            MemoryStream payload = new MemoryStream();
            using (BinaryWriter writer = new BinaryWriter(payload, Encoding.UTF8))
            {
                sender.WriteTo(writer, backup);
                writer.Write(entries.Count);
                foreach (AddressBookEntryClr entry in entries)
                {
                    entry.WriteTo(writer, backup);
                }
            }
            File.WriteAllBytes(fileName, PrvSeal(backup ? BackupFileMagic : ContactFileMagic, password, payload.ToArray()));
        }

        /// <summary>
        /// flags bit 0: a backup is expected. A wrong password (or a changed file) throws
        /// FormatException. The entries returned are new objects, not yet in the book.
        /// </summary>
        public void LoadAddressEntries(String fileName, String password, int flags, out AddressBookEntryClr sender, out AddressBookEntryClr[] entries)
        {
            byte[] magic = ((flags & 1) != 0) ? BackupFileMagic : ContactFileMagic;
            byte[] payload = PrvOpen(magic, password, File.ReadAllBytes(fileName));
            using (BinaryReader reader = new BinaryReader(new MemoryStream(payload), Encoding.UTF8))
            {
                sender = AddressBookEntryClr.ReadFrom(reader);
                entries = new AddressBookEntryClr[reader.ReadInt32()];
                for (int i = 0; i < entries.Length; i++)
                {
                    entries[i] = AddressBookEntryClr.ReadFrom(reader);
                }
            }
        }

        private static void PrvPasswordKeys(String password, byte[] salt, out byte[] aesKey, out byte[] macKey)
        {
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(password ?? "", salt, PasswordIterations, HashAlgorithmName.SHA256))
            {
                aesKey = kdf.GetBytes(32);
                macKey = kdf.GetBytes(32);
            }
        }

        /// <summary>
        /// magic | salt | IV | AES-256-CBC(data) | HMAC-SHA256 of all before.
        /// </summary>
        private static byte[] PrvSeal(byte[] magic, String password, byte[] data)
        {
            byte[] aesKey, macKey;
            byte[] salt = PrvRandom(16);
            PrvPasswordKeys(password, salt, out aesKey, out macKey);
            MemoryStream file = new MemoryStream();
            file.Write(magic, 0, magic.Length);
            file.Write(salt, 0, salt.Length);
            using (Aes aes = Aes.Create())
            {
                aes.Key = aesKey;
                file.Write(aes.IV, 0, aes.IV.Length);
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    byte[] cipher = encryptor.TransformFinalBlock(data, 0, data.Length);
                    file.Write(cipher, 0, cipher.Length);
                }
            }
            using (HMACSHA256 hmac = new HMACSHA256(macKey))
            {
                byte[] mac = hmac.ComputeHash(file.GetBuffer(), 0, (int)file.Length);
                file.Write(mac, 0, mac.Length);
            }
            return file.ToArray();
        }

        private static byte[] PrvOpen(byte[] magic, String password, byte[] file)
        {
            int head = magic.Length + 16 + 16;
            if (file.Length < head + 16 + 32 || !PrvEqual(file, 0, magic, magic.Length))
            {
                throw new InvalidDataException("The file is not a " + (magic == BackupFileMagic ? "backup" : "contact file") + ".");
            }
            byte[] aesKey, macKey;
            byte[] salt = new byte[16];
            byte[] iv = new byte[16];
            Array.Copy(file, magic.Length, salt, 0, 16);
            Array.Copy(file, magic.Length + 16, iv, 0, 16);
            PrvPasswordKeys(password, salt, out aesKey, out macKey);
            using (HMACSHA256 hmac = new HMACSHA256(macKey))
            {
                byte[] mac = hmac.ComputeHash(file, 0, file.Length - 32);
                if (!PrvEqual(file, file.Length - 32, mac, 32))
                {
                    throw new FormatException("Incorrect password or damaged file.");
                }
            }
            using (Aes aes = Aes.Create())
            using (ICryptoTransform decryptor = aes.CreateDecryptor(aesKey, iv))
            {
                return decryptor.TransformFinalBlock(file, head, file.Length - head - 32);
            }
        }

        private static byte[] PrvRandom(int length)
        {
            byte[] data = new byte[length];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(data);
            }
            return data;
        }

        /// <summary>
        /// Compares count bytes of b with a from offset, in time that does not depend on where
        /// they differ.
        /// </summary>
        private static bool PrvEqual(byte[] a, int offset, byte[] b, int count)
        {
            int diff = 0;
            for (int i = 0; i < count; i++)
            {
                diff |= a[offset + i] ^ b[i];
            }
            return diff == 0;
        }
    }
}
