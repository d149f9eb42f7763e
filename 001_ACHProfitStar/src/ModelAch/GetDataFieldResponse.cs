
/*
 * Data-field reply: the fields of a location together with the request id, phone key and token,
 * and the result with its code and message.
 */
namespace ACHProfitStar.ModelAch
{
    public class GetDataFieldResponse
    {
        /// <summary>
        /// Array of DataFields that stays null unless assigned, so readers must check it before
        /// iterating.
        /// </summary>
        public DataFields[] datFields { get; set; }
        public string PhoneKey { get; set; }
        public string SecurityToken { get; set; }
        public string RequestId { get; set; }
        public string Result { get; set; }
        public string ResultCode { get; set; }
        public string ResultMessage { get; set; }
    }

    /// <summary>
    /// One data-entry field of a location; FieldType is the service enum name as text.
    /// </summary>
    public class DataFields
    {
        public string FieldName { get; set; }
        public string FieldType { get; set; }
        public bool IsRequired { get; set; }
        public string Text { get; set; }
        public string Validation { get; set; }
        public string ValidationMessage { get; set; }
        /// <summary>
        /// Value, like every other member here, is plain text, and this class does not apply
        /// Validation to it.
        /// </summary>
        public string Value { get; set; }
    }
}
