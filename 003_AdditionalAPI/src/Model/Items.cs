namespace AdditionalAPI.Model
{
    /// <summary>
    /// Line item of a recurring payment; one item row is saved per entry under the invoice.
    /// </summary>
    public class Items
    {
        public string ItemName { get; set; }
    }

    /// <summary>
    /// Tax line of an item or of the order; the recurring setup keeps none of its fields.
    /// </summary>
    public class ItemTax
    {
    }

    /// <summary>
    /// Discount line of an item or of the order; the recurring setup keeps none of its fields.
    /// </summary>
    public class Item_Discount
    {
    }
}
