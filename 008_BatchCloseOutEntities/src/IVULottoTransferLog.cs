/*
 * Logs a file by name with optional creation and transfer times, and either time may be null.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class IVULottoTransferLog
    {
        public int ID { get; set; }
        public string FileName { get; set; }
        public Nullable<System.DateTime> CreatedDateTime { get; set; }
        public Nullable<System.DateTime> TransferDateTime { get; set; }
    }
}
