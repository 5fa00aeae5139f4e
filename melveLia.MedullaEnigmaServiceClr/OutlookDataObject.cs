/*
 * Reads the shell's virtual files (files dragged or copied out of a mail program) from a
 * DataObject. "FileGroupDescriptorW" holds a FILEGROUPDESCRIPTORW: a count and one 592-byte
 * FILEDESCRIPTORW per file, whose file name (260 UTF-16 characters) starts at byte 72.
 * "FileContents" holds the file data, one medium per file index: asked through the COM data
 * object with the index where the object comes from the shell, else taken from the managed data
 * (a stream for a single file, or an array of streams).
 */
namespace melveLia.MedullaEnigmaServiceClr
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using ComTypes = System.Runtime.InteropServices.ComTypes;

    public class OutlookDataObject
    {
        const int DescriptorSize = 592;
        const int FileNameOffset = 72;
        const int FileNameLength = 260;

        DataObject mData;

        public OutlookDataObject(DataObject data)
        {
            mData = data;
        }

        /// <summary>
        /// "FileGroupDescriptorW" gives the file names (string[]), "FileContents" one MemoryStream
        /// per file (MemoryStream[]); any other format is read from the data object as it is.
        /// </summary>
        public object GetData(string format)
        {
            switch (format)
            {
                case "FileGroupDescriptorW":
                    return PrvFileNames();
                case "FileContents":
                    return PrvFileContents(PrvFileNames().Length);
                default:
                    return mData.GetData(format);
            }
        }

        private string[] PrvFileNames()
        {
            byte[] descriptor = PrvBytes(mData.GetData("FileGroupDescriptorW"));
            if (descriptor == null || descriptor.Length < 4)
                return new string[0];
            int count = BitConverter.ToInt32(descriptor, 0);
            string[] names = new string[count];
            for (int i = 0; i < count; i++)
            {
                int offset = 4 + i * DescriptorSize + FileNameOffset;
                string name = Encoding.Unicode.GetString(descriptor, offset, FileNameLength * 2);
                int end = name.IndexOf('\0');
                names[i] = end < 0 ? name : name.Substring(0, end);
            }
            return names;
        }

        private MemoryStream[] PrvFileContents(int count)
        {
            MemoryStream[] contents = new MemoryStream[count];
            object managed = mData.GetData("FileContents");
            Stream[] streams = managed as Stream[];
            for (int i = 0; i < count; i++)
            {
                byte[] data;
                if (streams != null)
                    data = PrvBytes(i < streams.Length ? streams[i] : null);
                else if (managed is Stream && count == 1)
                    data = PrvBytes(managed);
                else
                    data = PrvComContents(i);
                contents[i] = new MemoryStream(data ?? new byte[0]);
            }
            return contents;
        }

        /// <summary>
        /// Asks the shell's data object for the contents of file number index, as a global memory
        /// block or as a stream.
        /// </summary>
        private byte[] PrvComContents(int index)
        {
            ComTypes.IDataObject com = mData as ComTypes.IDataObject;
            if (com == null)
                return null;
            ComTypes.FORMATETC format = new ComTypes.FORMATETC();
            format.cfFormat = (short)DataFormats.GetFormat("FileContents").Id;
            format.dwAspect = ComTypes.DVASPECT.DVASPECT_CONTENT;
            format.lindex = index;
            format.tymed = ComTypes.TYMED.TYMED_HGLOBAL | ComTypes.TYMED.TYMED_ISTREAM;
            ComTypes.STGMEDIUM medium;
            com.GetData(ref format, out medium);
            try
            {
                if (medium.tymed == ComTypes.TYMED.TYMED_HGLOBAL)
                {
                    int size = (int)PrvGlobalSize(medium.unionmember);
                    byte[] data = new byte[size];
                    IntPtr ptr = PrvGlobalLock(medium.unionmember);
                    Marshal.Copy(ptr, data, 0, size);
                    PrvGlobalUnlock(medium.unionmember);
                    return data;
                }
                ComTypes.IStream stream = (ComTypes.IStream)Marshal.GetObjectForIUnknown(medium.unionmember);
                ComTypes.STATSTG stat;
                stream.Stat(out stat, 1);
                byte[] buffer = new byte[stat.cbSize];
                stream.Read(buffer, buffer.Length, IntPtr.Zero);
                Marshal.ReleaseComObject(stream);
                return buffer;
            }
            finally
            {
                PrvReleaseStgMedium(ref medium);
            }
        }

        private static byte[] PrvBytes(object data)
        {
            Stream stream = data as Stream;
            if (stream == null)
                return data as byte[];
            MemoryStream copy = new MemoryStream();
            if (stream.CanSeek)
                stream.Position = 0;
            stream.CopyTo(copy);
            return copy.ToArray();
        }

        [DllImport("kernel32.dll", EntryPoint = "GlobalSize")]
        private static extern UIntPtr PrvGlobalSize(IntPtr hMem);

        [DllImport("kernel32.dll", EntryPoint = "GlobalLock")]
        private static extern IntPtr PrvGlobalLock(IntPtr hMem);

        [DllImport("kernel32.dll", EntryPoint = "GlobalUnlock")]
        private static extern bool PrvGlobalUnlock(IntPtr hMem);

        [DllImport("ole32.dll", EntryPoint = "ReleaseStgMedium")]
        private static extern void PrvReleaseStgMedium(ref ComTypes.STGMEDIUM medium);
    }
}
