/*
 * Describes menu items. RootObjects wraps a list of ResponseBody entries, and each entry nests
 * item flags, category, class and modifier-group objects, price levels, and allowed and required
 * modifier lists. None of the classes has behaviour. Lists and nested references stay null unless
 * filled, so code that enumerates them must check for null first. Several members are typed
 * object, so their contents need inspection before use.
 */
using System.Collections.Generic;

namespace NorbeLor.Model.GetMenu
{
    public class AllowedModifier
    {
        public bool allowed { get; set; }
        public bool default1 { get; set; }
        public int id { get; set; }
        /// <summary>
        /// AllowedModifier.maximum is object while RequiredModifier.maximum is int?, so code that
        /// treats both modifier kinds alike must convert this one first.
        /// </summary>
        public object maximum { get; set; }
        public int minimum { get; set; }
        public string name { get; set; }
        public bool required { get; set; }
    }

    public class ItemDetails
    {
        public bool is_beverage { get; set; }
        public bool is_condiment { get; set; }
        public bool is_food { get; set; }
        public bool is_retail { get; set; }
    }

    public class MenuItemCategory
    {
        public string group_name { get; set; }
        /// <summary>
        /// MenuItemCategory ids are non-nullable and read as 0 when unset, whereas MenuItemClass
        /// below uses int? and keeps null.
        /// </summary>
        public int id { get; set; }
        public int pos_id { get; set; }
    }

    public class MenuItemClass
    {
        public int? id { get; set; }
        public string name { get; set; }
        public int? pos_id { get; set; }
    }

    public class ModifierGroupMembership
    {
        public int id { get; set; }
        public string name { get; set; }
        public int pos_id { get; set; }
    }

    /// <summary>
    /// Only price and id are typed numbers here; name and pos_id are object and may hold any value.
    /// </summary>
    public class PriceLevel
    {
        public int id { get; set; }
        public object name { get; set; }
        public object pos_id { get; set; }
        public double price { get; set; }
    }

    public class RequiredModifier
    {
        public bool allowed { get; set; }
        public bool default1 { get; set; }
        public int id { get; set; }
        public int? maximum { get; set; }
        public int minimum { get; set; }
        public string name { get; set; }
        public bool required { get; set; }
    }

    public class ResponseBody
    {
        public IList<AllowedModifier> allowed_modifiers { get; set; }
        /// <summary>
        /// Entries are plain objects, so each element must be inspected or cast before use.
        /// </summary>
        public IList<object> default_modifiers { get; set; }
        public int id { get; set; }
        public bool in_stock { get; set; }
        public ItemDetails item_details { get; set; }
        public IList<MenuItemCategory> menu_item_category { get; set; }
        public MenuItemClass menu_item_class { get; set; }
        public ModifierGroupMembership modifier_group_membership { get; set; }
        /// <summary>
        /// modifiers is an untyped object that sits alongside the typed allowed and required lists;
        /// the modifiers_allowed flag is set separately from it.
        /// </summary>
        public object modifiers { get; set; }
        public bool modifiers_allowed { get; set; }
        public string name { get; set; }
        public bool open { get; set; }
        public int pos_id { get; set; }
        /// <summary>
        /// The single price is nullable, and price_levels can carry further prices; the two are
        /// filled independently.
        /// </summary>
        public double? price { get; set; }
        public IList<PriceLevel> price_levels { get; set; }
        public IList<RequiredModifier> required_modifiers { get; set; }
    }

    public class RootObjects
    {
        public int code { get; set; }
        public object message { get; set; }
        public IList<ResponseBody> response_body { get; set; }
        public string status { get; set; }
    }
}
