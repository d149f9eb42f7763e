/*
 * Defines the processor message layout as read-only properties, each building an Element with its
 * bit number, data type, maximum length, encoding format and length-prefix size. Numeric fields
 * use BCD and text fields use ASCII, while binary fields use HB or HD. Fixed elements have a
 * length indicator of 0, and variable ones have 1 or 2. Properties run in ascending element number
 * from 2 to 70, and no getter sets LengthMin or IsRequired, so every element keeps 0 and false.
 */
using ParadigmGateway.Utility;

namespace ParadigmGateway.Entities
{
    /// <summary>
    /// The ISO 8583 element layout of the processor messages. Each property is one element; a
    /// transaction or response property of the same name is that element's value.
    /// </summary>
    public class Iso8583BitmapDefinition
    {
        /// <summary>
        /// Each getter builds a new Element on every call, so changing a returned Element affects
        /// only that copy, and the next read returns the original values.
        /// </summary>
        public Element PrimaryAccountNumber
        {
            // A variable BCD number of up to 19 digits behind a 1-byte length prefix. Packed BCD
            // holds two digits per byte, so 19 digits fill 10 bytes with one half-byte spare.
            get { return new Element { ElementID = 2, Type = DataType.Numeric, LengthType = LengthType.Variable, LengthMax = 19, Format = FormatType.BCD, LentghIndicator = 1 }; }
        }

        public Element ProcessingCode
        {
            // Six fixed BCD digits with no length prefix, which pack into 3 bytes.
            get { return new Element { ElementID = 3, Type = DataType.Numeric, LengthType = LengthType.Fixed, LengthMax = 6, Format = FormatType.BCD, LentghIndicator = 0 }; }
        }

        public Element AmountOfTransaction
        {
            // Twelve fixed digits. BCD holds only digits, so an amount has to reach this element
            // as a digit string with no decimal point.
            get { return new Element { ElementID = 4, Type = DataType.Numeric, LengthType = LengthType.Fixed, LengthMax = 12, Format = FormatType.BCD, LentghIndicator = 0 }; }
        }

        /// <summary>
        /// Element numbers skip values such as 5 and 6; only the bits listed here have a
        /// definition.
        /// </summary>
        public Element TransmissionDateTime
        {
            get { return new Element { ElementID = 7, Type = DataType.Numeric, LengthType = LengthType.Fixed, LengthMax = 10, Format = FormatType.BCD, LentghIndicator = 0 }; }
        }

        public Element SystemTrace
        {
            // Six fixed digits, so a trace number above 999999 does not fit this element.
            get { return new Element { ElementID = 11, Type = DataType.Numeric, LengthType = LengthType.Fixed, LengthMax = 6, Format = FormatType.BCD, LentghIndicator = 0 }; }
        }

        public Element TimeLocalTransmission
        {
            get { return new Element { ElementID = 12, Type = DataType.Numeric, LengthType = LengthType.Fixed, LengthMax = 6, Format = FormatType.BCD, LentghIndicator = 0 }; }
        }

        public Element DateLocalTrans
        {
            // Four fixed digits, the same size as CardExpirationDate and MerchantCategoryCode.
            get { return new Element { ElementID = 13, Type = DataType.Numeric, LengthType = LengthType.Fixed, LengthMax = 4, Format = FormatType.BCD, LentghIndicator = 0 }; }
        }

        public Element CardExpirationDate
        {
            get { return new Element { ElementID = 14, Type = DataType.Numeric, LengthType = LengthType.Fixed, LengthMax = 4, Format = FormatType.BCD, LentghIndicator = 0 }; }
        }

        public Element MerchantCategoryCode
        {
            get { return new Element { ElementID = 18, Type = DataType.Numeric, LengthType = LengthType.Fixed, LengthMax = 4, Format = FormatType.BCD, LentghIndicator = 0 }; }
        }

        public Element PosEntryModePinCapability
        {
            get { return new Element { ElementID = 22, Type = DataType.Numeric, LengthType = LengthType.Fixed, LengthMax = 3, Format = FormatType.BCD, LentghIndicator = 0 }; }
        }

        public Element CardSequenceNumber
        {
            get { return new Element { ElementID = 23, Type = DataType.Numeric, LengthType = LengthType.Fixed, LengthMax = 3, Format = FormatType.BCD, LentghIndicator = 0 }; }
        }

        public Element NetworkInternationId
        {
            get { return new Element { ElementID = 24, Type = DataType.Numeric, LengthType = LengthType.Fixed, LengthMax = 3, Format = FormatType.BCD, LentghIndicator = 0 }; }
        }

        public Element PosConditionCode
        {
            get { return new Element { ElementID = 25, Type = DataType.Numeric, LengthType = LengthType.Fixed, LengthMax = 2, Format = FormatType.BCD, LentghIndicator = 0 }; }
        }

        public Element AcquirerReference
        {
            // Variable ASCII with a 1-byte prefix but a maximum of one character, so its value
            // holds at most a single character.
            get { return new Element { ElementID = 31, Type = DataType.Alphanumeric, LengthType = LengthType.Variable, LengthMax = 1, Format = FormatType.ASCII, LentghIndicator = 1 }; }
        }

        public Element AcquiringId
        {
            get { return new Element { ElementID = 32, Type = DataType.Numeric, LengthType = LengthType.Variable, LengthMax = 11, Format = FormatType.BCD, LentghIndicator = 1 }; }
        }

        public Element Track2Data
        {
            get { return new Element { ElementID = 35, Type = DataType.Numeric, LengthType = LengthType.Variable, LengthMax = 37, Format = FormatType.BCD, LentghIndicator = 1 }; }
        }

        public Element RetrievalRefNumber
        {
            // Fixed with no length prefix, so its size comes from LengthMax alone: 12 characters.
            get { return new Element { ElementID = 37, Type = DataType.Alphanumeric, LengthType = LengthType.Fixed, LengthMax = 12, Format = FormatType.ASCII, LentghIndicator = 0 }; }
        }

        public Element AuthIdentificationResponse
        {
            get { return new Element { ElementID = 38, Type = DataType.Alphanumeric, LengthType = LengthType.Fixed, LengthMax = 6, Format = FormatType.ASCII, LentghIndicator = 0 }; }
        }

        public Element ResponseCode
        {
            get { return new Element { ElementID = 39, Type = DataType.Alphanumeric, LengthType = LengthType.Fixed, LengthMax = 2, Format = FormatType.ASCII, LentghIndicator = 0 }; }
        }

        public Element TerminalId
        {
            get { return new Element { ElementID = 41, Type = DataType.Alphanumeric, LengthType = LengthType.Fixed, LengthMax = 8, Format = FormatType.ASCII, LentghIndicator = 0 }; }
        }

        public Element MerchantId
        {
            get { return new Element { ElementID = 42, Type = DataType.Alphanumeric, LengthType = LengthType.Fixed, LengthMax = 15, Format = FormatType.ASCII, LentghIndicator = 0 }; }
        }

        public Element AltMerchantNameOrLocation
        {
            // At 107, the longest element with a 1-byte prefix; every variable element below with
            // a larger LengthMax uses a 2-byte prefix.
            get { return new Element { ElementID = 43, Type = DataType.Alphanumeric, LengthType = LengthType.Variable, LengthMax = 107, Format = FormatType.ASCII, LentghIndicator = 1 }; }
        }

        public Element AdditionalResponseData
        {
            get { return new Element { ElementID = 44, Type = DataType.Alphanumeric, LengthType = LengthType.Variable, LengthMax = 25, Format = FormatType.ASCII, LentghIndicator = 1 }; }
        }

        public Element Track1Data
        {
            get { return new Element { ElementID = 45, Type = DataType.Alphanumeric, LengthType = LengthType.Variable, LengthMax = 76, Format = FormatType.ASCII, LentghIndicator = 1 }; }
        }

        public Element FDPrivateUsageData48
        {
            // Binary, up to 999, with a 2-byte length prefix; AdditionalPosData and
            // FDPrivateUsageData63 have the same shape.
            get { return new Element { ElementID = 48, Type = DataType.Binary, LengthType = LengthType.Variable, LengthMax = 999, Format = FormatType.HB, LentghIndicator = 2 }; }
        }

        public Element TransactionCurrencyCode
        {
            get { return new Element { ElementID = 49, Type = DataType.Numeric, LengthType = LengthType.Fixed, LengthMax = 3, Format = FormatType.BCD, LentghIndicator = 0 }; }
        }

        public Element EncryptedPinData
        {
            // Fixed binary of 16 in HD format; it is the only fixed element that is neither BCD
            // nor ASCII.
            get { return new Element { ElementID = 52, Type = DataType.Binary, LengthType = LengthType.Fixed, LengthMax = 16, Format = FormatType.HD, LentghIndicator = 0 }; }
        }

        public Element SMID
        {
            get { return new Element { ElementID = 53, Type = DataType.Binary, LengthType = LengthType.Variable, LengthMax = 48, Format = FormatType.HB, LentghIndicator = 1 }; }
        }

        public Element AdditionalAmount
        {
            // Variable binary up to 120; it is the only element with a 2-byte prefix whose maximum
            // is not 999.
            get { return new Element { ElementID = 54, Type = DataType.Binary, LengthType = LengthType.Variable, LengthMax = 120, Format = FormatType.HB, LentghIndicator = 2 }; }
        }

        public Element ICCData
        {
            // Like elements 48, 60 and 63, but with format HD instead of HB.
            get { return new Element { ElementID = 55, Type = DataType.Binary, LengthType = LengthType.Variable, LengthMax = 999, Format = FormatType.HD, LentghIndicator = 2 }; }
        }

        public Element MerchantZipCode
        {
            get { return new Element { ElementID = 59, Type = DataType.Alphanumeric, LengthType = LengthType.Variable, LengthMax = 9, Format = FormatType.ASCII, LentghIndicator = 1 }; }
        }

        public Element AdditionalPosData
        {
            get { return new Element { ElementID = 60, Type = DataType.Binary, LengthType = LengthType.Variable, LengthMax = 999, Format = FormatType.HB, LentghIndicator = 2 }; }
        }

        public Element FDPrivateUsageData63
        {
            // Same layout as element 48: binary, up to 999, with a 2-byte prefix.
            get { return new Element { ElementID = 63, Type = DataType.Binary, LengthType = LengthType.Variable, LengthMax = 999, Format = FormatType.HB, LentghIndicator = 2 }; }
        }

        public Element NetworkInfoCode
        {
            // Element 70 lies past bit 64, which ISO 8583 flags in the secondary bitmap, so any
            // message carrying it needs that bitmap present.
            get { return new Element { ElementID = 70, Type = DataType.Numeric, LengthType = LengthType.Fixed, LengthMax = 3, Format = FormatType.BCD, LentghIndicator = 0 }; }
        }
    }
}
