/*
 * Entity Framework 6 data layer for the ticket database. NorbeLorDBEntities exposes one DbSet per
 * table, and the plain classes are its rows. CreateTicket, its two child tables and User are the
 * classes linked by navigation properties. The TicketDetails family, StanInTicket and the tax rows
 * share only integer or string id columns, so queries must join them by value. The context
 * requires a database-first model loaded through a named connection string and cannot build its
 * schema from these classes alone.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace NorbeLor.Entities
{
    public class CreateTicket
    {
        /// <summary>
        /// Both child collections start as empty HashSets, so a new ticket can take items and
        /// payments before it is saved without a null check.
        /// </summary>
        public CreateTicket()
        {
            ExternalPaymentToTicket = new HashSet<ExternalPaymentToTicket>();
            ItemToTicket = new HashSet<ItemToTicket>();
        }

        /// <summary>
        /// Non-nullable int that ExternalPaymentToTicket.TicketId and ItemToTicket.TicketId hold as
        /// int? to point back at this ticket.
        /// </summary>
        public int TicketId { get; set; }

        //Message
        public int? Code { get; set; }
        /// <summary>
        /// Code, Message, ResponseBody and status have the same four fields as
        /// Model.CreateTicket.Example, so a create-ticket reply can be stored beside the request
        /// values.
        /// </summary>
        public string Message { get; set; }

        public string ResponseBody { get; set; }
        public string status { get; set; }

        public string TicketName { get; set; }
        public string RevctrId { get; set; }
        public string EmployeeId { get; set; }
        public string OrderTypeId { get; set; }

        /// <summary>
        /// Nullable, so a ticket can exist with no owning User; the User navigation below describes
        /// the same link.
        /// </summary>
        public int? UserId { get; set; }
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// Being virtual lets EF substitute a proxy that loads the User on first access when lazy
        /// loading is enabled.
        /// </summary>
        public virtual User User { get; set; }

        public virtual ICollection<ExternalPaymentToTicket> ExternalPaymentToTicket { get; set; }
        public virtual ICollection<ItemToTicket> ItemToTicket { get; set; }
    }

    /// <summary>
    /// One row per external payment sent for a ticket; Amount and Tip are text, like the fields of
    /// AddExternalPaymentToTicketModel, so any sum needs parsing first.
    /// </summary>
    public class ExternalPaymentToTicket
    {
        public int Id { get; set; }
        /// <summary>
        /// Nullable pointer to CreateTicket.TicketId; the CreateTicket navigation at the end of the
        /// class is the same relationship.
        /// </summary>
        public int? TicketId { get; set; }

        //Message
        public int? Code { get; set; }
        public string Message { get; set; }
        public string status { get; set; }

        /// <summary>
        /// Stan is also stored as a string in StanInTicket and TicketDetails, with no navigation
        /// joining those rows to this one.
        /// </summary>
        public string Stan { get; set; }
        public string Response { get; set; }
        public string Amount { get; set; }
        public string Tip { get; set; }
        public string EmployeeId { get; set; }
        public string TenderType { get; set; }
        public DateTime? CreatedDate { get; set; }

        public virtual CreateTicket CreateTicket { get; set; }
    }

    /// <summary>
    /// One row per menu item added to a ticket, with the add-item reply kept in Code, Message,
    /// ResponseBody and status; MenuItemPrice is text, not a number.
    /// </summary>
    public class ItemToTicket
    {
        public int Id { get; set; }
        public int? TicketId { get; set; }

        //Message
        public int? Code { get; set; }
        public string Message { get; set; }
        public string ResponseBody { get; set; }
        public string status { get; set; }

        public string MenuItemId { get; set; }
        public string MenuLevelId { get; set; }
        public string MenuItemReference { get; set; }
        public string EmployeeId { get; set; }
        public string MenuItemPrice { get; set; }
        public string TenderType { get; set; }
        public DateTime? CreatedDate { get; set; }

        public virtual CreateTicket CreateTicket { get; set; }
    }

    /// <summary>
    /// Database-first EF context; each DbSet property is a table that LINQ queries run against.
    /// </summary>
    public class NorbeLorDBEntities : DbContext
    {
        /// <summary>
        /// The "name=" form makes EF read the connection string with that name from the application
        /// config; if no such entry exists, EF throws instead of creating a default database.
        /// </summary>
        public NorbeLorDBEntities()
            : base("name=NorbeLorDBEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // EF calls OnModelCreating only when building a Code First model, so this throw makes
            // the context fail unless the connection string carries database-first model metadata;
            // a new table must be added to that model, not only declared as a class here.
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<User> User { get; set; }
        public virtual DbSet<CreateTicket> CreateTicket { get; set; }
        public virtual DbSet<ExternalPaymentToTicket> ExternalPaymentToTicket { get; set; }
        public virtual DbSet<ItemToTicket> ItemToTicket { get; set; }
        public virtual DbSet<StanInTicket> StanInTicket { get; set; }
        public virtual DbSet<TicketDetails> TicketDetails { get; set; }
        public virtual DbSet<TicketDetailsDiscount> TicketDetailsDiscount { get; set; }
        public virtual DbSet<TicketDetailsPayments> TicketDetailsPayments { get; set; }
        public virtual DbSet<TicketDetailsRevenueCcenter> TicketDetailsRevenueCcenter { get; set; }
        public virtual DbSet<TicketDetailsServer> TicketDetailsServer { get; set; }
        public virtual DbSet<TicketDetailsTenderType> TicketDetailsTenderType { get; set; }
        public virtual DbSet<TicketDetailsTotals> TicketDetailsTotals { get; set; }
        public virtual DbSet<TicketItemsDetails> TicketItemsDetails { get; set; }
        public virtual DbSet<TicketDetailsfromPOS> TicketDetailsfromPOS { get; set; }

        /// <summary>
        /// Tax rows sit apart from the ticket tables; nothing in the context relates them to
        /// TicketDetails.
        /// </summary>
        public virtual DbSet<TaxRatesfromSimplicity> TaxRatesfromSimplicity { get; set; }
    }

    /// <summary>
    /// Pairs a ticket id, held as a string rather than CreateTicket's int, with a Stan value, plus
    /// creation and modification times.
    /// </summary>
    public class StanInTicket
    {
        public int Id { get; set; }
        public string TicketId { get; set; }
        public string Stan { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? ModifiedOn { get; set; }
    }

    /// <summary>
    /// Amounts and percentages are double? here, while the TicketDetails money columns are
    /// decimal?.
    /// </summary>
    public class TaxRatesfromSimplicity
    {
        public int Id { get; set; }
        /// <summary>
        /// i_ticket_id and i_ticket_item_id are non-nullable, so a new object carries 0 in each
        /// until set.
        /// </summary>
        public int i_ticket_id { get; set; }
        public int i_ticket_item_id { get; set; }
        public int i_tax_rate_id { get; set; }
        public double? c_amount { get; set; }
        public string s_tax_rate_name { get; set; }
        public double? f_tax_rate_pct { get; set; }
        public DateTime? dt_when { get; set; }
    }

    /// <summary>
    /// Header row for a ticket read from the POS; the discount, payment, totals, server and
    /// revenue-center rows carry an int? detail id column but no navigation, so relating them is
    /// done by value.
    /// </summary>
    public class TicketDetails
    {
        public int Id { get; set; }
        public int? code { get; set; }
        public string message { get; set; }
        public string check_id { get; set; }
        public string check_number { get; set; }
        public string check_sequence { get; set; }
        public DateTime? closed_datetime { get; set; }
        /// <summary>
        /// Text here, while GetAllTicketDetails.ResponseBody.guest_count is int?, so copying needs
        /// a conversion such as 4 becoming "4".
        /// </summary>
        public string guest_count { get; set; }
        /// <summary>
        /// Nullable counterpart of the non-nullable open flag in the ticket-detail reply models.
        /// </summary>
        public bool? S_Open { get; set; }
        public DateTime? opened_datetime { get; set; }
        public string order_type { get; set; }
        public string Tstatus { get; set; }
        public DateTime? CreatedDateTime { get; set; }
        /// <summary>
        /// String ticket id, unlike the int CreateTicket.TicketId, so comparing the two needs a
        /// conversion.
        /// </summary>
        public string TicketId { get; set; }
        public string Stan { get; set; }
    }

    public class TicketDetailsDiscount
    {
        public int Id { get; set; }
        public int? TicketDetailId { get; set; }
        /// <summary>
        /// decimal? here against double? in GetAllTicketDetails.Discount; C# has no implicit
        /// double-to-decimal conversion, so copying needs a cast, e.g. (decimal)2.5 gives 2.5m.
        /// </summary>
        public decimal? discount_amount { get; set; }
        public int? discount_id { get; set; }
        public string discount_name { get; set; }
        public int? dtl_id { get; set; }
        /// <summary>
        /// String column, while AddDiscount.Discount.reference is object and can hold any JSON
        /// value.
        /// </summary>
        public string reference { get; set; }
        public DateTime? CreatedDate { get; set; }
    }

    /// <summary>
    /// Item rows for a POS ticket; c_price and c_grand_total are stored as text, and
    /// i_ticket_item_id is non-nullable.
    /// </summary>
    public class TicketDetailsfromPOS
    {
        public int Id { get; set; }
        public int? i_ticket_id { get; set; }
        public int i_ticket_item_id { get; set; }
        public string s_long_name { get; set; }
        public int? i_menu_item_id { get; set; }
        public string s_class_name { get; set; }
        public string c_price { get; set; }
        public string c_grand_total { get; set; }
        public string i_Location_id { get; set; }
        public int? UserId { get; set; }
        public DateTime? dt_when { get; set; }
    }

    /// <summary>
    /// account_last_four is text; amount and tip are decimal?, unlike the double? values in the
    /// reply models.
    /// </summary>
    public class TicketDetailsPayments
    {
        public int Id { get; set; }
        public string account_last_four { get; set; }
        public decimal? amount { get; set; }
        public int? ticketDetail_id { get; set; }
        public int? dtl_id { get; set; }
        public DateTime? Datetimestamp { get; set; }
        public decimal? tip { get; set; }
        public DateTime? CreatedDate { get; set; }
    }

    /// <summary>
    /// Rev_Id is the non-nullable int here, and Id is a separate nullable column.
    /// </summary>
    public class TicketDetailsRevenueCcenter
    {
        public int Rev_Id { get; set; }
        public int? Id { get; set; }
        public string name { get; set; }
        public int? TicketDetail_id { get; set; }
        public DateTime? CreatedDate { get; set; }
    }

    /// <summary>
    /// serverId is the non-nullable int, and id is a separate nullable column beside the first and
    /// last names.
    /// </summary>
    public class TicketDetailsServer
    {
        public int serverId { get; set; }
        public int? id { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public int? TicketDetail_id { get; set; }
        public DateTime? CreatedDate { get; set; }
        
    }

    /// <summary>
    /// payment_Id is int? with no navigation to TicketDetailsPayments; Ttype is the column for the
    /// tender type string.
    /// </summary>
    public class TicketDetailsTenderType
    {
        public int TenderTypeId { get; set; }
        public int? payment_Id { get; set; }
        public bool? Allows_tips { get; set; }
        public string Name { get; set; }
        public int? Obj_num { get; set; }
        public int? Tmed_Seq { get; set; }
        public string Ttype { get; set; }
        public DateTime? CreatedDate { get; set; }
    }

    /// <summary>
    /// Every total is decimal?, so a missing value stays null rather than 0.
    /// </summary>
    public class TicketDetailsTotals
    {
        public int Id { get; set; }
        public decimal? amount_due { get; set; }
        public decimal? discount_total { get; set; }
        public decimal? other_charges { get; set; }
        public decimal? payment_total { get; set; }
        public decimal? service_charges { get; set; }
        public decimal? subtotal { get; set; }
        public decimal? tax { get; set; }
        public int? TicketDetail_id { get; set; }
        public DateTime? CreatedDate { get; set; }
    }

    /// <summary>
    /// Line items of a ticket; TickedId is a string, and ticketDetail_id is an int? with no
    /// navigation.
    /// </summary>
    public class TicketItemsDetails
    {
        public int Id { get; set; }
        public int? dtl_id { get; set; }
        public int? item_id { get; set; }
        public int? item_seq { get; set; }
        public int? ticketDetail_id { get; set; }
        public string menu_price { get; set; }
        public string name { get; set; }
        public string parent_item_seq { get; set; }
        /// <summary>
        /// price is decimal? while menu_price beside it is text, so a line holds two price forms.
        /// </summary>
        public decimal? price { get; set; }
        public string price_level { get; set; }
        public int? quantity { get; set; }
        public DateTime? Datetimestamp { get; set; }
        /// <summary>
        /// Non-nullable, so every row must carry a void flag; a new object defaults to false.
        /// </summary>
        public bool void_flag { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string TickedId { get; set; }
    }

    public class User
    {
        /// <summary>
        /// Starts CreateTicket as an empty HashSet so tickets can be attached to a new user before
        /// saving.
        /// </summary>
        public User()
        {
            CreateTicket = new HashSet<CreateTicket>();
        }

        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }

        public DateTime? CreatedOn { get; set; }
        
        public string CreatedBy { get; set; }

        public DateTime? ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }

        /// <summary>
        /// Credit and debit merchant and terminal ids are plain strings with no format enforced
        /// here.
        /// </summary>
        public string CreditMerchantID { get; set; }

        public string CreditTerminalID { get; set; }
        public string DebitMerchantID { get; set; }
        public string DebitTerminalID { get; set; }
        public bool IsActive { get; set; }
        public string CustomerNumber { get; set; }
        public string EcomUrl { get; set; }
        public int LaneNumber { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string MerchantZipCode { get; set; }
        public string CountryCode { get; set; }
        public string CurrencyCode { get; set; }
        /// <summary>
        /// SystemTrace and RetrievalRefNo are non-nullable ints, so a new User starts both at 0.
        /// </summary>
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public bool IsTaxesEnables { get; set; }
        /// <summary>
        /// SaleTax, MunicipalTaxs and ServiceTax are double, while ReducedStateTax is decimal.
        /// </summary>
        public double SaleTax { get; set; }
        public double MunicipalTaxs { get; set; }
        public DateTime? PasswordResetOn { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        public bool? IsTaxAutoCalculate { get; set; }
        public double ServiceTax { get; set; }
        public bool IsServiceTax { get; set; }
        public bool IsPartialAuth { get; set; }
        public bool? IsAllowLotoGeneration { get; set; }
        public string Token { get; set; }
        public bool? TokenStatus { get; set; }
        public DateTime? TokenCreatedDate { get; set; }

        public bool? isAutoHost { get; set; }
        /// <summary>
        /// Nullable time of day paired with the nullable isAutoHost flag.
        /// </summary>
        public TimeSpan? AutoHostTime { get; set; }
        public bool? IsOptBlue { get; set; }
        public string ZPK { get; set; }
        public string SessionPINKeyCheckValue { get; set; }
        public string SessionMACKeyCheckValue { get; set; }
        public string SessionDATAKeyCheckValue { get; set; }
        public int? CardType { get; set; }
        public bool? IsBelviriaGo { get; set; }
        public string PhoneNumber { get; set; }
        public string BackgroundImagePath { get; set; }
        public string LogoImagePath { get; set; }
        public bool IsBarred { get; set; }
        public decimal ReducedStateTax { get; set; }
        public bool IsReducedStateTax { get; set; }
        public string LocationID { get; set; }
        /// <summary>
        /// Inverse side of CreateTicket.User, filled through CreateTicket.UserId.
        /// </summary>
        public virtual ICollection<CreateTicket> CreateTicket { get; set; }
    }
}
