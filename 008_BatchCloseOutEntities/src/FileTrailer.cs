/*
 * Trailer record for a hierarchy and date. For a set of numbered groups it holds a count, and for
 * many of them also a sign string and an amount, plus filler and a creation time. Each group is a
 * RecordsCountNNN property, often joined by RecordsAmountSignNNN and RecordsAmountNNN with the
 * same three-digit suffix. Like the other file records it only carries values, computing no totals
 * and checking nothing.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class FileTrailer
    {
        public int FileTrailerID { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string Date { get; set; }
        /// <summary>
        /// Counts are nullable decimals, so a group absent from a record can stay null instead of
        /// zero. RecordsCount001 and RecordsCount002 have no sign or amount beside them.
        /// </summary>
        public decimal? RecordsCount001 { get; set; }
        public decimal? RecordsCount002 { get; set; }
        public decimal? RecordsCount003 { get; set; }
        /// <summary>
        /// In each triple the sign is a separate string and the decimal amount holds no sign. The
        /// signed value for a suffix comes from both fields together, for example
        /// RecordsAmountSign003 with RecordsAmount003.
        /// </summary>
        public string RecordsAmountSign003 { get; set; }
        public decimal? RecordsAmount003 { get; set; }
        public decimal? RecordsCount004 { get; set; }
        public string RecordsAmountSign004 { get; set; }
        public decimal? RecordsAmount004 { get; set; }
        public decimal? RecordsCount005 { get; set; }
        public string RecordsAmountSign005 { get; set; }
        public decimal? RecordsAmount005 { get; set; }
        public decimal? RecordsCount006 { get; set; }
        public string RecordsAmountSign006 { get; set; }
        public decimal? RecordsAmount006 { get; set; }
        public decimal? RecordsCount007 { get; set; }
        public string RecordsAmountSign007 { get; set; }
        public decimal? RecordsAmount007 { get; set; }
        public decimal? RecordsCount008 { get; set; }
        public string RecordsAmountSign008 { get; set; }
        public decimal? RecordsAmount008 { get; set; }
        public decimal? RecordsCount009 { get; set; }
        public string RecordsAmountSign009 { get; set; }
        public decimal? RecordsAmount009 { get; set; }
        public decimal? RecordsCount010 { get; set; }
        public string RecordsAmountSign010 { get; set; }
        public decimal? RecordsAmount010 { get; set; }
        public decimal? RecordsCount021 { get; set; }
        public string RecordsAmountSign021 { get; set; }
        public decimal? RecordsAmount021 { get; set; }
        public decimal? RecordsCount029 { get; set; }
        public string RecordsAmountSign029 { get; set; }
        public decimal? RecordsAmount029 { get; set; }
        public decimal? RecordsCount030 { get; set; }
        public string RecordsAmountSign030 { get; set; }
        public decimal? RecordsAmount030 { get; set; }
        public decimal? RecordsCount031 { get; set; }
        public string RecordsAmountSign031 { get; set; }
        public decimal? RecordsAmount031 { get; set; }
        public decimal? RecordsCount045 { get; set; }
        public string RecordsAmountSign045 { get; set; }
        public decimal? RecordsAmount045 { get; set; }
        public decimal? RecordsCount046 { get; set; }
        public string RecordsAmountSign046 { get; set; }
        public decimal? RecordsAmount046 { get; set; }
        /// <summary>
        /// The suffixes are not declared in numeric order: 011 to 013 follow 046, so find or add a
        /// group by name rather than by position.
        /// </summary>
        public decimal? RecordsCount011 { get; set; }
        public string RecordsAmountSign011 { get; set; }
        public decimal? RecordsAmount011 { get; set; }
        public decimal? RecordsCount012 { get; set; }
        public string RecordsAmountSign012 { get; set; }
        public decimal? RecordsAmount012 { get; set; }
        public decimal? RecordsCount013 { get; set; }
        public string RecordsAmountSign013 { get; set; }
        public decimal? RecordsAmount013 { get; set; }
        public decimal? RecordsCount022 { get; set; }
        public string RecordsAmountSign022 { get; set; }
        public decimal? RecordsAmount022 { get; set; }
        public decimal? RecordsCount024 { get; set; }
        public string RecordsAmountSign024 { get; set; }
        public decimal? RecordsAmount024 { get; set; }
        public decimal? RecordsCount032 { get; set; }
        public string RecordsAmountSign032 { get; set; }
        public decimal? RecordsAmount032 { get; set; }
        public decimal? RecordsCount033 { get; set; }
        public string RecordsAmountSign033 { get; set; }
        public decimal? RecordsAmount033 { get; set; }
        public decimal? RecordsCount034 { get; set; }
        public string RecordsAmountSign034 { get; set; }
        public decimal? RecordsAmount034 { get; set; }
        /// <summary>
        /// From here through RecordsCount999 only counts are stored, with no sign or amount, for
        /// suffixes 014 to 017, 023, 025, 035 to 037 and 999.
        /// </summary>
        public decimal? RecordsCount014 { get; set; }
        public decimal? RecordsCount015 { get; set; }
        public decimal? RecordsCount016 { get; set; }
        public decimal? RecordsCount017 { get; set; }
        public decimal? RecordsCount023 { get; set; }
        public decimal? RecordsCount025 { get; set; }
        public decimal? RecordsCount035 { get; set; }
        public decimal? RecordsCount036 { get; set; }
        public decimal? RecordsCount037 { get; set; }
        public decimal? RecordsCount999 { get; set; }
        public string Filler { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// The 050 and 049 triples sit after CreatedOn, and 050 is declared before 049.
        /// </summary>
        public decimal? RecordsCount050 { get; set; }
        public string RecordsAmountSign050 { get; set; }
        public decimal? RecordsAmount050 { get; set; }
        public decimal? RecordsCount049 { get; set; }
        public string RecordsAmountSign049 { get; set; }
        public decimal? RecordsAmount049 { get; set; }

    }
}
