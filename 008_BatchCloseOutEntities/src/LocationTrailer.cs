/*
 * Holds the closing totals for one merchant location on a funded or load date. Record groups are
 * named by a three-digit suffix. Most groups have a nullable decimal count, a sign string and a
 * nullable decimal amount, while 002 and 014 carry only a count. The suffixes are not declared in
 * numeric order: 011 to 013, 022, 024, 032 to 034, 040 and 042 come after 046.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class LocationTrailer
    {
        /// <summary>
        /// LocationTrailerId is the only non-nullable numeric field, and every other number is
        /// nullable.
        /// </summary>
        public int LocationTrailerId { get; set; }
        /// <summary>
        /// RecordType, HierarchyID and HierarchyLevelNo lead the row in the same order as the other
        /// location classes.
        /// </summary>
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string StoreNumber { get; set; }
        public string ExternalID { get; set; }
        /// <summary>
        /// The funded or load date is text, so this class neither parses nor orders it.
        /// </summary>
        public string FundedDateLoadDate { get; set; }
        /// <summary>
        /// 002 has a count but no sign or amount, so it cannot be summed with the money groups.
        /// </summary>
        public Nullable<decimal> RecordsCount002 { get; set; }
        /// <summary>
        /// From 003 on, each group stores an unsigned amount beside its sign. Adding groups 003 and
        /// 004, for example, means applying each group's sign to its amount first.
        /// </summary>
        public Nullable<decimal> RecordsCount003 { get; set; }
        public string RecordsAmountSign003 { get; set; }
        /// <summary>
        /// A null amount and a zero amount are different values, so code that totals groups must
        /// decide how to treat null.
        /// </summary>
        public Nullable<decimal> RecordsAmount003 { get; set; }
        public Nullable<decimal> RecordsCount004 { get; set; }
        public string RecordsAmountSign004 { get; set; }
        public Nullable<decimal> RecordsAmount004 { get; set; }
        public Nullable<decimal> RecordsCount005 { get; set; }
        public string RecordsAmountSign005 { get; set; }
        public Nullable<decimal> RecordsAmount005 { get; set; }
        public Nullable<decimal> RecordsCount006 { get; set; }
        public string RecordsAmountSign006 { get; set; }
        public Nullable<decimal> RecordsAmount006 { get; set; }
        public Nullable<decimal> RecordsCount007 { get; set; }
        public string RecordsAmountSign007 { get; set; }
        public Nullable<decimal> RecordsAmount007 { get; set; }
        public Nullable<decimal> RecordsCount008 { get; set; }
        public string RecordsAmountSign008 { get; set; }
        public Nullable<decimal> RecordsAmount008 { get; set; }
        public Nullable<decimal> RecordsCount009 { get; set; }
        public string RecordsAmountSign009 { get; set; }
        public Nullable<decimal> RecordsAmount009 { get; set; }
        public Nullable<decimal> RecordsCount010 { get; set; }
        public string RecordsAmountSign010 { get; set; }
        public Nullable<decimal> RecordsAmount010 { get; set; }
        /// <summary>
        /// After 010 the suffixes jump to 021, then 029 to 031, 038, 039, 041, 045 and 046;
        /// suffixes not listed have no fields in this class.
        /// </summary>
        public Nullable<decimal> RecordsCount021 { get; set; }
        public string RecordsAmountSign021 { get; set; }
        public Nullable<decimal> RecordsAmount021 { get; set; }
        public Nullable<decimal> RecordsCount029 { get; set; }
        public string RecordsAmountSign029 { get; set; }
        public Nullable<decimal> RecordsAmount029 { get; set; }
        public Nullable<decimal> RecordsCount030 { get; set; }
        public string RecordsAmountSign030 { get; set; }
        public Nullable<decimal> RecordsAmount030 { get; set; }
        public Nullable<decimal> RecordsCount031 { get; set; }
        public string RecordsAmountSign031 { get; set; }
        public Nullable<decimal> RecordsAmount031 { get; set; }
        public Nullable<decimal> RecordsCount038 { get; set; }
        public string RecordsAmountSign038 { get; set; }
        public Nullable<decimal> RecordsAmount038 { get; set; }
        public Nullable<decimal> RecordsCount039 { get; set; }
        public string RecordsAmountSign039 { get; set; }
        public Nullable<decimal> RecordsAmount039 { get; set; }
        public Nullable<decimal> RecordsCount041 { get; set; }
        public string RecordsAmountSign041 { get; set; }
        public Nullable<decimal> RecordsAmount041 { get; set; }
        public Nullable<decimal> RecordsCount045 { get; set; }
        public string RecordsAmountSign045 { get; set; }
        public Nullable<decimal> RecordsAmount045 { get; set; }
        public Nullable<decimal> RecordsCount046 { get; set; }
        public string RecordsAmountSign046 { get; set; }
        public Nullable<decimal> RecordsAmount046 { get; set; }
        /// <summary>
        /// A second run of groups starts here at 011, so code that reads fields in declaration
        /// order sees 046 and then 011.
        /// </summary>
        public Nullable<decimal> RecordsCount011 { get; set; }
        public string RecordsAmountSign011 { get; set; }
        public Nullable<decimal> RecordsAmount011 { get; set; }
        public Nullable<decimal> RecordsCount012 { get; set; }
        public string RecordsAmountSign012 { get; set; }
        public Nullable<decimal> RecordsAmount012 { get; set; }
        public Nullable<decimal> RecordsCount013 { get; set; }
        public string RecordsAmountSign013 { get; set; }
        public Nullable<decimal> RecordsAmount013 { get; set; }
        /// <summary>
        /// 022 and 024 skip 023, and 032 to 034 are followed by 040 and 042.
        /// </summary>
        public Nullable<decimal> RecordsCount022 { get; set; }
        public string RecordsAmountSign022 { get; set; }
        public Nullable<decimal> RecordsAmount022 { get; set; }
        public Nullable<decimal> RecordsCount024 { get; set; }
        public string RecordsAmountSign024 { get; set; }
        public Nullable<decimal> RecordsAmount024 { get; set; }
        public Nullable<decimal> RecordsCount032 { get; set; }
        public string RecordsAmountSign032 { get; set; }
        public Nullable<decimal> RecordsAmount032 { get; set; }
        public Nullable<decimal> RecordsCount033 { get; set; }
        public string RecordsAmountSign033 { get; set; }
        public Nullable<decimal> RecordsAmount033 { get; set; }
        public Nullable<decimal> RecordsCount034 { get; set; }
        public string RecordsAmountSign034 { get; set; }
        public Nullable<decimal> RecordsAmount034 { get; set; }
        public Nullable<decimal> RecordsCount040 { get; set; }
        public string RecordsAmountSign040 { get; set; }
        public Nullable<decimal> RecordsAmount040 { get; set; }
        public Nullable<decimal> RecordsCount042 { get; set; }
        public string RecordsAmountSign042 { get; set; }
        public Nullable<decimal> RecordsAmount042 { get; set; }
        /// <summary>
        /// RecordsCount014 is the last group and, like 002, has only a count with no sign or
        /// amount.
        /// </summary>
        public Nullable<decimal> RecordsCount014 { get; set; }
        /// <summary>
        /// Filler and CreatedOn end the row, as in the other location summary classes.
        /// </summary>
        public string Filler { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
