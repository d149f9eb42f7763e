/*
 * Holds one response file flattened into a single row: header fields, then three repeated detail
 * groups, then trailer fields ending in _TRAILER. All fields are strings except Id and
 * CreatedDate. The later groups reuse the first group's field names with numeric suffixes, but the
 * suffix does not always match the group's position, so fields must be read by where they sit in a
 * group.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class ElvibexRESPN
    {
        public int Id { get; set; }
        public string RECORD_TYPE { get; set; }
        public string APPLICATION_SYSTEM_CODE { get; set; }
        public string FILE_TYPE_CODE { get; set; }
        public string FILE_CREATION_DATE { get; set; }
        public string SAID { get; set; }
        public string DATATYPE { get; set; }
        public string CLIENT_AREA { get; set; }
        /// <summary>
        /// The first detail group runs from DTL_REC_TYPE to INQUIRY_MARK. CM_NUMBER2 belongs to
        /// this group, not to the second.
        /// </summary>
        public string DTL_REC_TYPE { get; set; }
        public string SEQ_NUMBER { get; set; }
        public string CM_NUMBER { get; set; }
        public string CASE_NUMBER { get; set; }
        public string SE_NUMBER { get; set; }
        public string CM_NUMBER2 { get; set; }
        public string CM_NAME { get; set; }
        public string INQUIRY_CASE_NUMBER { get; set; }
        public string INQUIRY_ACTION_NUMBER { get; set; }
        public string ELVIBEX_ID { get; set; }
        public string INQUIRY_ACTION_RESOLUTION_CODE { get; set; }
        public string DOLLAR_AMOUNT { get; set; }
        public string DATE_ACTION_TAKEN { get; set; }
        public string SUPPORT_SENT { get; set; }
        public string SE_TRACKING { get; set; }
        public string RESPONSE_EXPLANATION_1 { get; set; }
        public string REFERENCE_NUMBER { get; set; }
        public string TRIUMPH_AREA { get; set; }
        public string CM_ACCOUNT_NUM_EXD { get; set; }
        public string INQUIRY_MARK { get; set; }
        /// <summary>
        /// The second detail group mostly uses suffix 2, but its CM number is CM_NUMBER3 and its
        /// mark is INQUIRY_MARK1.
        /// </summary>
        public string DTL_REC_TYPE2 { get; set; }
        public string SEQ_NUMBER2 { get; set; }
        public string CM_NUMBER3 { get; set; }
        public string CASE_NUMBER2 { get; set; }
        public string RESPONSE_EXPLANATION_2 { get; set; }
        public string CM_ACCOUNT_NUM_EXD2 { get; set; }
        public string INQUIRY_MARK1 { get; set; }
        /// <summary>
        /// The third detail group mostly uses suffix 3, but its CM number field is CM_NUMBER4.
        /// </summary>
        public string DTL_REC_TYPE3 { get; set; }
        public string SEQ_NUMBER3 { get; set; }
        public string CM_NUMBER4 { get; set; }
        public string CASE_NUMBER3 { get; set; }
        public string RESPONSE_EXPLANATION_3 { get; set; }
        public string CM_ACCOUNT_NUM_EXD3 { get; set; }
        public string INQUIRY_MARK3 { get; set; }
        public string RECORD_TYPE_TRAILER { get; set; }
        public string APPLICATION_SYSTEM_CODE_TRAILER { get; set; }
        public string FILE_TYPE_CODE_TRAILER { get; set; }
        public string FILE_CREATION_DATE_TRAILER { get; set; }
        /// <summary>
        /// The record totals are strings, so comparing them with a count of rows needs parsing
        /// first.
        /// </summary>
        public string ELVIBEX_TOTAL_RECORDS { get; set; }
        public string SE_TOTAL_RECORDS_TRAILER { get; set; }
        public string SAID_TRAILER { get; set; }
        public string DATATYPE_TRAILER { get; set; }
        /// <summary>
        /// CreatedDate is a non-nullable DateTime, so an unset value reads as DateTime.MinValue and
        /// not as null.
        /// </summary>
        public System.DateTime CreatedDate { get; set; }
    }
}
