/*
 * Carries snake_case fields for a sign-up update: dba, names, phone, address parts, is_active,
 * timezone and merchant_id. All of them are strings, so is_active travels as text rather than as a
 * bool.
 */
namespace MobileApp.Model
{
    public class UpdateTapSignUpRequestData
    {
        public string dba { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string phone_number { get; set; }
        public string country { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string zip { get; set; }
        public string is_active { get; set; }
        public string timezone { get; set; }
        public string merchant_id { get; set; }
    }
}
