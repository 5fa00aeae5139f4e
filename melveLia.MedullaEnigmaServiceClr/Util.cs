/*
 * Maps a job error code to its localized status text, returning an empty string for any code
 * without a message.
 */
using System;

namespace melveLia.MedullaEnigmaServiceClr
{
	public static class Util
	{
		public static String ErrorText(JobError err)
		{
			switch (err)
			{
			case JobError.FileDamaged:
				return Localize.Status_DamagedFile_37A4B4A81E4C431B9E466D68BA530B62;
			case JobError.SenderOrRecipientNotFound:
				return Localize.Status_EncryptedUnknownContact_41CBAB9D9F2A473E8920FBEE25AA7E2D;
			default:
				return "";
			} 
		}
	}
}
