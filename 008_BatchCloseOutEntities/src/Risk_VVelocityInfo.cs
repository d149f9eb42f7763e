/*
 * Carries velocity figures for one merchant as plain auto-properties with no calculation, so
 * totals and counts arrive already computed. The debit amounts and counts are non-nullable, so an
 * unset value reads 0. The tickets, the fixed figures and DaysOpenPerWeek are nullable.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_VVelocityInfo
    {
        #region Public Properties

        /// <summary>
        /// Nullable Int32, so the tickets hold whole numbers only, unlike the decimal amounts
        /// below.
        /// </summary>
        public Int32? HighestTicket
        {
            get;
            set;
        }

        public Int32? AverageTicket
        {
            get;
            set;
        }

        public Int64 MerchantUniqueID
        {
            get;
            set;
        }

        public decimal MerchDebitPeriodAmount
        {
            get;
            set;
        }

        public Int64 MerchDebitPeriodCount
        {
            get;
            set;
        }

        public decimal MerchDebitSingleDayAmount
        {
            get;
            set;
        }

        public Int64 MerchDebitSingleDayCount
        {
            get;
            set;
        }

        public decimal MerchDebitSingleTransAmount
        {
            get;
            set;
        }
        public decimal? FixedAnnualTransaction
        {
            get;
            set;
        }
        public decimal? FixedAverageTransaction
        {
            get;
            set;
        }

        public int? DaysOpenPerWeek
        {
            get;
            set;
        }

        #endregion
    }
}
