/*
 * Result row holding one string Value and no other members.
 */
using System.ComponentModel.DataAnnotations;

namespace ECommerce.Entities
{
    public partial class SplitString_Result
    {
        public string Value { get; set; }
    }
}
