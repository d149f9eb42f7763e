using BatchCloseOut.Entities;
using System;

namespace BatchCloseOut.Entities
{
    public partial class EndofDay_Result
    {
        /// <summary>
        ///  Sets/gets the TransactionID  
        /// </summary> 
        public int TransactionID { get; set; }

        /// <summary>
        ///  Sets/gets the SystemTrace  
        /// </summary> 
        public int SystemTrace { get; set; }

        /// <summary>
        ///  Sets/gets the Amount  
        /// </summary> 
        public double Amount { get; set; }

        /// <summary>
        ///  Sets/gets the ServerId  
        /// </summary> 
        public string ServerId { get; set; }

        /// <summary>
        ///  Sets/gets the AcquirerRefData  
        /// </summary> 
        public string AcquirerRefData { get; set; }

        /// <summary>
        ///  Sets/gets the PaymentMode  
        /// </summary> 
        public string PaymentMode { get; set; }

        /// <summary>
        ///  Sets/gets the CardEntryMode  
        /// </summary> 
        public string CardEntryMode { get; set; }

        /// <summary>
        ///  Sets/gets the AID  
        /// </summary> 
        public string AID { get; set; }

        /// <summary>
        ///  Sets/gets the APPLabel  
        /// </summary> 
        public string APPLabel { get; set; }

        /// <summary>
        ///  Sets/gets the IAD  
        /// </summary> 
        public string IAD { get; set; }

        /// <summary>
        ///  Sets/gets the TVR  
        /// </summary> 
        public string TVR { get; set; }

        /// <summary>
        ///  Sets/gets the TSI  
        /// </summary> 
        public string TSI { get; set; }

        /// <summary>
        ///  Sets/gets the PinFlag  
        /// </summary> 
        public Nullable<int> PinFlag { get; set; }
    }
}
