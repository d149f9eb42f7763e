using BatchCloseOut.Entities;
using System;

namespace BatchCloseOut.Entities
{
    public partial class ELMAH_Error
    {
        /// <summary>
        ///  Sets/gets the ErrorId  
        /// </summary> 
        public System.Guid ErrorId { get; set; }

        /// <summary>
        ///  Sets/gets the Application  
        /// </summary> 
        public string Application { get; set; }

        /// <summary>
        ///  Sets/gets the Host  
        /// </summary> 
        public string Host { get; set; }

        /// <summary>
        ///  Sets/gets the Type  
        /// </summary> 
        public string Type { get; set; }

        /// <summary>
        ///  Sets/gets the Source  
        /// </summary> 
        public string Source { get; set; }

        /// <summary>
        ///  Sets/gets the Message  
        /// </summary> 
        public string Message { get; set; }

        /// <summary>
        ///  Sets/gets the User  
        /// </summary> 
        public string User { get; set; }

        /// <summary>
        ///  Sets/gets the StatusCode  
        /// </summary> 
        public int StatusCode { get; set; }

        /// <summary>
        ///  Sets/gets the TimeUtc  
        /// </summary> 
        public System.DateTime TimeUtc { get; set; }

        /// <summary>
        ///  Sets/gets the Sequence  
        /// </summary> 
        public int Sequence { get; set; }

        /// <summary>
        ///  Sets/gets the AllXml  
        /// </summary> 
        public string AllXml { get; set; }
    }
}
