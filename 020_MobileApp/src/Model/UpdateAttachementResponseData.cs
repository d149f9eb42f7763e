/*
 * Attachment record with FileName, FilePath and ReferenceId strings and an int Id.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class UpdateAttachementResponseData
    {
        public string FileName { get; set; }
        public string FilePath { get; set; }
        public string ReferenceId { get; set; }
        public int Id { get; set; }
    }
}
