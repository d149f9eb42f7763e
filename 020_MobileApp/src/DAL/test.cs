/*
 * Minimal entity with an int key and one nullable int value.
 */
using System;

namespace MobileApp.DAL
{
    public class test
    {
        public int id { get; set; }
        public Nullable<int> dataa { get; set; }
    }
}
