/*
 * Turns a clipboard or drag-and-drop DataObject into FileEntryClr items for import.
 * DataFileEntries asks Enigma which import format the object carries and sends it to one of three
 * readers. Dropped paths are kept as paths and typed by extension, descriptor-based file groups go
 * to Enigma as names with in-memory contents, and plain text is wrapped as an in-memory .txt file.
 * A null object, an unhandled format, or entries Enigma declines all produce nothing, so callers
 * always receive an array, possibly empty.
 */
namespace melveLia.MedullaEnigmaServiceClr
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.IO;
    using System.Windows.Forms;

    public class ImportDataObject
    {
        MedullaEnigmaClr Enigma;
        public ImportDataObject(MedullaEnigmaClr enigma)
        {
            Enigma = enigma;
        }
        /// <summary>
        /// Classifies the file by its extension alone, compared case-insensitively under the
        /// current culture. The address and crypt suffixes map to their own types and any other
        /// extension maps to OrignFile; only a null or empty name gives None.
        /// </summary>
        public DataObjectType GetFileDataObjectType(string fileName)
        {
            DataObjectType dataObjectType = DataObjectType.None;
            if (!string.IsNullOrEmpty(fileName))
            {
                string fileExt = Path.GetExtension(fileName);
                if (fileExt.Equals(MedullaEnigmaParam.AddressFileSuffix, StringComparison.CurrentCultureIgnoreCase))
                {
                    dataObjectType = DataObjectType.AddressFile;
                }
                else if (fileExt.Equals(MedullaEnigmaParam.CryptFileSuffix, StringComparison.CurrentCultureIgnoreCase))
                {
                    dataObjectType = DataObjectType.CryptFile;
                }
                else
                {
                    dataObjectType = DataObjectType.OrignFile;
                }
            }
            return dataObjectType;
        }

        public ImportDataFormat GetDataFormat(DataObject data)
        {
            if (data == null)
                return ImportDataFormat.Unknown;

            return Enigma.GetImportDataFormat(data.GetFormats());
        }

        /// <summary>
        /// Stores the paths without reading the files; since None arises only from an empty name,
        /// the default branch drops just those entries.
        /// </summary>
        private FileEntryClr[] FileDropEntries(DataObject data)
        {
            StringCollection filePathCollection = data.GetFileDropList();
            List<FileEntryClr> dataFileEntries = new List<FileEntryClr>();
            foreach (var fileName in filePathCollection)
            {
                var dataType = GetFileDataObjectType(fileName);
                switch (dataType)
                {
                    case DataObjectType.AddressFile:
                    case DataObjectType.CryptFile:
                    case DataObjectType.OrignFile:
                        dataFileEntries.Add(new FileEntryClr(dataType, fileName));
                        break;
                    default:
                        break;
                }
            }
            return dataFileEntries.ToArray();
        }

        /// <summary>
        /// Pairs names from FileGroupDescriptorW with streams from FileContents by position, so
        /// item N of one array belongs to item N of the other; Enigma.CreateFileEntry may return
        /// null, and those items are skipped.
        /// </summary>
        private FileEntryClr[] FileGroupDescriptorEntries(DataObject data)
        {
            OutlookDataObject outlookDataObject = new OutlookDataObject(data);
            List<FileEntryClr> dataFileEntries = new List<FileEntryClr>();
            string[] fileNames = (string[])outlookDataObject.GetData("FileGroupDescriptorW");
            MemoryStream[] fileContents = (MemoryStream[])outlookDataObject.GetData("FileContents");
            for (int index = 0; index < fileNames.Length; index++)
            {
                var fileEntry = Enigma.CreateFileEntry(fileNames[index], fileContents[index]);
                if (fileEntry != null)
                {
                    dataFileEntries.Add(fileEntry);
                }
            }
            return dataFileEntries.ToArray();
        }

        /// <summary>
        /// Names the entry after the first 20 characters of the text, with invalid file-name characters
        /// replaced by spaces, plus ".txt"; a 50-character text gives a 24-character file name. The
        /// full text is written and flushed into a memory stream before being handed to Enigma.
        /// </summary>
        private FileEntryClr[] StringDataEntries(DataObject data)
        {
            String dataStr = data.GetText();
            List<FileEntryClr> dataFileEntries = new List<FileEntryClr>();
            if (!string.IsNullOrEmpty(dataStr))
            {
                var fileName = dataStr.Substring(0, Math.Min(dataStr.Length, 20));
                foreach (var illegalChar in Path.GetInvalidFileNameChars())
                {
                    fileName = fileName.Replace(illegalChar, ' ');
                }
                Stream stream = new MemoryStream();
                StreamWriter sw = new StreamWriter(stream);
                sw.Write(dataStr);
                sw.Flush();
                var fileEntry = Enigma.CreateFileEntry(fileName + ".txt", stream);
                if (fileEntry != null)
                {
                    dataFileEntries.Add(fileEntry);
                }
            }
            return dataFileEntries.ToArray();
        }

        /// <summary>
        /// The detected format picks the reader; GetDataFormat maps null data to None, which falls
        /// through to the empty array.
        /// </summary>
        public FileEntryClr[] DataFileEntries(DataObject data)
        {
            switch (GetDataFormat(data))
            {
                case ImportDataFormat.FileDrop:
                    return FileDropEntries(data);
                case ImportDataFormat.FileGroupDescriptorW:
                    return FileGroupDescriptorEntries(data);
                case ImportDataFormat.String:
                    return StringDataEntries(data);
                default:
                    break;
            }
            return new FileEntryClr[] { };
        }

    }
}
