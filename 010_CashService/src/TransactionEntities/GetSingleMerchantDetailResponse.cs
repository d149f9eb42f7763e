/*
 * Nests the shape of a single merchant record inside GetSingleMerchantDetailResponse, which has no
 * members of its own. RootObject is the record, and every other nested class is a link or id
 * holder it points to. Code outside the class must use qualified names such as
 * GetSingleMerchantDetailResponse.RootObject.
 */
using System.Web;

namespace CashService.TransactionEntities
{
    public class GetSingleMerchantDetailResponse
    {

        /// <summary>
        /// Inside the outer class, this nested Orders hides the namespace-level Orders. RootObject
        /// below is likewise a different type from the namespace-level RootObject, so changing one
        /// leaves the other untouched.
        /// </summary>
        public class Orders
        {
            public string href { get; set; }
        }

        public class Owner
        {
            public string href { get; set; }
            public string id { get; set; }
            public Orders orders { get; set; }
        }

        public class Address
        {
            public string href { get; set; }
        }

        public class MerchantPlan
        {
            public string id { get; set; }
        }

        /// <summary>
        /// Gateway has no properties, so a RootObject can record only whether a gateway object is
        /// present, not any values in it.
        /// </summary>
        public class Gateway
        {
        }

        public class Tenders
        {
            public string href { get; set; }
        }

        public class Shifts
        {
            public string href { get; set; }
        }

        public class Orders2
        {
            public string href { get; set; }
        }

        public class Payments
        {
            public string href { get; set; }
        }

        public class TaxRates
        {
            public string href { get; set; }
        }

        public class Printers
        {
            public string href { get; set; }
        }

        public class ModifierGroups
        {
            public string href { get; set; }
        }

        public class OrderTypes
        {
            public string href { get; set; }
        }

        public class Reseller
        {
            public string id { get; set; }
        }

        public class OpeningHours
        {
            public string href { get; set; }
        }

        /// <summary>
        /// Apart from the href, id and name strings and the long createdTime, every member is a
        /// nested object that stays null until assigned.
        /// </summary>
        public class RootObject
        {
            public string href { get; set; }
            public string id { get; set; }
            public string name { get; set; }
            public Owner owner { get; set; }
            public Address address { get; set; }
            public MerchantPlan merchantPlan { get; set; }
            public long createdTime { get; set; }
            public Gateway gateway { get; set; }
            public Tenders tenders { get; set; }
            public Shifts shifts { get; set; }
            public Orders2 orders { get; set; }
            public Payments payments { get; set; }
            public TaxRates taxRates { get; set; }
            public Printers printers { get; set; }
            public ModifierGroups modifierGroups { get; set; }
            public OrderTypes orderTypes { get; set; }
            public Reseller reseller { get; set; }
            /// <summary>
            /// opening_hours keeps its underscore, unlike the other member names.
            /// </summary>
            public OpeningHours opening_hours { get; set; }
        }



    }
}
