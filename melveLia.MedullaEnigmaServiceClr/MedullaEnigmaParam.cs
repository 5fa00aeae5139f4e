/*
 * Holds process-wide settings as public static fields on a class that cannot be instantiated.
 * These cover the encrypted-file, contact and backup suffixes with their display labels, two web
 * links, a contact limit, and fixed Guids used as keys for contact fields, the contact store and
 * two environment options.
 */
using System;
using melveLia.MedullaClr;

namespace melveLia.MedullaEnigmaServiceClr
{
	public class MedullaEnigmaParam
	{
		/// <summary>
		/// The private constructor leaves the class name as the only way to reach these members.
		/// </summary>
		private MedullaEnigmaParam()
		{
		}

		/// <summary>
		/// These are mutable statics rather than const, so a reassignment anywhere in the process
		/// is seen by every later reader.
		/// </summary>
		public static int MaxAddressBookEntryCount = 1;
		public static string CryptFileSuffix = ".AngoX";
		public static string AddressFileSuffix = ".AngoContact";
		public static string BackupFileSuffix = ".AngoBackup";
		public static string CryptFileSuffixText = "Crypto File";
		public static string AddressFileSuffixText = "Contact";
		public static string BackupFileSuffixText = "Backup";
		public static string UpgradeURL = "https://shop.vendor.example/Shop-Landingpage-51777.html";
		public static string DownloadURL = "http://www.vendor.example/AngoX.html";
		public static Guid EnigmaKey_FirstName = new Guid(0xC7F2B971U, 0x4F1B, 0x4275, 0xB1, 0xEA, 0x18, 0x76, 0x6C, 0xBA, 0x2A, 0xFE);
		public static Guid EnigmaKey_LastName = new Guid(0x668D6381, 0x8157, 0x407A, 0x9A, 0x24, 0xD4, 0x69, 0x47, 0xFA, 0x7F, 0xF3);
		public static Guid EnigmaKey_Email = new Guid(0x6AA6579C, 0x3DC8, 0x4F84, 0xA5, 0xB4, 0x4B, 0x45, 0x8D, 0x40, 0x25, 0x38);
		public static Guid EnigmaCryptID_AddressBook = new Guid(0x0EDBB9FB, 0xBD7E, 0x4805, 0x96, 0x4C, 0xB2, 0x5D, 0x13, 0x1E, 0xF0, 0x32);
		public static Guid Env_SelectNewFiles = new Guid(0xB2D64FF6, 0x3AA8, 0x4580, 0x87, 0x29, 0x40, 0x35, 0xA2, 0x58, 0x03, 0x3A);
		public static Guid Env_RemoveSavedFiles = new Guid(0x7403B7CA, 0xFBFD, 0x45A2, 0x8E, 0xE3, 0xE4, 0x0D, 0x8F, 0x0D, 0x9D, 0xA9);
	}
}
