namespace EMVRetail.TransactionEntities.Bit63_Tables
{
    /// <summary>
    /// Bit-63 table FB: one block of a file download, by block number and byte offset. Fields go
    /// on the wire in declaration order; empty fields add nothing.
    /// </summary>
    public class TableFB
    {
        const string tblId = "|46|42";

        public string TableID { get { return tblId; } }

        string defaultReqFile_Block = "";
        public string ReqFile_Block
        {
            get { return defaultReqFile_Block; }
            set { defaultReqFile_Block = value; }
        }

        string defaultReq_FileBlockSize = "";
        public string Req_FileBlockSize
        {
            get { return defaultReq_FileBlockSize; }
            set { defaultReq_FileBlockSize = value; }
        }

        string defaultReq_FileOffset = "";
        public string Req_FileOffset
        {
            get { return defaultReq_FileOffset; }
            set { defaultReq_FileOffset = value; }
        }

        string defaultFileBlock_StatusCode = "";
        public string FileBlock_StatusCode
        {
            get { return defaultFileBlock_StatusCode; }
            set { defaultFileBlock_StatusCode = value; }
        }
    }
}
