/*
 * Declares a method that takes a parsed menu response object and returns without using it.
 */
using NorbeLor.Entities;
using NorbeLor.Model.CreateTicket.AddMenuItem;
using Newtonsoft.Json;
using NorbeLor.Model.CreateTicket;
using log4net;

namespace NorbeLor.DAL
{
    public class SaveRespose
    {
        public void GetMenu(Model.GetMenu.RootObjects RootObject){}
    }
}
