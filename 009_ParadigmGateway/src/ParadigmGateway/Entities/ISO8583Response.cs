namespace ParadigmGateway.Entities
{
    /// <summary>
    /// The elements of one ISO 8583 reply; a property named like an Iso8583BitmapDefinition
    /// element is filled from the reply payload in declaration order, so the element properties
    /// are declared in ascending element number.
    /// </summary>
    public class ISO8583Response
    {
        public string ResponseMessageID { get; set; }
        public string Bitmap { get; set; }
        public string ProcessingCode { get; set; }
        public string AmountOfTransaction { get; set; }
        public string TransmissionDateTime { get; set; }
        public string SystemTrace { get; set; }
        public string TimeLocalTransmission { get; set; }
        public string DateLocalTrans { get; set; }
        public string NetworkInternationId { get; set; }
        public string PosConditionCode { get; set; }
        public string AcquiringId { get; set; }
        public string RetrievalRefNumber { get; set; }
        public string AuthIdentificationResponse { get; set; }
        public string ResponseCode { get; set; }
        public string TerminalId { get; set; }
        public string MerchantId { get; set; }
        public string AltMerchantNameOrLocation { get; set; }
        public string AdditionalResponseData { get; set; }
        public string ICCData { get; set; }
        public string FDPrivateUsageData63 { get; set; }
        public string NetworkInfoCode { get; set; }
        public string EMVData { get; set; }
        public string ResponseType { get; set; }
        public string USissuerMID { get; set; }
        public string USissuerTID { get; set; }
    }
}
