/*
 * Holds the values of one bit-63 table as a fixed table ID plus seven string properties. Each
 * property is backed by a field that starts as an empty string, so a property the caller never
 * sets reads as "" rather than null.
 */
namespace EMVRetail.TransactionEntities.Bit63_Tables
{
    /// <summary>
    /// Bit-63 table F1: the details of a downloaded file (public key file). Fields go on the wire
    /// in declaration order; empty fields add nothing.
    /// </summary>
    public class TableF1
    {
        /// <summary>
        /// The ID sent ahead of the table's fields; TableID has no setter, so every instance
        /// reports the same value.
        /// </summary>
        const string tblId = "|46|31";

        public string TableID { get { return tblId; } }

        /// <summary>
        /// The setters store whatever they are given, null included, so only values that are never
        /// assigned are sure to stay empty.
        /// </summary>
        string defaultTable_Version = "";
        public string Table_Version
        {
            get { return defaultTable_Version; }
            set { defaultTable_Version = value; }
        }

        string defaultDownload_File = "";
        public string Download_File
        {
            get { return defaultDownload_File; }
            set { defaultDownload_File = value; }
        }

        string defaultFile_CreationDate = "";
        public string File_CreationDate
        {
            get { return defaultFile_CreationDate; }
            set { defaultFile_CreationDate = value; }
        }

        string defaultFile_CreationTime = "";
        public string File_CreationTime
        {
            get { return defaultFile_CreationTime; }
            set { defaultFile_CreationTime = value; }
        }

        /// <summary>
        /// File size and CRC are strings, so their text is kept exactly as given, with no numeric
        /// check or padding in this class.
        /// </summary>
        string defaultFile_Size = "";
        public string File_Size
        {
            get { return defaultFile_Size; }
            set { defaultFile_Size = value; }
        }

        string defaultFile_CRC = "";
        public string File_CRC
        {
            get { return defaultFile_CRC; }
            set { defaultFile_CRC = value; }
        }

        string defaultFunction_Code = "";
        public string Function_Code
        {
            get { return defaultFunction_Code; }
            set { defaultFunction_Code = value; }
        }
    }
}
