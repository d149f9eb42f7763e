/*
 * Defines two response envelopes that each pair a status, a status code and a message with a list
 * payload. ListInvoiceResponse carries invoice details, and ListMobileUserDetailResponse carries
 * mobile user details. In both, the three strings start empty, and their setters store an empty
 * string when given null.
 */
using System;
using System.Collections.Generic;
using BerTlv;
using System.Data.SqlClient;

namespace MobileApp.Model
{
    public class ListInvoiceResponse
    {
        private string _Status = string.Empty;

        public string Status { get { return _Status; } set { if (value == null) _Status = String.Empty; else _Status = value; } }
        private string _StatusCode = string.Empty;
        public string StatusCode { get { return _StatusCode; } set { if (value == null) _StatusCode = String.Empty; else _StatusCode = value; } }
        private string _Message = string.Empty;
        public string Message { get { return _Message; } set { if (value == null) _Message = String.Empty; else _Message = value; } }
        /// <summary>
        /// Null until assigned. PacketCount, RowCount and IsDataLeft are plain values that nothing
        /// in this class computes or keeps consistent with the list.
        /// </summary>
        public List<InvoiceDetailResponseData> ResponseData { get; set; }

        public int PacketCount { get; set; }

        public int RowCount { get; set; }

        public bool IsDataLeft { get; set; }
    }

    public class ListMobileUserDetailResponse
    {

        private string _Status = string.Empty;

        public string Status { get { return _Status; } set { if (value == null) _Status = String.Empty; else _Status = value; } }
        private string _StatusCode = string.Empty;
        public string StatusCode { get { return _StatusCode; } set { if (value == null) _StatusCode = String.Empty; else _StatusCode = value; } }
        private string _Message = string.Empty;
        public string Message { get { return _Message; } set { if (value == null) _Message = String.Empty; else _Message = value; } }

        public List<MobileUserDetailsResponse> ResponseData { get; set; }
    }
}
