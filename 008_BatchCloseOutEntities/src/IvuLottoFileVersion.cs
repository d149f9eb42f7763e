/*
 * Records a file id with its creation time and a total count.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class IvuLottoFileVersion
    {
        public int FileId { get; set; }
        public DateTime CreatedTime { get; set; }
        public int TotalNumber { get; set; }
    }
}
