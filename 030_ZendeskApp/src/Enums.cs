/*
 * Groups the ticket Status enum with an extension method that turns any enum value into the text
 * of its Description attribute.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace ZendeskApp
{
    public static class Enums
    {
        public enum Status
        {
            [Description("New")]
            New = 1,
            [Description("Open")]
            Open = 2,
            [Description("Pending")]
            Pending = 3,
            [Description("On-Hold")]
            OnHold = 4,
            [Description("Solved")]
            Solved = 5,
            [Description("Closed")]
            Closed = 6
        }

        /// <summary>
        /// Finds the enum member whose integer value equals e and returns its Description text. It
        /// returns null for non-enums, for values with no named member and for members without the
        /// attribute. Example: Status.OnHold gives 4, which matches member OnHold and returns
        /// "On-Hold"; (Status)0 matches nothing and gives null.
        /// </summary>
        public static string GetDescription<T>(this T e) where T : IConvertible
        {
            if (e is Enum)
            {
                Type type = e.GetType();
                foreach (int val in Enum.GetValues(type))
                {
                    if (val == e.ToInt32(CultureInfo.InvariantCulture))
                    {
                        if (type.GetMember(type.GetEnumName(val))[0].GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault() is DescriptionAttribute attribute)
                        {
                            return attribute.Description;
                        }
                    }
                }
            }
            return null;
        }
    }
}
