/*
 * A data or key object handed between the engine and its callers: a stream with the bytes of a
 * file, a job result or a key blob. The bytes are always read from the start of the stream, so
 * a stream that was just written (its position at the end) can be handed over as it is.
 */
namespace melveLia.MedullaClr
{
	using System;
	using System.IO;

	public sealed class ComObject : IDisposable
	{
		Stream mStream;

		public ComObject(Stream stream)
		{
			mStream = stream;
		}

		public ComObject(byte[] data)
		{
			mStream = new MemoryStream(data, false);
		}

		public Stream Stream { get { return mStream; } }

		/// <summary>
		/// A copy of all bytes; the position of the stream is left at its end.
		/// </summary>
		public byte[] ToArray()
		{
			lock (this)
			{
				MemoryStream memory = mStream as MemoryStream;
				if (memory != null)
				{
					return memory.ToArray();
				}
				memory = new MemoryStream();
				mStream.Position = 0;
				mStream.CopyTo(memory);
				return memory.ToArray();
			}
		}

		public void Dispose()
		{
			mStream.Dispose();
		}
	}
}
