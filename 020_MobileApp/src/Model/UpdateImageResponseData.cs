/*
 * Holds an updated image's path and name, whether it was updated, and an invoice number.
 */
namespace MobileApp.Model
{
    using System;
    public partial class UpdateImageResponseData
    {
		private String _ImagePath = string.Empty;
		public String ImagePath
		{
			get { return _ImagePath; }
			// Null is stored as an empty string here and for ImageName.
			set { if (value == null) _ImagePath = string.Empty; else _ImagePath = value; }
		}

		private String _ImageName = string.Empty;
		public String ImageName
		{
			get { return _ImageName; }
			set { if (value == null) _ImageName = string.Empty; else _ImageName = value; }
		}
        /// <summary>
        /// IsUpdated and InvoiceNumber keep whatever is assigned, including a null invoice number.
        /// </summary>
        public Boolean IsUpdated { get; set; }

        public string InvoiceNumber { get; set; }

    }
}
