/*
 * Imports a merchant's inventory workbook into the database. Modifier groups and modifiers come
 * from sheet 2, categories from the header row of sheet 3, taxes from sheet 4, and items with
 * their item-tax links from sheet 1. UploadExcelFile downloads the workbook from S3 to a local
 * path and hands it to BulkUploadInventoryItem, which runs the importers in a fixed order; the
 * HttpPostedFile entry points save a posted file under the application root and run one importer.
 * Each importer queues rows whose names are absent from its cached list, bulk inserts them in one
 * transaction, then reloads that cache with the user's active rows. Later importers resolve names
 * to IDs through those caches, so groups load before modifiers and items, and categories and taxes
 * load before items.
 */
using ClosedXML.Excel;
using MobileApp.DAL;
using MobileApp.Model;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.IO;
using Tanneryd.BulkOperations.EF6;
using ElvaDor.Utility;
using ZendeskApp.Model;

namespace MobileApp.Business
{
    /// <summary>
    /// Carries state across the importer calls made on one instance: the uploading user's id and
    /// contact details set by the constructor, plus cached lists that each importer reloads after
    /// its commit and later importers read by name.
    /// </summary>
    public class BLInventoryBulkUpload
    {
        /// <summary>
        /// User id from the merchant document. It is stamped as CreatedBy and ModifiedBy on every
        /// inserted row and filters every cache reload. It stays 0 when no document matched.
        /// </summary>
        int UserID;
        /// <summary>
        /// Copied into each item's IsSubuser. No code in this class assigns it, so it keeps the
        /// default value false.
        /// </summary>
        bool IsSubUser;
        /// <summary>
        /// Name and email put on Zendesk tickets. Both stay null when no merchant document or no
        /// matching user was found.
        /// </summary>
        private string Username, EmailId;
        /// <summary>
        /// The user's active modifier groups, reloaded after the group insert. MobileModifier and
        /// MobileInventoryDetails map group names to IDs through this list.
        /// </summary>
        private List<MobileModifierGroup> dbModifierGroups;
        /// <summary>
        /// The user's active modifiers, reloaded after the modifier insert. MobileModifier reads it
        /// to skip modifier names that are already stored.
        /// </summary>
        private List<MobileModifier> dbModifier;
        /// <summary>
        /// The user's active categories, reloaded after the category insert.
        /// GetCategoryIDFromItemName turns sheet-3 header names into IDs through this list.
        /// </summary>
        private List<MobileCategory> dbCategories;
        /// <summary>
        /// The user's active taxes, reloaded after the tax insert. Items read it to validate tax
        /// names, resolve DEFAULT and build MobileItemTax rows.
        /// </summary>
        private List<MobileTax> dbTaxes;
        /// <summary>
        /// Existing items, compared by exact ItemName to decide whether a sheet-1 row is skipped.
        /// The list of the same name inside MobileInventoryDetails is a separate local variable,
        /// not this field.
        /// </summary>
        private List<MobileInventoryDetails> dbInventoryItems;
        /// <summary>
        /// Price types, matched by name to set each item's PriceTypeID.
        /// </summary>
        private List<MobilePriceType> dbPriceTypes;

        /// <summary>
        /// Takes the uploading user from the merchant's document of that location.
        /// </summary>
        public BLInventoryBulkUpload(BulkItemUploadRequest bulkItemUploadRequest)
        {
            // This short-lived context only resolves the user. UploadExcelFile looks up the same
            // merchant and location again in its own context.
            using (var dbContext = new MobileApp_Entities())
            {
                // FirstOrDefault takes one matching document. With no match the user fields keep
                // their defaults.
                MerchantDocument merchantDocument = dbContext.MerchantDocument.Where(x => x.MerchantId == bulkItemUploadRequest.MerchantID && x.LocationNumber == bulkItemUploadRequest.LocationNumber).FirstOrDefault();
                if (merchantDocument != null)
                {
                    UserID = merchantDocument.UserId;
                    // The user row may be missing. The null-conditional reads below then leave
                    // Username and EmailId null instead of throwing.
                    MobileApp.DAL.User user = dbContext.User.Where(x => x.UserId == UserID).FirstOrDefault();
                    Username = user?.UserName;
                    EmailId = user?.EmailId;
                }
            }
        }

        /// <summary>
        /// Downloads the location's workbook from S3 and imports it, returning the import's
        /// notification. A missing document, a missing S3 object or an exception in the try block
        /// each set a Warning or Error notification and open an urgent public Zendesk ticket under
        /// the uploader's name and email.
        /// </summary>
        public Notification UploadExcelFile(BulkItemUploadRequest bulkItemUploadRequest)
        {
            Notification notification = new Notification();
            try
            {
                string excelPath = string.Empty;
                string destPath = string.Empty;
                using (var dbContext = new MobileApp_Entities())
                {
                    MerchantDocument merchantDocument = dbContext.MerchantDocument.Where(x => x.MerchantId == bulkItemUploadRequest.MerchantID && x.LocationNumber == bulkItemUploadRequest.LocationNumber).FirstOrDefault();
                    if (merchantDocument != null)
                    {
                        // The local copy goes to the fixed folder in the literal, named after the
                        // document's stored DocumentsName.
                        destPath += @"D:\InventorySheets\" + merchantDocument.DocumentsName;
                        // The stored FilePath is a full URL. Removing the bucket URL prefix leaves
                        // the remaining path, which is passed to the download as the object key.
                        excelPath += merchantDocument.FilePath.Replace("https://inventory-images.example/", "");

                    }
                    else
                    {
                        // This branch has no return, so execution still reaches the download below
                        // with both paths still empty.
                        notification.Message = "File has not uploaded yet";
                        notification.Type = Types.Warning;
                        RequestTicket requestTicket = new RequestTicket()
                        {
                            Subject = "Zendesk Ticket for BulkUploadInventory",
                            IsHTMLMessageBody = false,
                            Message = "File has not uploaded yet",
                            username = Username,
                            emailid = EmailId,
                            Priority = "urgent",
                            IsPublic = true
                        };
                        BLZendesk.CreateZendeskTicket(requestTicket);
                    }
                }
                // Only the boolean from DownloadObject picks the branch. When it is true, the
                // import's notification is returned and the one built here is dropped.
                bool imagefound = S3Bucket.DownloadObject(excelPath, destPath);
                if (imagefound)
                {
                    // BulkUploadInventoryItem deletes the local copy after a successful import. It
                    // also catches its own failures, so import errors come back as its Error
                    // notification and open no ticket.
                    return BulkUploadInventoryItem(destPath);
                }
                else
                {
                    notification.Message = "Object not found on S3 bucket";
                    notification.Type = Types.Warning;
                    RequestTicket requestTicket = new RequestTicket()
                    {
                        Subject = "Zendesk Ticket for BulkUploadInventory",
                        IsHTMLMessageBody = false,
                        Message = "Object not found on S3 bucket",
                        username = Username,
                        emailid = EmailId,
                        Priority = "urgent",
                        IsPublic = true
                    };
                    BLZendesk.CreateZendeskTicket(requestTicket);
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown inside the try block lands here, including failures from
                // the lookup, the download or a ticket call. Its message is returned to the caller
                // and also sent as the ticket body.
                notification.Message = ex.Message;
                notification.Type = Types.Error;
                RequestTicket requestTicket = new RequestTicket()
                {
                    Subject = "Zendesk Ticket for BulkUploadInventory",
                    IsHTMLMessageBody = false,
                    Message = ex.Message,
                    username = Username,
                    emailid = EmailId,
                    Priority = "urgent",
                    IsPublic = true
                };
                BLZendesk.CreateZendeskTicket(requestTicket);
            }
            return notification;
        }

        /// <summary>
        /// Runs the full import from a local workbook path. Only a null path is rejected up front.
        /// An empty or missing path makes the XLWorkbook constructor throw, and the catch turns
        /// that into an Error notification.
        /// </summary>
        public Notification BulkUploadInventoryItem(string ExcelFilePath)
        {
            Notification notification = new Notification();
            try
            {
                if (ExcelFilePath == null)
                {
                    notification.Message = "Select Inventory Details Excel File.!";
                    notification.Type = Types.Warning;
                    return notification;
                }
                else
                {

                    // ClosedXML numbers worksheets from 1. The order below is required: groups
                    // must reload dbModifierGroups before MobileModifier and
                    // MobileInventoryDetails map names to IDs, and categories and taxes must load
                    // before items look them up.
                    using (XLWorkbook workbook = new XLWorkbook(ExcelFilePath))
                    {
                        MobileModifierGroup(workbook.Worksheet(2).RowsUsed());
                        MobileModifier(workbook.Worksheet(2).RowsUsed());
                        MobileCategory(workbook.Worksheet(3).RowsUsed());
                        MobileTax(workbook.Worksheet(4).RowsUsed());
                        MobileInventoryDetails(workbook);
                        // Success is set whenever no exception escapes the importers. An importer
                        // whose transaction rolled back returns normally, so this message is also
                        // set in that case.
                        notification.Message = "Inventory Details Excel File Inserted Successfully..!";
                        notification.Type = Types.Success;
                    }
                    //Delete File from Sever
                    if (File.Exists(ExcelFilePath))
                    {
                        // The delete runs after the using block has disposed the workbook, and
                        // only when nothing threw. A failed import leaves the file on disk.
                        File.Delete(ExcelFilePath);
                    }
                }
            }
            catch (Exception ex)
            {
                notification.Message = ex.Message;
                notification.Type = Types.Error;
            }
            return notification;
        }

        /// <summary>
        /// Saves a posted workbook under a random name and imports only the categories from sheet
        /// 3. It reports through a plain message string instead of a Notification. Exceptions
        /// become that message.
        /// </summary>
        public string BulkUploadCategory(HttpPostedFile ExcelFile)
        {
            string message = "";
            try
            {
                if (ExcelFile == null)
                {
                    message = "Select Inventory Details Excel File.!";
                    return message;
                }
                else
                {
                    // A new GUID-based name per upload keeps concurrent uploads from writing to
                    // the same file.
                    string ExcelFilePath = GetUploadFilePath(ExcelFile);
                    ExcelFile.SaveAs(ExcelFilePath);
                    using (XLWorkbook workbook = new XLWorkbook(ExcelFilePath))
                    {
                        // Category names are checked against dbCategories as left by earlier calls
                        // on this instance.
                        MobileCategory(workbook.Worksheet(3).RowsUsed());
                        message = "Category Excel File Inserted Successfully..!";
                    }
                    //Delete File from Sever
                    if (File.Exists(ExcelFilePath))
                    {
                        File.Delete(ExcelFilePath);
                    }
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            return message;
        }

        /// <summary>
        /// Same flow as BulkUploadCategory, but imports only modifier groups from sheet 2.
        /// </summary>
        public string BulkUploadModifierGroup(HttpPostedFile ExcelFile)
        {
            string message = "";
            try
            {
                if (ExcelFile == null)
                {
                    message = "Select Inventory Details Excel File.!";
                    return message;
                }
                else
                {
                    string ExcelFilePath = GetUploadFilePath(ExcelFile);
                    ExcelFile.SaveAs(ExcelFilePath);
                    using (XLWorkbook workbook = new XLWorkbook(ExcelFilePath))
                    {
                        MobileModifierGroup(workbook.Worksheet(2).RowsUsed());
                        message = "Modifier Group Excel File Inserted Successfully..!";
                    }
                    //Delete File from Sever
                    if (File.Exists(ExcelFilePath))
                    {
                        File.Delete(ExcelFilePath);
                    }
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            return message;
        }

        /// <summary>
        /// Same flow as BulkUploadCategory, but imports only modifiers from sheet 2.
        /// </summary>
        public string BulkUploadModifier(HttpPostedFile ExcelFile)
        {
            string message = "";
            try
            {
                if (ExcelFile == null)
                {
                    message = "Select Inventory Details Excel File.!";
                    return message;
                }
                else
                {
                    string ExcelFilePath = GetUploadFilePath(ExcelFile);
                    ExcelFile.SaveAs(ExcelFilePath);
                    using (XLWorkbook workbook = new XLWorkbook(ExcelFilePath))
                    {
                        // Group names are resolved against dbModifierGroups as left by earlier
                        // calls on this instance. A group name not found there gives group ID 0.
                        MobileModifier(workbook.Worksheet(2).RowsUsed());
                        message = "Modifier Excel File Inserted Successfully..!";
                    }
                    //Delete File from Sever
                    if (File.Exists(ExcelFilePath))
                    {
                        File.Delete(ExcelFilePath);
                    }
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            return message;
        }

        /// <summary>
        /// Queues a group for each non-empty column-1 name on sheet 2 that is absent from
        /// dbModifierGroups. It then bulk inserts them in one transaction and reloads the cache.
        /// </summary>
        public void MobileModifierGroup(IXLRows xLRows)
        {
            try
            {
                List<MobileModifierGroup> modifierGroups = new List<MobileModifierGroup>();
                foreach (var row in xLRows)
                {
                    // RowNumber is the sheet's own row number, so this skips the header in row 1.
                    if (row.RowNumber() > 1)
                    {
                        // Column 1 is filled only where a group starts. Blank cells are skipped
                        // here, and in MobileModifier they mean the group of the row above.
                        string ModifierGroupName = row.Cell(1).GetString().Trim();
                        if (!string.IsNullOrEmpty(ModifierGroupName))
                        {
                            // The check is exact and case-sensitive, and it runs only against the
                            // cache. A name repeated in the sheet but absent from the cache is
                            // queued once per occurrence.
                            bool ModifierGrouppresent = dbModifierGroups.Any(x => x.ModifierGroup == ModifierGroupName);
                            if (!ModifierGrouppresent)
                            {
                                // New groups start active, with Minimum and Maximum of 0 and the
                                // uploader as creator and modifier.
                                MobileModifierGroup mobileModifierGroup = new MobileModifierGroup
                                {
                                    ModifierGroup = ModifierGroupName,
                                    CreatedBy = UserID,
                                    CreatedDate = DateTime.Now,
                                    IsActive = true,
                                    ModifiedDate = DateTime.Now,
                                    ModifiedBy = UserID,
                                    Minimum = 0,
                                    Maximum = 0
                                };
                                modifierGroups.Add(mobileModifierGroup);
                            }
                        }
                    }
                }
                // Each importer opens its own context. The bulk insert is bound to this EF
                // transaction, so the commit and rollback below cover it.
                using (var dbContext = new MobileApp_Entities())
                {
                    using (var trans = dbContext.Database.BeginTransaction())
                    {
                        try
                        {
                            // Retrieve the current transaction in use by Entity Framework
                            var transaction = (SqlTransaction)trans.UnderlyingTransaction;

                            // BulkInsertAll receives the SqlTransaction underlying EF's
                            // transaction, so the bulk write joins that transaction instead of
                            // running on its own.
                            dbContext.BulkInsertAll<MobileModifierGroup>(modifierGroups, transaction);
                            trans.Commit();
                            // The reload runs only after a successful commit. It lists every
                            // active group this user created, not only the new ones. After a
                            // rollback the cache keeps its previous contents, and the method
                            // returns without an exception.
                            dbModifierGroups = dbContext.MobileModifierGroup.Where(x => x.CreatedBy == UserID && x.IsActive).ToList();

                        }
                        catch
                        {
                            // Rollback all changes if any error occurs
                            trans.Rollback();
                        }
                    }
                }
            }
            catch
            {
                // A bare rethrow keeps the original stack trace. Errors from reading rows reach
                // the caller, while insert errors are absorbed by the inner catch.
                throw;
            }
        }

        /// <summary>
        /// Reads sheet 2 again: column 1 holds the group, column 3 the modifier name and column 4
        /// the price. It queues modifiers absent from dbModifier, bulk inserts them and reloads the
        /// cache.
        /// </summary>
        public void MobileModifier(IXLRows xLRows)
        {
            try
            {
                List<MobileModifier> modifiers = new List<MobileModifier>();
                foreach (var row in xLRows)
                {
                    if (row.RowNumber() > 1)
                    {
                        string ModifierGroupName = row.Cell(1).GetString().Trim();
                        string ModifierName = row.Cell(3).GetString().Trim();
                        // A blank price cell reads as 0. A non-numeric value makes
                        // Convert.ToDecimal throw, and the outer catch passes that exception to
                        // the caller.
                        decimal Price = Convert.ToDecimal(row.Cell(4).IsEmpty() ? 0 : row.Cell(4).Value);
                        if (!string.IsNullOrEmpty(ModifierName))
                        {
                            int ModifierGroupID = 0;
                            if (!string.IsNullOrEmpty(ModifierGroupName))
                            {
                                // The cached group name is trimmed before comparing. An unknown
                                // group gives FirstOrDefault's 0, so the modifier is stored with
                                // group ID 0. The ID is narrowed to int.
                                ModifierGroupID = (int)dbModifierGroups.Where(x => x.ModifierGroup.Trim() == ModifierGroupName).Select(x => x.ID).FirstOrDefault();
                            }
                            else
                            {
                                // A blank group cell takes the group of the last modifier queued
                                // in this call. For example, rows "Sauces / Ketchup" then " /
                                // Mayo" both get the ID for Sauces. If Ketchup was skipped as
                                // already stored, Mayo inherits from an older queued row, or keeps
                                // 0 when none is queued.
                                if (modifiers != null && modifiers.Count > 0)
                                {
                                    ModifierGroupID = modifiers[modifiers.Count - 1].ModifierGroupID.GetValueOrDefault();
                                }
                            }
                            // Presence is checked by modifier name alone, across all groups in the
                            // cache, so the same name under another group is also skipped.
                            bool ModifierPresent = dbModifier.Any(x => x.Modifier == ModifierName);
                            if (!ModifierPresent)
                            {
                                MobileModifier mobileModifierGroup = new MobileModifier
                                {
                                    Modifier = ModifierName,
                                    CreatedBy = UserID,
                                    CreatedDate = DateTime.Now,
                                    IsActive = true,
                                    ModifierGroupID = ModifierGroupID,
                                    Price = Price,
                                    ModifiedBy = UserID,
                                    ModifiedDate = DateTime.Now
                                };
                                modifiers.Add(mobileModifierGroup);
                            }
                        }
                    }
                }
                using (var dbContext = new MobileApp_Entities())
                {
                    using (var trans = dbContext.Database.BeginTransaction())
                    {
                        try
                        {
                            // Retrieve the current transaction in use by Entity Framework
                            var transaction = (SqlTransaction)trans.UnderlyingTransaction;

                            dbContext.BulkInsertAll<MobileModifier>(modifiers, transaction);
                            trans.Commit();
                            // Reloaded only after a successful commit, with every active modifier
                            // this user created. After a rollback the old list stays.
                            dbModifier = dbContext.MobileModifier.Where(x => x.CreatedBy == UserID && x.IsActive).ToList();
                        }
                        catch (Exception ex)
                        {
                            // Rollback all changes if any error occurs
                            trans.Rollback();
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Takes category names from the header row of sheet 3. The item names listed under each
        /// header are read later by GetCategoryIDFromItemName to link items to categories.
        /// </summary>
        public void MobileCategory(IXLRows xLRows)
        {
            try
            {
                List<MobileCategory> mobileCategories = new List<MobileCategory>();
                foreach (var row in xLRows)
                {
                    // Only row 1 is read here; every other row of sheet 3 is ignored by this
                    // method.
                    if (row.RowNumber() == 1)
                    {
                        int i = 0;
                        // CellsUsed skips empty cells, so i counts non-empty header cells. The
                        // first non-empty one is skipped, whichever column it is in.
                        foreach (var rowData in row.CellsUsed())
                        {
                            i++;
                            if (i > 1)
                            {
                                string CategoryName = rowData.GetString().Trim();
                                if (!string.IsNullOrEmpty(CategoryName))
                                {
                                    // The match is exact against the cache only, so the same
                                    // header appearing twice is queued twice unless it is already
                                    // cached.
                                    bool CategoryPresent = dbCategories.Any(x => x.CategoryName == CategoryName);
                                    if (!CategoryPresent)
                                    {
                                        MobileCategory mobileCategory = new MobileCategory
                                        {
                                            CategoryName = CategoryName,
                                            CreatedBy = UserID,
                                            CreatedDate = DateTime.Now,
                                            IsActive = true,
                                            ModifiedDate = DateTime.Now,
                                            ModifiedBy = UserID
                                        };
                                        mobileCategories.Add(mobileCategory);
                                    }
                                }
                            }
                        }
                    }
                }
                using (var dbContext = new MobileApp_Entities())
                {
                    using (var trans = dbContext.Database.BeginTransaction())
                    {
                        try
                        {
                            // Retrieve the current transaction in use by Entity Framework
                            var transaction = (SqlTransaction)trans.UnderlyingTransaction;

                            dbContext.BulkInsertAll<MobileCategory>(mobileCategories, transaction);
                            trans.Commit();
                            // Reloaded only after a successful commit. GetCategoryIDFromItemName
                            // reads this list when items are built.
                            dbCategories = dbContext.MobileCategory.Where(x => x.CreatedBy == UserID && x.IsActive).ToList();
                        }
                        catch
                        {
                            // Rollback all changes if any error occurs
                            trans.Rollback();
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads sheet 4 below the header: column 1 is the tax name, column 2 the percentage and
        /// column 3 the default flag. It queues taxes absent from dbTaxes, then inserts them and
        /// reloads the cache.
        /// </summary>
        public void MobileTax(IXLRows xLRows)
        {
            try
            {
                List<MobileTax> mobileTaxes = new List<MobileTax>();
                foreach (var row in xLRows)
                {
                    if (row.RowNumber() > 1)
                    {
                        string TaxName = row.Cell(1).GetString().Trim();
                        // A blank percentage reads as 0. A non-numeric value throws and reaches
                        // the caller.
                        decimal Percentage = Convert.ToDecimal(row.Cell(2).IsEmpty() ? 0 : row.Cell(2).Value);
                        // Only the exact text "Yes" marks a default tax; "yes" or "Y" give false.
                        bool IsDefault = row.Cell(3).GetString().Trim() == "Yes";
                        if (!string.IsNullOrEmpty(TaxName))
                        {
                            // A tax name already cached is skipped even when its percentage or
                            // default flag differs in the sheet.
                            bool TaxPresent = dbTaxes.Any(x => x.TaxName == TaxName);
                            if (!TaxPresent)
                            {
                                MobileTax mobileTax = new MobileTax
                                {
                                    TaxName = TaxName,
                                    Percentage = Percentage,
                                    IsDefault = IsDefault,
                                    CreatedBy = UserID,
                                    CreatedDate = DateTime.Now,
                                    IsActive = true,
                                    ModifiedDate = DateTime.Now,
                                    ModifiedBy = UserID,
                                    IsDeleted = false
                                };
                                mobileTaxes.Add(mobileTax);
                            }
                        }
                    }
                }
                using (var dbContext = new MobileApp_Entities())
                {
                    using (var trans = dbContext.Database.BeginTransaction())
                    {
                        try
                        {
                            // Retrieve the current transaction in use by Entity Framework
                            var transaction = (SqlTransaction)trans.UnderlyingTransaction;

                            dbContext.BulkInsertAll<MobileTax>(mobileTaxes, transaction);
                            trans.Commit();
                            // Reloaded only after a successful commit. Items read this list to
                            // check tax names and to find default taxes.
                            dbTaxes = dbContext.MobileTax.Where(x => x.CreatedBy == UserID && x.IsActive == true).ToList();

                        }
                        catch
                        {
                            // Rollback all changes if any error occurs
                            trans.Rollback();
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads sheet 1. An item's first row carries its name and fields, and following rows with
        /// a blank name add more modifier groups and taxes to it. ModifierGroupID and TaxRates
        /// collect comma-separated values for the current item and are written back onto the last
        /// queued item. Items and their MobileItemTax links are then inserted in one transaction.
        /// </summary>
        public void MobileInventoryDetails(XLWorkbook xLWorkbook)
        {
            try
            {
                var xLRows = xLWorkbook.Worksheet(1).RowsUsed();
                List<MobileInventoryDetails> inventoryDetails = new List<MobileInventoryDetails>();
                // These running values for the current item are carried from row to row and
                // cleared when the next named item starts.
                string ModifierGroupID = "";
                string TaxRates = "";
                // Remembers whether the last named row matched a stored item. Blank-name rows keep
                // that value, so their extra groups and taxes follow the decision made for their
                // item.
                bool ItmPresent = false;
                foreach (var row in xLRows)
                {
                    if (row.RowNumber() > 1)
                    {
                        string CloverId = string.Empty;
                        string ItemName = row.Cell(2).GetString().Trim();
                        // For example, if "Burger" is already stored, ItmPresent stays true and
                        // its blank rows are skipped. If it is new, ItmPresent is false, and a
                        // blank row recomputes it by looking for a stored item with an empty name.
                        // That normally gives false and sends the row to the continuation branch.
                        if (string.IsNullOrWhiteSpace(ItemName) && ItmPresent)
                        {

                        }
                        else
                        {
                            ItmPresent = dbInventoryItems.Any(x => x.ItemName == ItemName);
                        }
                        if (!ItmPresent)
                        {
                            MobileInventoryDetails mobileInventoryDetails = new MobileInventoryDetails();
                            if (!string.IsNullOrWhiteSpace(ItemName))
                            {
                                // Before a new item starts, the previous item's collected values
                                // are flushed to the last queued item and cleared, so they don't
                                // carry into this one.
                                if (!string.IsNullOrWhiteSpace(ModifierGroupID))
                                {
                                    inventoryDetails[inventoryDetails.Count - 1].ModifierGroupID = ModifierGroupID;
                                    ModifierGroupID = "";
                                }
                                if (!string.IsNullOrWhiteSpace(TaxRates))
                                {
                                    inventoryDetails[inventoryDetails.Count - 1].TaxRates = TaxRates;
                                    TaxRates = "";
                                }
                                CloverId = row.Cell(1).GetString().Trim();
                                // A blank price reads as 0. A non-numeric value throws, and the
                                // outer catch rethrows it.
                                decimal Price = Convert.ToDecimal(row.Cell(4).IsEmpty() ? 0 : row.Cell(4).Value);
                                string PriceType = row.Cell(5).GetString().Trim();
                                string PriceUnit = row.Cell(6).GetString().Trim();
                                string TaxRate = row.Cell(7).GetString().Trim();
                                // An item counts as taxable whenever column 7 has any value, even
                                // one that matches no cached tax.
                                bool IsTaxable = !row.Cell(7).IsEmpty();
                                decimal Cost = Convert.ToDecimal(row.Cell(8).IsEmpty() ? 0 : row.Cell(8).Value);
                                string Description = row.Cell(9).GetString().Trim();
                                string ModifierGroup = row.Cell(11).GetString().Trim();
                                if (!string.IsNullOrWhiteSpace(ModifierGroup))
                                {
                                    // An unknown group name gives ID 0 and is left out.
                                    long id = dbModifierGroups.Where(x => x.ModifierGroup == ModifierGroup).Select(x => x.ID).FirstOrDefault();
                                    if (id > 0)
                                    {
                                        // ModifierGroupID was cleared above, so this append simply
                                        // sets it to the first ID.
                                        ModifierGroupID += id.ToString();
                                    }
                                }
                                if (!string.IsNullOrWhiteSpace(TaxRate))
                                {
                                    // DEFAULT in any case is kept as the cell text, but only when
                                    // at least one cached tax is a default. Any other text is kept
                                    // only when a cached tax has exactly that name. Text matching
                                    // neither leaves TaxRates unchanged.
                                    if (TaxRate.ToUpper().Equals("DEFAULT"))
                                    {
                                        int cnt = dbTaxes.Where(x =>
                            x.IsDefault == true).Count();
                                        if (cnt > 0)
                                        {
                                            TaxRates += TaxRate;
                                        }
                                    }
                                    else
                                    {
                                        int cnt = dbTaxes.Where(x =>
                            x.TaxName == TaxRate).Count();
                                        if (cnt > 0)
                                        {
                                            TaxRates += TaxRate;
                                        }
                                    }
                                }
                                // Price fills both Amount and AmountAfterDiscount because Discount
                                // is 0. Column 9 is stored in UPCCode and ItemDesc is left empty.
                                // An unknown price type name leaves PriceTypeID at its type's
                                // default. Category holds the comma-separated category IDs found
                                // on sheet 3.
                                mobileInventoryDetails = new MobileInventoryDetails
                                {
                                    CloverID = CloverId,
                                    ItemName = ItemName,
                                    Amount = Price,
                                    PriceTypeID = dbPriceTypes.Where(x => x.PriceType == PriceType).Select(x => x.PriceTypeID).FirstOrDefault(),
                                    PriceUnit = PriceUnit,
                                    TaxRates = TaxRates,
                                    Cost = Cost,
                                    UPCCode = Description,
                                    ItemDesc = "",
                                    IsTaxable = IsTaxable,
                                    CreatedBy = UserID.ToString(),
                                    ModifiedBy = UserID.ToString(),
                                    Active = true,
                                    CreatedDate = DateTime.Now,
                                    ModifiedDate = DateTime.Now,
                                    Discount = (decimal)0.0,
                                    AmountAfterDiscount = Price,
                                    UserId = UserID,
                                    IsSubuser = IsSubUser,
                                    ImagePath = "",
                                    Category = GetCategoryIDFromItemName(ItemName, xLWorkbook.Worksheet(3)),
                                    ModifierGroupID = ModifierGroupID
                                };
                                inventoryDetails.Add(mobileInventoryDetails);
                            }
                            else
                            {
                                // A blank-name row appends its group ID and tax name to the
                                // running lists, then copies them onto the last queued item. For
                                // example, "Burger" with group Sauces (5) and tax City, followed
                                // by a blank row with Sides (7) and State, leaves Burger with
                                // "5,7" and "City,State".
                                string ModifierGroup = row.Cell(11).GetString().Trim();
                                if (!string.IsNullOrWhiteSpace(ModifierGroup))
                                {
                                    long id = dbModifierGroups.Where(x => x.ModifierGroup == ModifierGroup).Select(x => x.ID).FirstOrDefault();
                                    if (id > 0)
                                    {
                                        // A comma is added only when a value is already present,
                                        // so the list never starts with a comma.
                                        if (!string.IsNullOrWhiteSpace(ModifierGroupID))
                                        {
                                            ModifierGroupID += "," + id.ToString();
                                        }
                                        else
                                        {
                                            ModifierGroupID = id.ToString();
                                        }
                                    }
                                }
                                string TaxRate = row.Cell(7).GetString().Trim();
                                if (!string.IsNullOrWhiteSpace(TaxRate))
                                {
                                    if (TaxRate.ToUpper().Equals("DEFAULT"))
                                    {
                                        int cnt = dbTaxes.Where(x =>
                            x.IsDefault == true).Count();
                                        if (cnt > 0)
                                        {
                                            // This is the same validation as for a named row, but
                                            // it appends with a comma separator.
                                            TaxRates += "," + TaxRate;
                                        }
                                    }
                                    else
                                    {
                                        int cnt = dbTaxes.Where(x =>
                            x.TaxName == TaxRate).Count();
                                        if (cnt > 0)
                                        {
                                            TaxRates += "," + TaxRate;
                                        }
                                    }
                                }
                                if (!string.IsNullOrWhiteSpace(ModifierGroupID))
                                {
                                    inventoryDetails[inventoryDetails.Count - 1].ModifierGroupID = ModifierGroupID;
                                }
                                if (!string.IsNullOrWhiteSpace(TaxRates))
                                {
                                    inventoryDetails[inventoryDetails.Count - 1].TaxRates = TaxRates;
                                }
                            }
                        }
                    }
                }
                // Items and their tax links share this one transaction, so they commit together or
                // roll back together. After a rollback the method returns without an exception.
                using (var dbContext = new MobileApp_Entities())
                {
                    using (var trans = dbContext.Database.BeginTransaction())
                    {
                        List<MobileItemTax> mobileItemTaxes = new List<MobileItemTax>();
                        try
                        {
                            // This local list holds the same entity objects as inventoryDetails.
                            // The tax loop reads each item's ItemId from these objects after the
                            // bulk insert.
                            List<MobileInventoryDetails> dbInventoryItems = inventoryDetails.ToList();
                            // Retrieve the current transaction in use by Entity Framework
                            var transaction = (SqlTransaction)trans.UnderlyingTransaction;

                            dbContext.BulkInsertAll<MobileInventoryDetails>(inventoryDetails, transaction);

                            // Insert Item Tax Value
                            if (dbInventoryItems != null && dbInventoryItems.Count > 0)
                            {
                                foreach (var item in dbInventoryItems)
                                {
                                    if (!string.IsNullOrWhiteSpace(item.TaxRates))
                                    {
                                        // A TaxRates of exactly DEFAULT, in any case, links every
                                        // cached default tax. Any other value is split on commas,
                                        // and each name is matched only to a non-default cached
                                        // tax with that exact name. So in "City,DEFAULT", only
                                        // City links, unless a non-default tax is itself named
                                        // DEFAULT.
                                        if (item.TaxRates.ToUpper().Equals("DEFAULT"))
                                        {
                                            List<MobileTax> mobileTaxes = dbTaxes.Where(x =>
                                                x.IsDefault == true).ToList();
                                            if (mobileTaxes != null && mobileTaxes.Count > 0)
                                            {
                                                foreach (var item1 in mobileTaxes)
                                                {
                                                    // Each link copies the tax's id, name and percentage
                                                    // onto the item.
                                                    MobileItemTax mobileItemTax = new MobileItemTax
                                                    {
                                                        TaxId = item1.TaxId,
                                                        TaxName = item1.TaxName,
                                                        TaxValue = item1.Percentage,
                                                        ItemId = item.ItemId,
                                                        IsActive = true
                                                    };
                                                    mobileItemTaxes.Add(mobileItemTax);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (!string.IsNullOrEmpty(item.TaxRates))
                                            {
                                                // Empty entries from the split, such as those from a
                                                // doubled comma, are skipped below.
                                                string[] taxIds = item.TaxRates.Split(',');
                                                string taxName = string.Empty;
                                                if (taxIds.Length > 0)
                                                {
                                                    for (int i = 0; i < taxIds.Length; i++)
                                                    {
                                                        taxName = taxIds[i];
                                                        if (!string.IsNullOrEmpty(taxName))
                                                        {
                                                            // A name that matches no non-default cached tax adds
                                                            // no link.
                                                            var taxRes = dbTaxes.Where(x => x.TaxName == taxName && x.IsDefault == false).FirstOrDefault();
                                                            if (taxRes != null)
                                                            {
                                                                MobileItemTax mobileItemTax = new MobileItemTax
                                                                {
                                                                    TaxId = taxRes.TaxId,
                                                                    TaxName = taxRes.TaxName,
                                                                    TaxValue = taxRes.Percentage,
                                                                    ItemId = item.ItemId,
                                                                    IsActive = true
                                                                };
                                                                mobileItemTaxes.Add(mobileItemTax);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // This reads the same underlying transaction as the item insert, so
                            // the tax links commit with the items.
                            var transaction1 = (SqlTransaction)trans.UnderlyingTransaction;
                            dbContext.BulkInsertAll<MobileItemTax>(mobileItemTaxes, transaction1);
                            // No cache is reloaded after this commit.
                            trans.Commit();
                        }
                        catch (Exception ex)
                        {
                            // Rollback all changes if any error occurs
                            trans.Rollback();
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Builds a path in the application root from a new GUID in "N" format (32 hex digits
        /// without hyphens) plus the posted file's extension, such as ".xlsx". Path.GetFileName
        /// first keeps only the last segment of the client-supplied name.
        /// </summary>
        private static string GetUploadFilePath(HttpPostedFile ExcelFile)
        {
            string extension = Path.GetExtension(Path.GetFileName(ExcelFile.FileName));
            return Path.Combine(HttpContext.Current.Server.MapPath("~"), Guid.NewGuid().ToString("N") + extension);
        }

        /// <summary>
        /// Finds every used cell on the given sheet whose whole text equals the item name exactly.
        /// For each one, it reads the row-1 header of that cell's column as the category name. For
        /// example, "Fries" listed under "Sides" (ID 3) and "Snacks" (ID 9) gives "3,9". An
        /// uncached header adds "0", and no match returns an empty string.
        /// </summary>
        public string GetCategoryIDFromItemName(string ItemName, IXLWorksheet xLWorksheet)
        {
            string CategoryId = "";
            try
            {
                var ranges = xLWorksheet.CellsUsed(cell => cell.GetString() == ItemName);
                foreach (var range in ranges)
                {
                    string CategoryName = range.WorksheetColumn().Cell(1).GetString();
                    // Each ID gets a trailing comma, and TrimEnd removes it after the loop.
                    CategoryId += dbCategories.Where(x => x.CategoryName == CategoryName).Select(x => x.ID).FirstOrDefault().ToString() + ",";
                }
                if (!string.IsNullOrWhiteSpace(CategoryId))
                {
                    CategoryId = CategoryId.TrimEnd(',');
                }
            }
            catch
            {
                throw;
            }
            return CategoryId;
        }
    }
}
