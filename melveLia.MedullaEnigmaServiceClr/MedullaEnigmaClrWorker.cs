/*
 * The engine's start and end, its file entries and the worker that encrypts and decrypts them.
 * The jobs wait in a queue for one background thread; the UI sees their state only by polling
 * on idle (Status, Progress, WorkerProgress, WorkerCollectionModifiedCounter).
 *
 * An encrypted file (.AngoX) is: "ANGOX1" | sender ID | recipient ID | SHA-256 of the sender's
 * and of the recipient's public key | original name, UTC date and size | encryption date |
 * content key wrapped with RSA-OAEP for the recipient | the same for the sender | IV | content
 * length | AES-256-CBC content | HMAC-SHA256 of all before | the sender's RSA signature over all
 * before. The header can be read without any key; either party can open the content.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

using melveLia.MedullaClr;

namespace melveLia.MedullaEnigmaServiceClr
{
    public partial class MedullaEnigmaClr
    {
        /// <summary>
        /// PrvReadHeader compares the first six bytes of the data with these, and a mismatch makes
        /// it throw InvalidDataException.
        /// </summary>
        static readonly byte[] CryptFileMagic = Encoding.ASCII.GetBytes("ANGOX1");
        /// <summary>
        /// Both directions transform the content in pieces of this size (1 MiB) and call the step
        /// callback after each piece, so progress and cancel are checked once per MiB; a 2.5 MiB
        /// input gives two full pieces and a final 0.5 MiB piece.
        /// </summary>
        const int WorkChunk = 1 << 20;

        /// <summary>
        /// One queued job with what the worker needs, taken from the book when it was queued.
        /// </summary>
        private class Work
        {
            public JobClr Job;
            public FileEntryClr File;
            public AddressBookEntryClr Sender;
            public AddressBookEntryClr Recipient;
            /// <summary>
            /// Bytes counted for progress: the plain length for an encryption, the header's cipher
            /// length for a decryption; PrvQueue adds it to mBatchSize.
            /// </summary>
            public long Size;
        }

        /// <summary>
        /// What the header of an encrypted file tells.
        /// </summary>
        private class CryptHeader
        {
            public Guid Sender;
            public Guid Recipient;
            public String OrignFileName;
            public DateTime OrignFileDate;
            public UInt64 OrignFileSize;
            public DateTime CryptoFileDate;
            /// <summary>
            /// The 64-byte content key wrapped with RSA-OAEP; RecipientKey is read before
            /// SenderKey, the same order PrvEncrypt writes them.
            /// </summary>
            public byte[] RecipientKey;
            public byte[] SenderKey;
            public byte[] IV;
            /// <summary>
            /// Must not be negative; PrvDecrypt adds it to the position after the header to find
            /// where the MAC starts.
            /// </summary>
            public long CipherLength;
        }

        /// <summary>
        /// Guards the queue, mWorkStop, mBatchSize and mBatchDone, and is the monitor the worker
        /// waits on until PrvQueue or PrvDispose pulses it.
        /// </summary>
        private readonly object mWorkLock = new object();
        /// <summary>
        /// The running job stays at the head until PrvRun returns, so Count includes it.
        /// </summary>
        private Queue<Work> mWorkQueue = new Queue<Work>();
        private Thread mWorkThread;
        private bool mWorkStop;
        /// <summary>
        /// Incremented through Interlocked, both by the worker and by JobClr.Abort on whatever
        /// thread calls it.
        /// </summary>
        private int mWorkerMC;
        private int mJobsReleased;
        /// <summary>
        /// mBatchSize sums the sizes of all jobs queued since the queue was last empty and
        /// mBatchDone the bytes handled of them; the worker resets both to 0 when the queue
        /// empties.
        /// </summary>
        private long mBatchSize;
        private long mBatchDone;

        //- START / END --------------------------------------------------------------
        //----------------------------------------------------------------------------

        /// <summary>
        /// Attaches the engine (the change events fire only from now on) and starts the worker.
        /// </summary>
        unsafe public void Start()
        {
            // mEngine being non-null is what marks the engine as started, so a second Start
            // creates no second worker.
            if (mEngine != null)
            {
                return;
            }
            mEngine = (IEnigmaEngine*)Marshal.AllocHGlobal(sizeof(IEnigmaEngine) + 1);
            mWorkStop = false;
            mWorkThread = new Thread(PrvWorkerLoop);
            // As a background thread it does not keep the process alive when the program ends.
            mWorkThread.IsBackground = true;
            mWorkThread.Name = "Enigma worker";
            mWorkThread.Start();
        }

        unsafe private void PrvDispose()
        {
            if (Initialized)
            {
                MedullaSingletonComponentClr.Idle -= Medulla_Idle;
                Initialized = false;
            }
            if (mWorkThread != null)
            {
                lock (mWorkLock)
                {
                    // PulseAll wakes the worker from Monitor.Wait; it then sees mWorkStop and
                    // returns, even with jobs still queued.
                    mWorkStop = true;
                    Monitor.PulseAll(mWorkLock);
                }
                ClearJobs();
                // Join waits at most five seconds; if the worker is still inside a job, disposal
                // goes on without it and the field is cleared anyway.
                mWorkThread.Join(5000);
                mWorkThread = null;
            }
            ClearJobs();
            DeleteTmpFiles();
            if (mEngine != null)
            {
                // Frees the block that Start allocated; setting the field to null lets a later
                // Start allocate again.
                Marshal.FreeHGlobal((IntPtr)mEngine);
                mEngine = null;
            }
        }

        /// <summary>
        /// A job leaves the list only after its Release, so list count plus released jobs counts
        /// the additions; the released jobs are counted once more, so that removals move the
        /// counter too.
        /// </summary>
        public UInt32 WorkerCollectionModifiedCounter
        {
            // Example: 3 state changes, 2 jobs in the list and 1 released give 3 + 2 + 2 = 7; when
            // that job leaves the list and another is released, 3 + 1 + 4 = 8. The unchecked cast
            // lets the sum wrap around.
            get { return unchecked((UInt32)(Volatile.Read(ref mWorkerMC) + mJobs.Count + 2 * mJobsReleased)); }
        }

        /// <summary>
        /// Share of the bytes of the current batch that are done; 0 while nothing is queued.
        /// </summary>
        public float WorkerProgress
        {
            get
            {
                lock (mWorkLock)
                {
                    // Read under the lock because the worker updates both values; with jobs of 3
                    // MB and 1 MB queued and the first done, this gives 3 / 4 = 0.75.
                    return (mBatchSize > 0) ? (float)((double)mBatchDone / mBatchSize) : 0.0f;
                }
            }
        }

        /// <summary>
        /// Several threads call this, hence the atomic increment.
        /// </summary>
        internal void JobStateChanged()
        {
            Interlocked.Increment(ref mWorkerMC);
        }

        /// <summary>
        /// Called from JobClr.Release; WorkerCollectionModifiedCounter counts each release twice.
        /// </summary>
        internal void JobReleased()
        {
            Interlocked.Increment(ref mJobsReleased);
        }

        //- FILES --------------------------------------------------------------------
        //----------------------------------------------------------------------------

        /// <summary>
        /// An entry for data that has no file: its type follows the name's extension.
        /// </summary>
        public FileEntryClr CreateFileEntry(String name, Stream data)
        {
            // A name whose extension matches neither suffix stays a plain file; the comparison
            // ignores case under the current culture.
            DataObjectType type = DataObjectType.OrignFile;
            String ext = Path.GetExtension(name);
            if (ext.Equals(MedullaEnigmaParam.AddressFileSuffix, StringComparison.CurrentCultureIgnoreCase))
            {
                type = DataObjectType.AddressFile;
            }
            else if (ext.Equals(MedullaEnigmaParam.CryptFileSuffix, StringComparison.CurrentCultureIgnoreCase))
            {
                type = DataObjectType.CryptFile;
            }
            return new FileEntryClr(type, name, new ComObject(data));
        }

        public void SaveFileDataStream(String fileName, ComObject data)
        {
            // Writes the whole buffer at once and replaces any file already at that path.
            File.WriteAllBytes(fileName, data.ToArray());
        }

        /// <summary>
        /// Writes the job's result: the plain file of a decryption, the encrypted file of an
        /// encryption.
        /// </summary>
        public void SaveJobData(JobClr job, String fileName)
        {
            // Null for a job that never got a result, one whose Finish dropped it after a cancel,
            // or one already released.
            ComObject data = job.TargetDataStream;
            if (data == null)
            {
                throw new FileNotFoundException("The job has no result.", job.FileName);
            }
            SaveFileDataStream(fileName, data);
        }

        /// <summary>
        /// True only if sender and recipient named in the file's header are both in the book.
        /// </summary>
        public bool DetectAccountByFingerprint(FileEntryClr file, ref Guid sender, ref Guid recipient)
        {
            // When this returns false, sender and recipient are left as the caller passed them.
            CryptHeader header = PrvReadHeader(file);
            if (header == null || !ContainsAddressBookEntry(header.Sender) || !ContainsAddressBookEntry(header.Recipient))
            {
                return false;
            }
            sender = header.Sender;
            recipient = header.Recipient;
            return true;
        }

        /// <summary>
        /// Queues the encryption of a plain file from the sender (an own account) to the
        /// recipient; null if one of them can't take part.
        /// </summary>
        public JobClr CreateFileL2EncryptJob(FileEntryClr file)
        {
            JobClr job = new JobClr(JobCode.Encode, JobStatus.Queued, file.Name);
            SetupJobDefaults(job, file);
            AddressBookEntryClr sender = GetAddressBookEntry(job.Sender);
            AddressBookEntryClr recipient = GetAddressBookEntry(job.Recipient);
            // The sender must hold its private key to sign the file, and the recipient needs a
            // public key to wrap the content key for.
            if (sender == null || !sender.Rooted || recipient == null || recipient.Mystery == null)
            {
                return null;
            }

            long size;
            // Data held in memory has no file date, so the current time is used; otherwise the
            // file's last write time, and a missing file throws here.
            if (file.DataStream != null)
            {
                size = file.DataStream.Stream.Length;
                job.OrignFileDate = DateTime.UtcNow;
            }
            else
            {
                FileInfo info = new FileInfo(file.Name);
                size = info.Length;
                job.OrignFileDate = info.LastWriteTimeUtc;
            }
            job.OrignFileSize = (UInt64)size;
            // Remembers the recipient for GetDefaultClientID; the flag makes SaveAddressBook write
            // even when the book's counter has not moved.
            if (mDefaultClientID != job.Recipient)
            {
                mDefaultClientID = job.Recipient;
                mDefaultClientModified = true;
            }
            // The worker uses these entry references rather than IDs, so removing an entry from
            // the book afterwards does not stop the job.
            PrvQueue(new Work { Job = job, File = file, Sender = sender, Recipient = recipient, Size = size });
            return job;
        }

        /// <summary>
        /// Queues the decryption of an encrypted file; null if its header is damaged or if we hold
        /// the key of neither party.
        /// </summary>
        public JobClr CreateFileL2DecryptJob(FileEntryClr file)
        {
            CryptHeader header = PrvReadHeader(file);
            if (header == null)
            {
                return null;
            }
            AddressBookEntryClr sender = GetAddressBookEntry(header.Sender);
            AddressBookEntryClr recipient = GetAddressBookEntry(header.Recipient);
            // The sender's public key is needed to check the signature, and at least one party
            // must be an own account whose private key unwraps the content key.
            if (sender == null || recipient == null || (!sender.Rooted && !recipient.Rooted))
            {
                return null;
            }
            JobClr job = new JobClr(JobCode.Decrypt, JobStatus.Queued, file.Name);
            job.Sender = header.Sender;
            job.Recipient = header.Recipient;
            job.FileName = file.Name;
            job.OrignFileName = header.OrignFileName;
            job.OrignFileDate = header.OrignFileDate;
            job.OrignFileSize = header.OrignFileSize;
            job.CryptoFileDate = header.CryptoFileDate;
            // Progress of a decryption counts cipher bytes, not the plain size.
            PrvQueue(new Work { Job = job, File = file, Sender = sender, Recipient = recipient, Size = header.CipherLength });
            return job;
        }

        private static Stream PrvOpenSource(FileEntryClr file)
        {
            if (file.DataStream != null)
            {
                // Each call opens a new stream starting at position 0, so the header read and the
                // later full read do not disturb each other.
                return new MemoryStream(file.DataStream.ToArray(), false);
            }
            // Other readers may open the file meanwhile, writers may not.
            return new FileStream(file.Name, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        /// <summary>
        /// Null if the data does not start with a readable header; a missing file throws.
        /// </summary>
        private static CryptHeader PrvReadHeader(FileEntryClr file)
        {
            using (Stream stream = PrvOpenSource(file))
            {
                try
                {
                    // The open happens outside this try, so a missing file throws even though
                    // FileNotFoundException is an IOException; short data, a wrong magic, a
                    // negative length or out-of-range ticks become null here, other exceptions
                    // pass on.
                    return PrvReadHeader(new BinaryReader(stream, Encoding.UTF8));
                }
                catch (Exception ex) when (ex is EndOfStreamException || ex is InvalidDataException || ex is IOException || ex is ArgumentException)
                {
                    Medulla.DebugException(ex);
                    return null;
                }
            }
        }

        private static CryptHeader PrvReadHeader(BinaryReader reader)
        {
            if (!PrvEqual(reader.ReadBytes(CryptFileMagic.Length), 0, CryptFileMagic, CryptFileMagic.Length))
            {
                throw new InvalidDataException();
            }
            CryptHeader header = new CryptHeader();
            header.Sender = new Guid(PrvReadExactly(reader, 16));
            header.Recipient = new Guid(PrvReadExactly(reader, 16));
            // The two SHA-256 key hashes (32 bytes each) are read past and not checked.
            PrvReadExactly(reader, 64);
            // A length-prefixed UTF-8 string, the form BinaryWriter.Write(String) produces in
            // PrvEncrypt.
            header.OrignFileName = reader.ReadString();
            // Ticks outside the DateTime range throw ArgumentOutOfRangeException, which the
            // caller's filter catches as an ArgumentException.
            header.OrignFileDate = new DateTime(reader.ReadInt64(), DateTimeKind.Utc);
            header.OrignFileSize = reader.ReadUInt64();
            header.CryptoFileDate = new DateTime(reader.ReadInt64(), DateTimeKind.Utc);
            // Each wrapped key has an Int32 length prefix; a negative length makes ReadBytes throw
            // ArgumentOutOfRangeException.
            header.RecipientKey = PrvReadExactly(reader, reader.ReadInt32());
            header.SenderKey = PrvReadExactly(reader, reader.ReadInt32());
            header.IV = PrvReadExactly(reader, 16);
            header.CipherLength = reader.ReadInt64();
            if (header.CipherLength < 0)
            {
                throw new InvalidDataException();
            }
            return header;
        }

        private static byte[] PrvReadExactly(BinaryReader reader, int count)
        {
            // At the end of the stream ReadBytes returns fewer bytes instead of throwing, so the
            // length is checked here.
            byte[] data = reader.ReadBytes(count);
            if (data.Length != count)
            {
                throw new EndOfStreamException();
            }
            return data;
        }

        private static byte[] PrvKeyHash(AddressBookEntryClr entry)
        {
            using (SHA256 sha = SHA256.Create())
            {
                // The hash is taken over the public key blob, so it changes whenever the entry's
                // public key changes.
                return sha.ComputeHash(entry.Mystery.ToArray());
            }
        }

        private static RSACryptoServiceProvider PrvRsa(ComObject key)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            // Keeps the imported key out of the machine's persistent key containers; the caller
            // disposes the provider.
            rsa.PersistKeyInCsp = false;
            rsa.ImportCspBlob(key.ToArray());
            return rsa;
        }

        //- WORKER -------------------------------------------------------------------
        //----------------------------------------------------------------------------

        private void PrvQueue(Work work)
        {
            // Attaching before the job is visible to the worker lets an Abort from the UI reach
            // JobStateChanged.
            work.Job.Attach(this);
            lock (mWorkLock)
            {
                // Size is added under the same lock as the enqueue, so WorkerProgress never sees a
                // queued job missing from the total.
                mBatchSize += work.Size;
                mWorkQueue.Enqueue(work);
                Monitor.PulseAll(mWorkLock);
            }
        }

        private void PrvWorkerLoop()
        {
            while (true)
            {
                Work work;
                lock (mWorkLock)
                {
                    // The loop rechecks after each wake, so a pulse for another reason does not
                    // start work on an empty queue.
                    while (mWorkQueue.Count == 0 && !mWorkStop)
                    {
                        Monitor.Wait(mWorkLock);
                    }
                    if (mWorkStop)
                    {
                        return;
                    }
                    // Peek, not Dequeue: the job leaves the queue only after PrvRun, so the batch
                    // reset below happens only when no job is running or waiting.
                    work = mWorkQueue.Peek();
                }

                // Runs outside the lock, so PrvQueue and WorkerProgress are not blocked during a
                // long job.
                PrvRun(work);

                lock (mWorkLock)
                {
                    mWorkQueue.Dequeue();
                    if (mWorkQueue.Count == 0)
                    {
                        // With the queue empty the next batch starts from 0; otherwise a second
                        // batch of 2 MB after a finished 6 MB one would begin at 75%.
                        mBatchSize = 0;
                        mBatchDone = 0;
                    }
                }
                JobStateChanged();
            }
        }

        /// <summary>
        /// Runs one job. A decryption that fails its checks ends as FileDamaged; a cancelled job
        /// keeps the state its cancel set.
        /// </summary>
        private void PrvRun(Work work)
        {
            long done = 0;
            ComObject result = null;
            JobError error = JobError.None;
            try
            {
                // False when a cancel came first: no work is done, result stays null and the job
                // keeps the Failed state Abort set.
                if (work.Job.SetRunning())
                {
                    JobStateChanged();
                    // Throwing OperationCanceledException from the step ends the job at the next
                    // piece; the catch below swallows it. Progress is capped at 0.99 so only
                    // Finish sets 1; with Size 4 MiB and 2 MiB done it is 0.5.
                    Action<long> step = n =>
                    {
                        if (work.Job.Cancelled)
                        {
                            throw new OperationCanceledException();
                        }
                        done += n;
                        lock (mWorkLock)
                        {
                            mBatchDone += n;
                        }
                        work.Job.SetProgress(work.Size > 0 ? Math.Min(0.99f, (float)((double)done / work.Size)) : 0.0f);
                    };
                    if (work.Job.Code == JobCode.Decrypt)
                    {
                        // Set before the call, so any exception in PrvDecrypt leaves the job
                        // Failed with FileDamaged; a failed encryption keeps None.
                        error = JobError.FileDamaged;
                        result = PrvDecrypt(work, step);
                    }
                    else
                    {
                        result = PrvEncrypt(work, step);
                    }
                }
            }
            catch (Exception ex)
            {
                Medulla.DebugException(ex);
            }
            lock (mWorkLock)
            {
                // Adds the bytes not reported, so the batch total still adds up after a failure or
                // cancel: a 3 MiB job stopped after 1 MiB adds 2 MiB; Math.Max stops the sum going
                // down if more was reported than Size.
                mBatchDone += Math.Max(0, work.Size - done);
            }
            // For a cancelled job Finish disposes any result instead of keeping it.
            work.Job.Finish(result, error);
        }

        private ComObject PrvEncrypt(Work work, Action<long> step)
        {
            byte[] plain;
            using (Stream source = PrvOpenSource(work.File))
            {
                MemoryStream memory = new MemoryStream();
                source.CopyTo(memory);
                plain = memory.ToArray();
            }
            // The first 32 bytes become the AES key and the last 32 the HMAC key; the full 64
            // bytes are wrapped for each party.
            byte[] key = PrvRandom(64);
            byte[] aesKey = new byte[32];
            byte[] macKey = new byte[32];
            Array.Copy(key, 0, aesKey, 0, 32);
            Array.Copy(key, 32, macKey, 0, 32);

            MemoryStream file = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(file, Encoding.UTF8);
            writer.Write(CryptFileMagic);
            writer.Write(work.Sender.ID.ToByteArray());
            writer.Write(work.Recipient.ID.ToByteArray());
            writer.Write(PrvKeyHash(work.Sender));
            writer.Write(PrvKeyHash(work.Recipient));
            // Only the name without its directory goes into the header.
            writer.Write(Path.GetFileName(work.File.Name));
            writer.Write(work.Job.OrignFileDate.Ticks);
            writer.Write((UInt64)plain.Length);
            DateTime now = DateTime.UtcNow;
            writer.Write(now.Ticks);
            // Recipient first, then sender, the order PrvReadHeader expects; the true argument
            // selects OAEP padding.
            foreach (AddressBookEntryClr party in new AddressBookEntryClr[] { work.Recipient, work.Sender })
            {
                using (RSACryptoServiceProvider rsa = PrvRsa(party.Mystery))
                {
                    byte[] wrapped = rsa.Encrypt(key, true);
                    writer.Write(wrapped.Length);
                    writer.Write(wrapped);
                }
            }
            using (Aes aes = Aes.Create())
            {
                aes.Key = aesKey;
                writer.Write(aes.IV);
                // The default PKCS7 padding always adds 1 to 16 bytes, so 100 plain bytes give 112
                // cipher bytes and 32 give 48.
                writer.Write((long)(plain.Length / 16 + 1) * 16);
                // Flushes the writer before the cipher goes straight into the MemoryStream, so the
                // header bytes come first.
                writer.Flush();
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    byte[] block = new byte[WorkChunk];
                    int offset = 0;
                    // An input of exactly 1 MiB skips the loop and goes whole into
                    // TransformFinalBlock, which adds the padding.
                    for (; plain.Length - offset > WorkChunk; offset += WorkChunk)
                    {
                        int n = encryptor.TransformBlock(plain, offset, WorkChunk, block, 0);
                        file.Write(block, 0, n);
                        step(WorkChunk);
                    }
                    byte[] last = encryptor.TransformFinalBlock(plain, offset, plain.Length - offset);
                    file.Write(last, 0, last.Length);
                    step(plain.Length - offset);
                }
            }
            using (HMACSHA256 hmac = new HMACSHA256(macKey))
            {
                // GetBuffer can be longer than the data, so the HMAC is limited to file.Length.
                file.Write(hmac.ComputeHash(file.GetBuffer(), 0, (int)file.Length), 0, 32);
            }
            using (RSACryptoServiceProvider rsa = PrvRsa(work.Sender.MysterySecondary))
            using (SHA256 sha = SHA256.Create())
            {
                // Signs the SHA-256 of everything so far, MAC included, with the sender's private
                // key blob; PrvDecrypt checks the same range.
                byte[] signature = rsa.SignHash(sha.ComputeHash(file.GetBuffer(), 0, (int)file.Length), CryptoConfig.MapNameToOID("SHA256"));
                writer.Write(signature.Length);
                writer.Write(signature);
                writer.Flush();
            }
            // The same time value that was written into the header.
            work.Job.CryptoFileDate = now;
            // Rewound so the result is read from its start.
            file.Position = 0;
            return new ComObject(file);
        }

        private ComObject PrvDecrypt(Work work, Action<long> step)
        {
            byte[] data;
            using (Stream source = PrvOpenSource(work.File))
            {
                MemoryStream memory = new MemoryStream();
                source.CopyTo(memory);
                data = memory.ToArray();
            }
            BinaryReader reader = new BinaryReader(new MemoryStream(data, false), Encoding.UTF8);
            CryptHeader header = PrvReadHeader(reader);
            int cipherStart = (int)reader.BaseStream.Position;
            // checked makes a cipher length too large for an int throw OverflowException, which
            // PrvRun treats as a failed decryption.
            int macStart = checked(cipherStart + (int)header.CipherLength);
            // Skips the 32-byte MAC to reach the length-prefixed signature; anything after the
            // signature makes the file invalid.
            reader.BaseStream.Position = macStart + 32;
            byte[] signature = PrvReadExactly(reader, reader.ReadInt32());
            if (reader.BaseStream.Position != data.Length)
            {
                throw new InvalidDataException();
            }

            // The sender's signature first: the file is his and nobody changed it.
            using (RSACryptoServiceProvider rsa = PrvRsa(work.Sender.Mystery))
            using (SHA256 sha = SHA256.Create())
            {
                if (!rsa.VerifyHash(sha.ComputeHash(data, 0, macStart + 32), CryptoConfig.MapNameToOID("SHA256"), signature))
                {
                    throw new CryptographicException("The signature does not match.");
                }
            }
            // The recipient's private key is preferred; the sender's own copy of the key serves
            // when only the sender is an own account.
            AddressBookEntryClr own = work.Recipient.Rooted ? work.Recipient : work.Sender;
            byte[] key;
            using (RSACryptoServiceProvider rsa = PrvRsa(own.MysterySecondary))
            {
                key = rsa.Decrypt(own == work.Recipient ? header.RecipientKey : header.SenderKey, true);
            }
            byte[] aesKey = new byte[32];
            byte[] macKey = new byte[32];
            Array.Copy(key, 0, aesKey, 0, 32);
            Array.Copy(key, 32, macKey, 0, 32);
            using (HMACSHA256 hmac = new HMACSHA256(macKey))
            {
                // The MAC covers header and cipher and is checked before any decryption.
                if (!PrvEqual(data, macStart, hmac.ComputeHash(data, 0, macStart), 32))
                {
                    throw new CryptographicException("The content check does not match.");
                }
            }

            MemoryStream plain = new MemoryStream();
            using (Aes aes = Aes.Create())
            using (ICryptoTransform decryptor = aes.CreateDecryptor(aesKey, header.IV))
            {
                // A decrypting TransformBlock can also return a block held back from the previous
                // call, so its output may be up to 16 bytes longer than its input.
                byte[] block = new byte[WorkChunk + 16];
                int offset = cipherStart;
                for (; macStart - offset > WorkChunk; offset += WorkChunk)
                {
                    int n = decryptor.TransformBlock(data, offset, WorkChunk, block, 0);
                    plain.Write(block, 0, n);
                    step(WorkChunk);
                }
                // The final piece goes to TransformFinalBlock, which removes the padding and
                // throws on invalid padding.
                byte[] last = decryptor.TransformFinalBlock(data, offset, macStart - offset);
                plain.Write(last, 0, last.Length);
                step(macStart - offset);
            }
            // Rewound so the result is read from its start.
            plain.Position = 0;
            return new ComObject(plain);
        }
    }
}
