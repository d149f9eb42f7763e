/*
 * Renders a DataTable as a plain-text grid. AddSNoColumn can first prepend a 1-based serial-number
 * column; DataTableToText then draws a border, a header row and one line per data row, fitting
 * each cell to its given width with the private padding helpers. Decimal columns are
 * right-aligned, all other columns left-aligned, and headers get a two-space indent.
 */
using log4net;
using log4net.Core;
using System;
using System.Linq;
using System.Text;
using System.Transactions;
using System.Xml.Serialization;

namespace CashService.Utility
{
    public class Helper
    {
        /// <summary>
        /// Modifies and returns the same table; if an SNo column already exists nothing changes, so
        /// repeated calls do not renumber. Rows are numbered from 1 in their current order.
        /// </summary>
        public static System.Data.DataTable AddSNoColumn(System.Data.DataTable dt)
        {
            System.Data.DataColumn dc = new System.Data.DataColumn();
            dc.ColumnName = "SNo";
            dc.DataType = typeof(int);
            if (!dt.Columns.Contains("SNo"))
            {
                dt.Columns.Add(dc);
                dc.SetOrdinal(0);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i][0] = i + 1;
                }
            }
            return dt;
        }

        //To convert the DataTable into a Text
        //Using the Integer Params to set the width....
        //it should match the columns count
        public static string DataTableToText(System.Data.DataTable dt, params int[] width)
        {
            System.Text.StringBuilder Txt = new System.Text.StringBuilder();
            // A mismatch between width count and column count returns an empty string instead of
            // throwing.
            if (dt.Columns.Count == width.Length)
            {
                string Line = "+";
                string Title = "|";
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // Widths 3 and 5 give the border +---+-----+.
                    Line += Das(width[i]) + "+";
                    Title += LeftSpaceFormatted(dt.Columns[i].ColumnName, width[i]) + "|";
                }
                Txt.AppendLine(Line);
                Txt.AppendLine(Title);
                Txt.AppendLine(Line);
                Title = "|";
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // Alignment follows the column's type name, so only System.Decimal columns
                        // are right-aligned; int or double columns stay left-aligned.
                        if (dt.Columns[j].DataType.Name == "Decimal")
                        {
                            Title = Title + RightFormatted(dr[j].ToString(),
                                    width[j]) + "|";
                        }
                        else
                        {
                            // LeftFormatted cuts long text to width, whereas RightFormatted keeps
                            // it whole, so an over-wide decimal value widens its row.
                            Title = Title + LeftFormatted(dr[j].ToString(),
                            width[j]) + "|";
                        }
                    }
                    Txt.AppendLine(Title);
                    Title = "|";
                }
                Txt.AppendLine(Line);
            }
            return Txt.ToString();
        }

        /// <summary>
        /// Builds the string by repeated concatenation; a zero or negative count gives an empty
        /// string.
        /// </summary>
        private static string Space(int i)
        {
            string Txt = "";
            for (int j = 0; j < i; j++)
            {
                Txt += " ";
            }
            return Txt;
        }
        /// <summary>
        /// Convert.ToInt32 rounds halves to even, so 2.5 gives 2 spaces and 3.5 gives 4.
        /// </summary>
        private static string Space(decimal i)
        {
            return Space(Convert.ToInt32(i));
        }
        private static string Tab(int i)
        {
            string Txt = "";
            for (int j = 0; j < i; j++)
            {
                Txt += "\t";
            }
            return Txt;
        }
        private static string Tab(decimal i)
        {
            return Tab(Convert.ToInt32(i));
        }
        private static string Das(int i)
        {
            string Txt = "";
            for (int j = 0; j < i; j++)
            {
                Txt += "-";
            }
            return Txt;
        }
        private static string Das(decimal i)
        {
            return Das(Convert.ToInt32(i));
        }
        /// <summary>
        /// Puts Left and Right at the two edges of width; when they do not fit together the result
        /// is an empty string.
        /// </summary>
        private static string LeftRightFormatted(string Left, string Right,
            int width)
        {
            string Txt = "";
            int remain = Left.Length + Right.Length;
            if (width >= remain)
            {
                Txt = Left + Space(width - remain) + Right;
            }
            return Txt;
        }
        //formatting the text to right align
        private static string RightFormatted(string Text, int width)
        {
            // Text longer than width is returned whole.
            string Txt = width > Text.Length ? Space(width - Text.Length) + Text
                : Text;
            return Txt;
        }
        //formatting the text to left align
        private static string LeftFormatted(string Text, int width)
        {
            // Longer text is cut to width: Amount at width 4 becomes Amou; a negative width makes
            // Substring throw.
            string Txt = width > Text.Length ? Text + Space(width - Text.Length)
                : Text.Substring(0, width);
            return Txt;
        }
        //formatting to center the text
        private static string CenterFormatted(string Text, int width)
        {
            string Txt = "";
            if (width > Text.Length)
            {
                int space = width - Text.Length;
                // An odd surplus puts the extra space on the left: ab at width 5 has surplus 3,
                // giving 2 spaces before and 1 after.
                int Left = IsEven(space) ? space / 2 : (space + 1) / 2;
                int Right = space - Left;
                Txt = Space(Left) + Text + Space(Right);
            }
            else
            {
                Txt = Text;
            }
            return Txt;
        }
        private static string LeftSpaceFormatted(string Text, int width)
        {
            string Txt = "";
            // The two-space indent applies only when it fits; otherwise LeftFormatted pads or cuts
            // without it, so Total at width 6 becomes Total followed by one space.
            if (width >= Text.Length + 2)
            {
                Txt = Space(2) + Text + Space(width - Text.Length - 2);
            }
            else Txt = LeftFormatted(Text, width);
            return Txt;
        }
        private static bool IsEven(int No)
        {
            // For a negative odd number % gives -1, which also counts as odd.
            if (No % 2 == 0) return true;
            else return false;
        }
    }
}
