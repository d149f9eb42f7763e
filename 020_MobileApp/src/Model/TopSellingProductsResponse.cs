/*
 * Returns top selling products as a list, with a status, a status code, a message and a separate
 * count. The list is created empty at construction, and the status strings turn null into empty
 * strings.
 */
namespace MobileApp.Model
{
    using System;
    using System.Collections.Generic;

    public partial class TopSellingProductsResponse
    {
        public TopSellingProductsResponse()
        {
            // After construction ResponseData is an empty list rather than null; a later null
            // assignment is kept as is.
            this.ResponseData = new List<TopSellingProducts>();
        }

        private String _Status = string.Empty;
        public String Status
        {
            get { return _Status; }
            set { if (value == null) _Status = string.Empty; else _Status = value; }
        }
        private String _StatusCode = string.Empty;
        public String StatusCode
        {
            get { return _StatusCode; }
            set { if (value == null) _StatusCode = string.Empty; else _StatusCode = value; }
        }
        private String _Message = string.Empty;
        public String Message
        {
            get { return _Message; }
            set { if (value == null) _Message = string.Empty; else _Message = value; }
        }

        public List<TopSellingProducts> ResponseData { get; set; }

        /// <summary>
        /// Count is set on its own; nothing here keeps it equal to the number of items in
        /// ResponseData.
        /// </summary>
        public int Count { get; set; }
    }
}
