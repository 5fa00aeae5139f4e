/*
 * The values the engine and its callers exchange: job codes, states and errors, the kinds of
 * imported items and data formats, the protocol events and the taskbar progress states. The
 * structs at the end only name what the engine's native pointer fields point to; they are never
 * dereferenced, and a non-null engine pointer just means that an engine is attached.
 */
using System;

namespace melveLia.MedullaEnigmaServiceClr
{
	public enum JobCode
	{
		Unknown = 0,
		Encode,
		Decrypt,
	}

	/// <summary>
	/// The list sorts by the numeric value, so the order follows the life of a job.
	/// </summary>
	public enum JobStatus
	{
		Queued = 0,
		Running,
		Succeeded,
		Failed,
	}

	public enum JobError
	{
		None = 0,
		FileDamaged,
		SenderOrRecipientNotFound,
	}

	public enum DataObjectType
	{
		None = 0,
		OrignFile,
		CryptFile,
		AddressFile,
	}

	public enum ImportDataFormat
	{
		Unknown = 0,
		FileDrop,
		FileGroupDescriptorW,
		String,
	}

	public enum ProtocolEvent
	{
		AppStart,
		AppExit,
		DropFile,
		DecryptFileW,
		DecryptUnkAccounts,
		DecryptFailed,
		EncryptFileW,
		RemoveAccount,
		ExportAccounts,
		DecryptAccountFileOkay,
		DecryptAccountFileFailed,
		AddAccount,
		MergeAccount,
	}

	/// <summary>
	/// The Windows taskbar progress states (ITaskbarList3.SetProgressState).
	/// </summary>
	public enum TbpFlags
	{
		TBPF_NOPROGRESS = 0,
		TBPF_NORMAL = 2,
	}

	internal struct IEnigmaEngine { }
	internal struct IEnigmaAddressBook { }
	internal struct IEnigmaWorker { }
	internal struct IEnigmaTools { }
	internal struct IWinTaskbarList { }
}

namespace melveLia.SystemClr
{
	internal struct IValueSet { }
}
