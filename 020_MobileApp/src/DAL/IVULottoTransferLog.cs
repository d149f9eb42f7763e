/*
 * Records one transferred file by name, with optional times for when the entry was created and
 * when the transfer happened.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class IVULottoTransferLog
    {
        public int ID { get; set; }
        public string FileName { get; set; }
        public Nullable<System.DateTime> CreatedDateTime { get; set; }
        public Nullable<System.DateTime> TransferDateTime { get; set; }
    }
}
