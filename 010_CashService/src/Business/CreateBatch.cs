/*
 * CreateNewBatch opens a database context, disposes it on return, and always returns 1. The batch
 * model passed in is not read.
 */
using CashService.TransactionEntities;
using CashService.Utility;
using System;
using System.Net.Mail;
using CashService.Entities;
using Newtonsoft.Json;


namespace CashService.Business
{
    public class CreateBatch 
    {
        public int CreateNewBatch(CreateBatchModel objbatchModel)
        {
            int id = 1;
            using (CashServiceContext dbConxt = new CashServiceContext())
            {
                return Convert.ToInt32(id);
            }
        }
    }
}
