/*
 * Pulls EMV tag-length-value fields out of decrypted BER-TLV hex strings, loads a merchant's
 * profile through the usp_MobileMerchantInfoByUserId stored procedure, and turns invoice, refund,
 * cash and ACH inputs into TransactionRequest objects. The two TLV methods rebuild tag + length +
 * value text from the BerTlv parser's output, one for a single named tag and one for a list of
 * tags. The two merchant lookups each open their own data context per call and return a
 * MerchantInfo whose image paths are prefixed with the BucketPath app setting. The four request
 * builders take such a MerchantInfo plus request data and only copy and derive fields, sharing no
 * state between calls. The TLV and merchant methods log and swallow exceptions, while the builders
 * let every exception reach the caller.
 */
using BerTlv;
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Text;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region Get Tag name, length and value on TagName

        /// <summary>
        /// Get Tag name, length and value on TagName
        /// </summary>
        /// <param name="name">string</param>
        /// <param name="decryptedData">string</param>
        /// <returns>string</returns>
        public string GetTagNameLengthValueOnTagName(string name, string decryptedData)
        {
            // All four locals start empty. The only steps that can throw (the parse, the
            // first-element access and the first HexTag lookup) come before any of them is
            // assigned, so a failure makes the method return an empty string rather than a partial
            // TLV.
            string tagLength = string.Empty;
            string tagName = string.Empty;
            string tagValue = string.Empty;
            int iLength = 0;
            try
            {
                // Parses the whole hex string as BER-TLV. A malformed string throws here and is
                // logged in the catch below.
                ICollection<Tlv> tlv = Tlv.ParseTlv(decryptedData);
                List<Tlv> tlv2 = tlv.ToList();
                // Only the first top-level TLV is inspected for children. If the input holds no
                // TLV at all, FirstOrDefault yields null, reading Children throws, and the method
                // returns an empty string.
                ICollection<Tlv> tlvChild = tlv2.FirstOrDefault().Children;
                // When the first TLV has children, the tag is searched only among its direct
                // children. The parent tag itself and any later top-level TLVs are not searched in
                // that case.
                if (tlvChild.Count > 0)
                {
                    // The match is exact string equality on HexTag, so name must have the same
                    // case and form as the parser produces. A missing tag leaves FirstOrDefault
                    // null and the .HexTag access throws, which the catch handles. The same lookup
                    // runs three times, and for duplicate tags the first match wins.
                    tagName = tlvChild.Where(x => x.HexTag.Equals(name)).FirstOrDefault().HexTag;
                    tagValue = tlvChild.Where(x => x.HexTag.Equals(name)).FirstOrDefault().HexValue;
                    iLength = tlvChild.Where(x => x.HexTag.Equals(name)).FirstOrDefault().Length;
                    #region length < 10
                    // Length is written in decimal and padded to at least two digits. A Length of
                    // 6 gives "06", 12 gives "12", and 100 or more gives three digits.
                    if (iLength < 10)
                    {
                        tagLength = "0" + iLength.ToString();
                    }
                    else
                    {
                        tagLength = iLength.ToString();
                    }
                    #endregion
                }
                else if (tlv2.Count > 0)
                {
                    // Fallback when the first TLV has no children: the top-level list itself is
                    // searched, with the same exact match and the same throw-on-missing behaviour.
                    tagName = tlv2.Where(x => x.HexTag.Equals(name)).FirstOrDefault().HexTag;
                    tagValue = tlv2.Where(x => x.HexTag.Equals(name)).FirstOrDefault().HexValue;
                    iLength = tlv2.Where(x => x.HexTag.Equals(name)).FirstOrDefault().Length;
                    #region length < 10
                    if (iLength < 10)
                    {
                        tagLength = "0" + iLength.ToString();
                    }
                    else
                    {
                        tagLength = iLength.ToString();
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // Worked example: name "9F02", HexValue "000000000500" and Length 6 yield
            // "9F0206000000000500". On any caught failure all three parts are empty, so the result
            // is "".
            string fullTLV = tagName + tagLength + tagValue;
            return fullTLV;
        }
        #endregion Get Tag name, length and value on TagName


        #region Get merchant details
        /// <summary>
        /// Get merchant details
        /// </summary>
        /// <param name="userId">int</param>
        /// <param name="isSubUser">bool</param>
        /// <returns>MerchantInfo</returns>
        public MerchantInfo GetMerchantDetails(int userId, bool isSubUser)
        {
            // This placeholder is returned only if the query throws. If the query succeeds but
            // returns no row, FirstOrDefault below replaces it with null, so callers must handle
            // both an empty object and null.
            MerchantInfo objMerchantInfo = new MerchantInfo();

            // BucketPath is read from appSettings on every call and used verbatim as the prefix of
            // the image paths. A missing key gives null, which string concatenation treats as
            // empty.
            string bucketPath = ConfigurationManager.AppSettings["BucketPath"];
            string subDirectory = "/Logo";
            string subDirectory1 = "/GiftCard";
            try
            {
                ErrorLogging.LogInfo("Entered into GetMerchantDetails: UserId: " + userId.ToString() + ", isSubuser:" + isSubUser.ToString());
                // The context is created per call and disposed by the using block. FirstOrDefault
                // materialises the projected row inside the block, so the returned object does not
                // need the context afterwards.
                using (MobileApp_Entities entities = new MobileApp_Entities())
                {
                    objMerchantInfo = entities.usp_MobileMerchantInfoByUserId(userId, isSubUser).Select(x => new MerchantInfo()
                    {

                        UserId = x.UserId,
                        Mstreet = x.MStreet == null ? string.Empty : x.MStreet,
                        Address = x.BusinessAddress == null ? string.Empty : x.BusinessAddress,
                        FirstName = x.FirstName == null ? string.Empty : x.FirstName,
                        LastName = x.LastName == null ? string.Empty : x.LastName,
                        UserFullName = x.UserFullName ?? string.Empty,
                        MerchantName = x.MerchantName == null ? string.Empty : x.MerchantName,
                        MerchantId = x.MerchantId == null ? string.Empty : x.MerchantId,
                        Parent_MerchantId = x.Parent_MerchantId == null ? string.Empty : x.Parent_MerchantId,
                        IsSubuser = Convert.ToBoolean(x.IsSubuser),
                        IsLinesItemEnable = Convert.ToBoolean(x.ItemEnable),
                        IsQrCodeEnable = Convert.ToBoolean(x.QRCodeEnable),
                        IsCaisherNameEnable = Convert.ToBoolean(x.IsCashierNameEnable),
                        IsOnlineReceiptUrlEnable = Convert.ToBoolean(x.OnlineReceiptURLEnable),
                        CountryCode = x.UpdatedCountryCode == null ? string.Empty : x.UpdatedCountryCode,
                        TerminalId = x.TerminalId == null ? string.Empty : x.TerminalId,
                        TapMerchantId = x.TapMerchantId == null ? string.Empty : x.TapMerchantId,
                        EmailId = x.EmailId == null ? string.Empty : x.EmailId,
                        MiddleName = x.MiddleName == null ? string.Empty : x.MiddleName,
                        PhoneNumber = x.BusinessPhone == null ? string.Empty : x.BusinessPhone,
                        Parent_UserId = x.Parent_UserId,
                        Is_ELVIBEX_Processor = Convert.ToBoolean(x.Is_ELVIBEX_Processor),
                        Is_ELVIBEX_OptBlue = Convert.ToBoolean(x.Is_ELVIBEX_OptBlue),
                        BackgroundImagePath = bucketPath + x.MerchantId + subDirectory1 + "/" + (!string.IsNullOrEmpty(x.BackgroundImagePath) ? x.BackgroundImagePath : string.Empty),
                        ReceiptConfigurationLogoImagePath = x.ReceiptConfigurationLogoImagePath,
                        LogoImagePath = string.IsNullOrEmpty(x.ReceiptConfigurationLogoImagePath) ? (x.IsSubuser == 0 ? (!string.IsNullOrEmpty(x.LogoImagePath) ? bucketPath + x.UserId.ToString() + subDirectory + "/" + x.LogoImagePath : string.Empty) : (!string.IsNullOrEmpty(x.LogoImagePath) ? bucketPath + x.Parent_UserId.ToString() + subDirectory + "/" + x.LogoImagePath : string.Empty)) : x.ReceiptConfigurationLogoImagePath,
                        MerchantZipCode = x.MerchantZipCode == null ? string.Empty : x.MerchantZipCode,
                        MerchantTimeZone = (x.MerchantTimeZone == null) ? "" : x.MerchantTimeZone,
                        MerchantCategoryCode = x.MerchantCategoryCode,
                        RcBusinessName = x.RcBusinessName == null ? string.Empty : x.RcBusinessName,
                        BusinessAddress = x.BusinessAddress == null ? string.Empty : x.BusinessAddress,
                        RcAddress = x.RcAddress == null ? string.Empty : x.RcAddress,
                        RcCity = x.RcCity == null ? string.Empty : x.RcCity,
                        RcState = x.RcState == null ? string.Empty : x.RcState,
                        RcPostalCode = x.RcPostalCode == null ? string.Empty : x.RcPostalCode,
                        RcPhoneNumber = x.RcPhoneNumber == null ? string.Empty : x.RcPhoneNumber,
                        IsCustomerInformationEnable = Convert.ToBoolean(x.IsCustomerInformationEnable),
                        IsOrderNoteEnables = Convert.ToBoolean(x.IsOrderNoteEnable),
                        RcCustomerHeaderText = x.RcCustomHeaderText == null ? string.Empty : x.RcCustomHeaderText,
                        RcCustomerFooterText = x.RcCustomFooterText == null ? string.Empty : x.RcCustomFooterText,
                        RcModifier = x.RcModifiers == null ? string.Empty : x.RcModifiers,
                        IsModifierGroupNameEnable = Convert.ToBoolean(x.ModifierGroupNamesEnable),
                        MerchantLanguage = x.MerchantLanguage == null ? string.Empty : x.MerchantLanguage,
                        AutoHostTime = Convert.ToString(x.AutoHostTime),
                        SaleTax = x.SaleTax,
                        MunicipalTax = x.MunicipalTaxs,
                        ServiceTax = x.ServiceTax,
                        ReduceStateTax = Convert.ToDouble(x.ReducedStateTax),
                        IsSevenPercentSuri = Convert.ToBoolean(x.IsSevenPercentSuri),
                        IsTaxesEnables = x.IsTaxesEnables
                    }).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so the caller receives the empty placeholder
                // instead of an exception.
                ErrorLogging.LogError(ex);
            }
            // The exit line is logged on every path, including after a caught exception.
            ErrorLogging.LogInfo("Exit from GetMerchantDetails: UserId: " + userId.ToString() + ", isSubuser:" + isSubUser.ToString());
            return objMerchantInfo;
        }
        #endregion Get merchant details

        #region Get Receipt Configuration Details
        /// <summary>
        /// Get Receipt Configuration Details
        /// </summary>
        /// <param name="userId">int</param>
        /// <param name="isSubUser">bool</param>
        /// <returns>MerchantInfo</returns>

        public MerchantInfo GetReceiptConfigurationDetails(int userId, bool isSubUser)
        {
            // Same contract as GetMerchantDetails: an empty instance is returned on exception, and
            // null is returned when the procedure yields no row.
            MerchantInfo objMerchantInfo = new MerchantInfo();

            string bucketPath = ConfigurationManager.AppSettings["BucketPath"];
            string subDirectory = "/Logo";
            string subDirectory1 = "/GiftCard";
            try
            {
                // The entry and exit messages use the GetMerchantDetails wording, so log lines
                // from the two methods read the same.
                ErrorLogging.LogInfo("Entered into GetMerchantDetails: UserId: " + userId.ToString() + ", isSubuser:" + isSubUser.ToString());
                using (MobileApp_Entities entities = new MobileApp_Entities())
                {
                    // Calls the same stored procedure as GetMerchantDetails but maps fewer fields.
                    // Feature flags, the receipt address fields, language and modifier settings
                    // keep MerchantInfo defaults. LogoImagePath here ignores
                    // ReceiptConfigurationLogoImagePath. It is always the bucket path built from
                    // UserId (own user) or Parent_UserId (sub-user), or empty when no logo name is
                    // stored.
                    objMerchantInfo = entities.usp_MobileMerchantInfoByUserId(userId, isSubUser).Select(x => new MerchantInfo()
                    {

                        UserId = x.UserId,
                        Mstreet = x.MStreet == null ? string.Empty : x.MStreet,
                        Address = x.BusinessAddress == null ? string.Empty : x.BusinessAddress,
                        FirstName = x.FirstName == null ? string.Empty : x.FirstName,
                        LastName = x.LastName == null ? string.Empty : x.LastName,
                        UserFullName = x.UserFullName ?? string.Empty,
                        MerchantName = x.MerchantName == null ? string.Empty : x.MerchantName,
                        MerchantId = x.MerchantId == null ? string.Empty : x.MerchantId,
                        Parent_MerchantId = x.Parent_MerchantId == null ? string.Empty : x.Parent_MerchantId,
                        IsSubuser = Convert.ToBoolean(x.IsSubuser),
                        CountryCode = x.UpdatedCountryCode == null ? string.Empty : x.UpdatedCountryCode,
                        TerminalId = x.TerminalId == null ? string.Empty : x.TerminalId,
                        TapMerchantId = x.TapMerchantId == null ? string.Empty : x.TapMerchantId,
                        EmailId = x.EmailId == null ? string.Empty : x.EmailId,
                        MiddleName = x.MiddleName == null ? string.Empty : x.MiddleName,
                        PhoneNumber = x.BusinessPhone == null ? string.Empty : x.BusinessPhone,
                        Parent_UserId = x.Parent_UserId,
                        BackgroundImagePath = bucketPath + x.MerchantId + subDirectory1 + "/" + (!string.IsNullOrEmpty(x.BackgroundImagePath) ? x.BackgroundImagePath : string.Empty),
                        LogoImagePath = (x.IsSubuser == 0 ? (!string.IsNullOrEmpty(x.LogoImagePath) ? bucketPath + x.UserId.ToString() + subDirectory + "/" + x.LogoImagePath : string.Empty) : (!string.IsNullOrEmpty(x.LogoImagePath) ? bucketPath + x.Parent_UserId.ToString() + subDirectory + "/" + x.LogoImagePath : string.Empty)),
                        MerchantZipCode = x.MerchantZipCode == null ? string.Empty : x.MerchantZipCode,
                        MerchantTimeZone = (x.MerchantTimeZone == null) ? "" : x.MerchantTimeZone,
                        MerchantCategoryCode = x.MerchantCategoryCode,
                        IsCustomerInformationEnable = Convert.ToBoolean(x.IsCustomerInformationEnable),
                        RcCustomerHeaderText = x.RcCustomHeaderText == null ? string.Empty : x.RcCustomHeaderText,
                        RcCustomerFooterText = x.RcCustomFooterText == null ? string.Empty : x.RcCustomFooterText,
                        AutoHostTime = Convert.ToString(x.AutoHostTime),
                        SaleTax = x.SaleTax,
                        MunicipalTax = x.MunicipalTaxs,
                        ServiceTax = x.ServiceTax,
                        ReduceStateTax = Convert.ToDouble(x.ReducedStateTax),
                        IsTaxesEnables = x.IsTaxesEnables
                    }).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // As in GetMerchantDetails, the error is logged and the placeholder instance is
                // returned.
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("Exit from GetMerchantDetails: UserId: " + userId.ToString() + ", isSubuser:" + isSubUser.ToString());
            return objMerchantInfo;
        }
        #endregion Get Receipt Configuration Details

        #region Get tag from tlv
        /// <summary>
        /// Get Tag from tlv
        /// </summary>
        /// <param name="arrayTags"></param>
        /// <param name="icDataDecrypted"></param>
        /// <returns></returns>
        public string GetTagFromTlv(string[] arrayTags, string icDataDecrypted)
        {
            // Only the input length is logged (0 for null), not the decrypted data itself.
            ErrorLogging.LogInfo("E\ntered into GetTagFromTlv method: ICDataDecrypted length:" + (icDataDecrypted == null ? 0 : icDataDecrypted.Length).ToString());
            // Matched tags are concatenated here in the order given by arrayTags. Tags that are
            // not found go into the second builder, which is only logged and never returned.
            StringBuilder decryptedDataTagValue = new StringBuilder();
            StringBuilder missingTagDataTagValue = new StringBuilder();
            try
            {
                // A null icDataDecrypted throws on ToString, and a malformed string throws inside
                // the parser. Both are caught below, and the method then returns an empty string.
                ICollection<Tlv> tlv = Tlv.ParseTlv(icDataDecrypted.ToString());
                string[] arrayTag = arrayTags;
                // Output follows the order of arrayTags, not the order in the data, and a tag
                // listed twice is appended twice. A null array throws here and yields an empty
                // result.
                foreach (var tag in arrayTag)
                {
                    string tagValue = string.Empty;
                    string tagLength = string.Empty;
                    string tagName = string.Empty;
                    if (!object.Equals(tlv, null))
                    {
                        // Only top-level TLVs are searched, unlike GetTagNameLengthValueOnTagName,
                        // so a tag nested inside a constructed TLV is reported as missing. For
                        // repeated tags in the data, the first one wins.
                        var tagValues = tlv.Where(x => x.HexTag == tag).FirstOrDefault();
                        if (!object.Equals(tagValues, null))
                        {
                            tagValue = Convert.ToString(tagValues.HexValue);
                            // HexLength is taken as text. When it is a single character it is
                            // padded, so "6" becomes "06"; anything longer is used unchanged.
                            tagLength = Convert.ToString(tagValues.HexLength);
                            tagName = Convert.ToString(tagValues.HexTag);
                            #region length < 10
                            if (tagLength.Length == 1)
                            {
                                tagLength = "0" + tagLength;
                            }
                            #endregion length < 10

                            // Worked example: tag "9F02" with HexLength "6" and HexValue
                            // "000000000500" appends "9F0206000000000500".
                            string fullTLV = tagName + tagLength + tagValue;
                            decryptedDataTagValue.Append(fullTLV);
                        }
                        else
                        {
                            // Missing tags build a comma-prefixed list such as ",9F03,5F34" for
                            // the log line after the loop.
                            missingTagDataTagValue.Append(",");
                            missingTagDataTagValue.Append(tag);
                        }
                    }
                }
                ErrorLogging.LogInfo("Tag value to process transaction length:" + decryptedDataTagValue.Length.ToString());
                ErrorLogging.LogInfo("Missing Tag value to process transaction:" + missingTagDataTagValue.ToString());
            }
            catch (Exception ex)
            {
                ErrorLogging.LogInfo("Exception from Tlv parser GetTagFromTlv method");
                ErrorLogging.LogError(ex);
            }
            // Returns the concatenated TLVs. On failure it returns whatever was appended before
            // the exception, which is empty when the parse or the array access failed.
            string icData = decryptedDataTagValue.ToString();
            return icData;
        }
        #endregion Get tag from tlv

        #region Set Transaction Request Valute for Card Transaction
        /// <summary>
        /// Set transaction request value of card
        /// </summary>
        /// <param name="invoiceDetailRequest">InvoiceDetailsRequest</param>
        /// <param name="merchantInfoForTransaction">MerchantInfo</param>
        /// <param name="track2Data">string</param>
        /// <param name="AIDValue">string</param>
        /// <param name="TerminalIdData">string</param>
        /// <returns></returns>
        public TransactionRequest SetTransactionRequestValueForCardTransaction(InvoiceDetailsRequest invoiceDetailRequest, MerchantInfo merchantInfoForTransaction, string track2Data, string AIDValue, string TerminalIdData)
        {
            // Builds a sale-style card request with MessageType 1. Nothing is caught, so a null
            // CardDetail, a null TenderType or a non-numeric SystemTrace throws to the caller.
            TransactionRequest objTransactionRequest = new TransactionRequest();
            objTransactionRequest.ServerId = invoiceDetailRequest.ServerId;
            objTransactionRequest.UserID = merchantInfoForTransaction.UserId;
            objTransactionRequest.CardNumber = invoiceDetailRequest.CardDetail.CardNumber;
            objTransactionRequest.ExpiryDate = invoiceDetailRequest.CardDetail.ExpiryDate;
            objTransactionRequest.CardType = invoiceDetailRequest.CardDetail.CardType;
            objTransactionRequest.CardCVV = invoiceDetailRequest.CardDetail.CVV == null ? string.Empty : invoiceDetailRequest.CardDetail.CVV;
            objTransactionRequest.MID = merchantInfoForTransaction.MerchantId == null ? string.Empty : merchantInfoForTransaction.MerchantId;
            // TID comes from the TerminalIdData argument, not from
            // merchantInfoForTransaction.TerminalId as in the refund and ACH builders.
            objTransactionRequest.TID = TerminalIdData == null ? string.Empty : TerminalIdData;
            objTransactionRequest.ZipCode = invoiceDetailRequest.CardDetail.ZipCode == null ? string.Empty : invoiceDetailRequest.CardDetail.ZipCode;
            objTransactionRequest.CardCountry = invoiceDetailRequest.CardDetail.CardCountry == null ? string.Empty : invoiceDetailRequest.CardDetail.CardCountry;

            // A null or empty SystemTrace maps to 0. Any other value must parse as an Int32,
            // otherwise Convert.ToInt32 throws a FormatException or OverflowException.
            if (string.IsNullOrEmpty(invoiceDetailRequest.SystemTrace))
            {
                objTransactionRequest.UserSystemTrace = 0;
            }
            else
            {
                objTransactionRequest.UserSystemTrace = Convert.ToInt32(invoiceDetailRequest.SystemTrace);
            }

            objTransactionRequest.FirstName = merchantInfoForTransaction.FirstName == null ? string.Empty : merchantInfoForTransaction.FirstName;
            objTransactionRequest.EMailId = merchantInfoForTransaction.EmailId == null ? string.Empty : merchantInfoForTransaction.EmailId;
            objTransactionRequest.MessageType = 1;
            objTransactionRequest.EncryptedPIN = invoiceDetailRequest.CardDetail.Pin == null ? string.Empty : invoiceDetailRequest.CardDetail.Pin;
            // PinFlag is 1 whenever a PIN value is present, and 0 when it is null or empty.
            objTransactionRequest.PinFlag = string.IsNullOrEmpty(invoiceDetailRequest.CardDetail.Pin) ? 0 : 1;
            objTransactionRequest.ChipInfo = invoiceDetailRequest.CardDetail.ICData;
            // For PIN transactions PinKSN goes into SMID and the system trace set above is
            // overwritten with 0. This block must therefore stay after the SystemTrace assignment.
            if (objTransactionRequest.PinFlag == 1)
            {
                objTransactionRequest.SMID = invoiceDetailRequest.CardDetail.PinKSN;
                objTransactionRequest.UserSystemTrace = 0;
            }
            // A non-empty track2Data argument takes priority over CardDetail.Track2Data. With
            // neither present, Track2Data is empty.
            if (!string.IsNullOrEmpty(track2Data))
            {
                objTransactionRequest.Track2Data = track2Data;
            }
            else
            {
                objTransactionRequest.Track2Data = invoiceDetailRequest.CardDetail.Track2Data == null ? string.Empty : invoiceDetailRequest.CardDetail.Track2Data;
            }
            objTransactionRequest.Type = invoiceDetailRequest.CardDetail.Type;
            objTransactionRequest.ChipType = invoiceDetailRequest.CardDetail.ChipType;
            objTransactionRequest.AID = AIDValue;
            objTransactionRequest.InvoiceNumber = invoiceDetailRequest.InvoiceNumber;
            objTransactionRequest.IsIVULotoIDGenerate = invoiceDetailRequest.IsIVULotoIDGenerate;
            objTransactionRequest.IsTipAdjusted = invoiceDetailRequest.IsTipAdjusted;
            objTransactionRequest.TipAmount = Convert.ToDouble(invoiceDetailRequest.TipAmount);
            objTransactionRequest.IsRetail = invoiceDetailRequest.IsRetail;
            objTransactionRequest.IsLevel2 = invoiceDetailRequest.CardDetail.IsLevel2;
            // DeviceModel is assigned only when DeviceType is non-empty; otherwise it keeps the
            // TransactionRequest default.
            if (!string.IsNullOrEmpty(invoiceDetailRequest.DeviceType))
            {
                objTransactionRequest.DeviceModel = invoiceDetailRequest.DeviceType;
            }
            objTransactionRequest.EmployeeId = invoiceDetailRequest.SubUserId;
            objTransactionRequest.IsTaxesEnables = merchantInfoForTransaction.IsTaxesEnables;
            // TransactionAmount excludes the three taxes and the tip, which are sent in their own
            // fields below.
            double totalTax = invoiceDetailRequest.StateTax + invoiceDetailRequest.MunicipalTax + invoiceDetailRequest.ReduceStateTax;
            // A refund tender (TenderType lowercased and compared with
            // MobileAppStaticValue.refund) starts from TotalAmount; any other tender starts from
            // PaidAmount. TenderType must be non-null here, unlike in
            // SetTransactionRequestValueForCash, which checks it. Example: PaidAmount 10.00,
            // StateTax 0.50, MunicipalTax 0.10, ReduceStateTax 0 and TipAmount 1.00 give 8.40,
            // subject to double rounding.
            if (invoiceDetailRequest.TenderType.ToLower().Equals(MobileAppStaticValue.refund))
            {
                objTransactionRequest.TransactionAmount = Convert.ToDouble(invoiceDetailRequest.TotalAmount) - totalTax - Convert.ToDouble(invoiceDetailRequest.TipAmount);
            }
            else
            {
                objTransactionRequest.TransactionAmount = invoiceDetailRequest.PaidAmount - totalTax - Convert.ToDouble(invoiceDetailRequest.TipAmount);
            }
            objTransactionRequest.StateTax = invoiceDetailRequest.StateTax;
            objTransactionRequest.MunicipalTax = invoiceDetailRequest.MunicipalTax;
            objTransactionRequest.ReduceStateTax = invoiceDetailRequest.ReduceStateTax;
            return objTransactionRequest;
        }
        #endregion Set Transaction Request Valute for Card Transaction
        #region Set Transaction Request Value For Refund Card Transaction
        /// <summary>
        /// Set transaction request value of card
        /// </summary>
        /// <param name="invoiceDetailRequest">TransactionRefundRequest</param>
        /// <param name="merchantInfoForTransaction">MerchantInfo</param>
        /// <param name="track2Data">string</param>
        /// <param name="AIDValue">string</param>
        /// <returns></returns>
        public TransactionRequest SetTransactionRequestValueForRefundCardTransaction(TransactionRefundRequest invoiceDetailRequest, TransactionInfo objTransactionData, MobilePaymentDetail paymentDetail, MerchantInfo merchantInfoForTransaction, string track2Data, string AIDValue)
        {
            // Builds a card refund with MessageType 3 from the refund request, the original
            // transaction and its payment detail. Exceptions, including those from decryption,
            // reach the caller.
            TransactionRequest owithObjTransactionRequest = new TransactionRequest();

            owithObjTransactionRequest.UserID = merchantInfoForTransaction.UserId;
            // The amount is the stored payment's PaidAmount with no tax or tip subtracted. No tax
            // fields are set, unlike in the sale builder.
            owithObjTransactionRequest.TransactionAmount = Convert.ToDouble(paymentDetail.PaidAmount);
            // The refund request carries the card number encrypted, and it is decrypted here, so
            // the outgoing request holds the decrypted number.
            owithObjTransactionRequest.CardNumber = EncryptManager.Decrypt(invoiceDetailRequest.CardDetail.CardNumber);
            owithObjTransactionRequest.ExpiryDate = invoiceDetailRequest.CardDetail.ExpiryDate;
            owithObjTransactionRequest.CardType = invoiceDetailRequest.CardDetail.CardType;
            owithObjTransactionRequest.CardCVV = invoiceDetailRequest.CardDetail.CVV == null ? string.Empty : invoiceDetailRequest.CardDetail.CVV;
            owithObjTransactionRequest.MID = merchantInfoForTransaction.MerchantId == null ? string.Empty : merchantInfoForTransaction.MerchantId;
            // TID comes from the merchant record rather than from a parameter.
            owithObjTransactionRequest.TID = merchantInfoForTransaction.TerminalId == null ? string.Empty : merchantInfoForTransaction.TerminalId;
            owithObjTransactionRequest.ZipCode = invoiceDetailRequest.CardDetail.ZipCode == null ? string.Empty : invoiceDetailRequest.CardDetail.ZipCode;
            // CardCountry comes from the original transaction's issuer flag: "usa" when
            // IsUSissureCard is set, empty otherwise.
            if (objTransactionData.IsUSissureCard)
            {
                owithObjTransactionRequest.CardCountry = "usa";
            }
            else
            {
                owithObjTransactionRequest.CardCountry = "";
            }
            // IsIVULotoIDGenerate is true only when the original transaction stored an IVULotoID
            // greater than 0.
            if (objTransactionData.IVULotoID > 0)
            {
                owithObjTransactionRequest.IsIVULotoIDGenerate = true;
            }
            else
            {
                owithObjTransactionRequest.IsIVULotoIDGenerate = false;
            }
            // The original transaction's SystemTrace is reused, and both branches give 0 for a
            // stored 0. Convert.ToInt32 throws if the stored value does not fit in an Int32.
            if (objTransactionData.SystemTrace == 0)
            {
                owithObjTransactionRequest.UserSystemTrace = 0;
            }
            else
            {
                owithObjTransactionRequest.UserSystemTrace = Convert.ToInt32(objTransactionData.SystemTrace);
            }
            owithObjTransactionRequest.FirstName = merchantInfoForTransaction.FirstName == null ? string.Empty : merchantInfoForTransaction.FirstName;
            owithObjTransactionRequest.EMailId = merchantInfoForTransaction.EmailId == null ? string.Empty : merchantInfoForTransaction.EmailId;
            owithObjTransactionRequest.MessageType = 3;
            owithObjTransactionRequest.EncryptedPIN = invoiceDetailRequest.CardDetail.Pin == null ? string.Empty : invoiceDetailRequest.CardDetail.Pin;
            owithObjTransactionRequest.PinFlag = string.IsNullOrEmpty(invoiceDetailRequest.CardDetail.Pin) ? 0 : 1;
            owithObjTransactionRequest.ChipInfo = invoiceDetailRequest.CardDetail.ICData;
            // As in the sale builder, a PIN refund puts PinKSN into SMID and forces
            // UserSystemTrace back to 0, replacing the original trace.
            if (owithObjTransactionRequest.PinFlag == 1)
            {
                owithObjTransactionRequest.SMID = invoiceDetailRequest.CardDetail.PinKSN;
                owithObjTransactionRequest.UserSystemTrace = 0;
            }
            if (!string.IsNullOrEmpty(track2Data))
            {
                owithObjTransactionRequest.Track2Data = track2Data;
            }
            else
            {
                owithObjTransactionRequest.Track2Data = invoiceDetailRequest.CardDetail.Track2Data == null ? string.Empty : invoiceDetailRequest.CardDetail.Track2Data;
            }
            owithObjTransactionRequest.Type = invoiceDetailRequest.CardDetail.Type;
            owithObjTransactionRequest.ChipType = invoiceDetailRequest.CardDetail.ChipType;
            owithObjTransactionRequest.AID = AIDValue;
            owithObjTransactionRequest.InvoiceNumber = invoiceDetailRequest.InvoiceNumber;
            // The tip flag and tip amount come from the stored payment detail, not from the refund
            // request. Null values convert to false and 0.
            owithObjTransactionRequest.IsTipAdjusted = Convert.ToBoolean(paymentDetail.IsTipAdjusted);
            owithObjTransactionRequest.TipAmount = Convert.ToDouble(paymentDetail.TipAmount);
            owithObjTransactionRequest.IsRetail = invoiceDetailRequest.IsRetail;
            owithObjTransactionRequest.IsLevel2 = invoiceDetailRequest.CardDetail.IsLevel2;
            if (!string.IsNullOrEmpty(invoiceDetailRequest.DeviceType))
            {
                owithObjTransactionRequest.DeviceModel = invoiceDetailRequest.DeviceType;
            }
            owithObjTransactionRequest.EmployeeId = invoiceDetailRequest.SubUserId;
            owithObjTransactionRequest.IsTaxesEnables = merchantInfoForTransaction.IsTaxesEnables;
            return owithObjTransactionRequest;
        }
        #endregion Set Transaction Request Value For Refund Card Transaction

        #region Set Transaction Request Value of Cash
        /// <summary>
        /// Set transaction request value of cash payment
        /// </summary>
        /// <param name="invoiceDetailRequest">InvoiceDetailsRequest</param>
        /// <param name="merchantInfoForTransaction">MerchantInfo</param>
        /// <param name="track2Data">string</param>
        /// <param name="AIDValue">string</param>
        /// <param name="TerminalIdData">string</param>
        /// <returns></returns>
        public TransactionRequest SetTransactionRequestValueForCash(InvoiceDetailsRequest invoiceDetailRequest, MerchantInfo merchantInfoForTransaction, string track2Data, string AIDValue, string TerminalIdData)
        {
            // Builds a cash request with no card, PIN or track data and with UserSystemTrace
            // always 0. Nothing is caught here.
            TransactionRequest objTransactionRequest = new TransactionRequest();
            objTransactionRequest.UserID = merchantInfoForTransaction.UserId;
            objTransactionRequest.MID = merchantInfoForTransaction.MerchantId == null ? string.Empty : merchantInfoForTransaction.MerchantId;
            objTransactionRequest.TID = TerminalIdData == null ? string.Empty : TerminalIdData;
            objTransactionRequest.UserSystemTrace = 0;
            objTransactionRequest.FirstName = merchantInfoForTransaction.FirstName == null ? string.Empty : merchantInfoForTransaction.FirstName;
            objTransactionRequest.EMailId = merchantInfoForTransaction.EmailId == null ? string.Empty : merchantInfoForTransaction.EmailId;
            // MessageType is 3 for a refund tender and 13 otherwise. With a null or empty
            // TenderType it is not assigned here and keeps the TransactionRequest default.
            if (!string.IsNullOrEmpty(invoiceDetailRequest.TenderType))
            {
                if (invoiceDetailRequest.TenderType.ToLower().Equals(MobileAppStaticValue.refund))
                {
                    objTransactionRequest.MessageType = 3;
                }
                else
                {
                    objTransactionRequest.MessageType = 13;
                }
            }
            objTransactionRequest.AID = AIDValue;
            objTransactionRequest.InvoiceNumber = invoiceDetailRequest.InvoiceNumber;
            objTransactionRequest.IsIVULotoIDGenerate = invoiceDetailRequest.IsIVULotoIDGenerate;
            // AuthCode is explicitly set to empty, so a cash request never carries an
            // authorisation code.
            objTransactionRequest.AuthCode = string.Empty;
            objTransactionRequest.IsRetail = invoiceDetailRequest.IsRetail;
            // Unlike the card builders, DeviceModel is copied even when DeviceType is null or
            // empty.
            objTransactionRequest.DeviceModel = invoiceDetailRequest.DeviceType;
            objTransactionRequest.EmployeeId = invoiceDetailRequest.SubUserId;
            double totalTax = invoiceDetailRequest.StateTax + invoiceDetailRequest.MunicipalTax + invoiceDetailRequest.ReduceStateTax;
            // The amount always starts from PaidAmount, even for a refund tender, whereas the card
            // builder starts refunds from TotalAmount. Example: PaidAmount 20.00, taxes 1.00 +
            // 0.20 + 0 and tip 0 give 18.80.
            objTransactionRequest.TransactionAmount = invoiceDetailRequest.PaidAmount - totalTax - Convert.ToDouble(invoiceDetailRequest.TipAmount);
            objTransactionRequest.StateTax = invoiceDetailRequest.StateTax;
            objTransactionRequest.MunicipalTax = invoiceDetailRequest.MunicipalTax;
            objTransactionRequest.ReduceStateTax = invoiceDetailRequest.ReduceStateTax;
            return objTransactionRequest;
        }
        #endregion Set Transaction Request Value 
        #region Set Transaction Request Value of ACH
        /// <summary>
        /// Set transaction request value of ACH payment
        /// </summary>
        /// <param name="objGenrateInvoiceByACHRequest">GenerateInvoiceByACHRequest</param>
        /// <param name="merchantInfoForTransaction">MerchantInfo</param>
        /// <param name="AIDValue">string</param>
        /// <returns></returns>

        public TransactionRequest SetTransactionRequestValueForACH(GenerateInvoiceByACHRequest objGenrateInvoiceByACHRequest, MerchantInfo merchantInfoForTransaction, string AIDValue)
        {
            // Builds an ACH request with MessageType 13 and UserSystemTrace 0. InvoiceDetails must
            // be non-null, or the accesses below throw to the caller.
            TransactionRequest objTransactionRequest = new TransactionRequest();
            objTransactionRequest.UserID = merchantInfoForTransaction.UserId;
            // TransactionAmount is the invoice's PaidAmount as given, with no tax or tip
            // subtracted, and no tax fields are set.
            objTransactionRequest.TransactionAmount = Convert.ToDouble(objGenrateInvoiceByACHRequest.InvoiceDetails.PaidAmount);
            objTransactionRequest.MID = merchantInfoForTransaction.MerchantId == null ? string.Empty : merchantInfoForTransaction.MerchantId;
            // TID comes from the merchant record, as in the refund builder.
            objTransactionRequest.TID = merchantInfoForTransaction.TerminalId == null ? string.Empty : merchantInfoForTransaction.TerminalId;
            objTransactionRequest.UserSystemTrace = 0;
            objTransactionRequest.FirstName = merchantInfoForTransaction.FirstName == null ? string.Empty : merchantInfoForTransaction.FirstName;
            objTransactionRequest.EMailId = merchantInfoForTransaction.EmailId == null ? string.Empty : merchantInfoForTransaction.EmailId;
            objTransactionRequest.MessageType = 13;
            objTransactionRequest.AID = AIDValue;
            objTransactionRequest.InvoiceNumber = objGenrateInvoiceByACHRequest.InvoiceDetails.InvoiceNumber;
            objTransactionRequest.IsIVULotoIDGenerate = objGenrateInvoiceByACHRequest.InvoiceDetails.IsIVULotoIDGenerate;
            return objTransactionRequest;
        }
        #endregion Set Transaction Request Valute 
    }
}
