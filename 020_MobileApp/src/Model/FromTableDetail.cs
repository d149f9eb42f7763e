/*
 * Describes a table by its AssignedToFrom, TableIdFrom and TableNameFrom values.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class FromTableDetail
    {
        public string AssignedToFrom { get; set; }
        public int TableIdFrom { get; set; }
        public string TableNameFrom { get; set; }
    }
}
