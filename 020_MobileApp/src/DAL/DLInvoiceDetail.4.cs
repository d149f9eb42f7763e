/*
 * Saves a mobile order as an open draft invoice and returns the stored order in a
 * CashReceiptResponse. The caller is resolved from the login name and parent user id. If
 * OpenOrderID names an existing invoice, that invoice's order discounts, items, modifiers, item
 * discounts and item taxes are deleted, with inventory and modifier stock added back, and its
 * header is updated. Otherwise a new header is inserted under a generated number. The request's
 * order discounts, items, split rows and their child rows are then written, deducting stock, and
 * the items are read back from the database to build the response. Everything runs on one context,
 * with a separate SaveChanges per row.
 */
using System;
using System.Collections.Generic;
using MobileApp.Model;
using System.Linq;
using MobileApp.Utility;

namespace MobileApp.DAL
{
    public partial class DLInvoiceDetail
    {
		/// <summary>
		/// The request is dereferenced at once, so it must not be null. StatusCode is
		/// statusCodeSuccess only when the whole save completes; an unknown user or any exception
		/// produces a failed result with a localized message instead.
		/// </summary>
		public MobileApp.Model.CashReceiptResponse SaveOrder(MobileApp.Model.InvoiceDetailsRequest invoiceDetailRequest)
		{
			MobileApp.Model.CashReceiptResponse resultRes = new MobileApp.Model.CashReceiptResponse();
			MobileApp.Model.CashReceiptResponseData resp = new MobileApp.Model.CashReceiptResponseData();
			// resp becomes whatever objDLDetails.RemoveNullValues returns, and every response
			// field below is written into that object.
			resp = objDLDetails.RemoveNullValues();
			MobileApp.Model.MerchantInfo merchantInfo = new MobileApp.Model.MerchantInfo();
			InvoiceDetails invoiceDetail = new InvoiceDetails();
			MobileItemsDetails itemDetails = new MobileItemsDetails();
			MobileItemSplitDetails splitItemDetails = new MobileItemSplitDetails();
			double subtotal = (double)0.0;
			string itemIds = string.Empty, SplitIds = string.Empty;
			string LanguageType = string.Empty, invoiceNumber = string.Empty;
			List<MobileApp.Model.SplitItems> spliteList = new List<MobileApp.Model.SplitItems>();
			// A positive value means the header already exists and must be updated rather than
			// inserted. It is set by the open-order lookup or by the CheckInvoiceAlreadyExists
			// result.
			int isExists = 0;
			int invoiceId = 0;
			// The account owner used for merchant info and reorder-level checks: a sub-user's
			// Parent_UserId, otherwise the user's own id.
			int UserId = 0;
			try
			{
				// Each SaveChanges below commits on its own, so an exception partway through
				// leaves the rows saved before it in place.
				using (MobileApp_Entities dt = new MobileApp_Entities())
				{
					// This catch logs the error and reports OrderNotSave. The outer catch handles
					// anything thrown outside it, such as creating the context.
					try
					{
						// Only the first row of the stored procedure result is used. No row means
						// the invalidUser branch runs.
						var GetdetailsMuisSubUserbyEMailID = dt.usp_MultipleMobileMerchantIdByEmailId(invoiceDetailRequest.LoggedInUserName, invoiceDetailRequest.ParentUserId).FirstOrDefault();
						if (!Object.Equals(GetdetailsMuisSubUserbyEMailID, null))
						{
							// Messages built before this point use an empty LanguageType.
							LanguageType = objDLDetails.GetUserLanguage(Convert.ToInt32(GetdetailsMuisSubUserbyEMailID.UserId), Convert.ToBoolean(GetdetailsMuisSubUserbyEMailID.IsSubUser));

							if (!string.IsNullOrEmpty(invoiceDetailRequest.OpenOrderID))
							{
								// A non-numeric OpenOrderID makes Convert.ToInt32 throw, which the
								// inner catch turns into OrderNotSave.
								int InvoId = string.IsNullOrEmpty(invoiceDetailRequest.OpenOrderID) ? 0 : Convert.ToInt32(invoiceDetailRequest.OpenOrderID);
								if (InvoId > 0)
								{
									var Invo = dt.InvoiceDetails.Where(x => x.Id == InvoId).FirstOrDefault();
									// The stored number is copied into the request, so the
									// numbering step below keeps it instead of generating a new
									// one. The header lookup in the update branch also relies on
									// it.
									invoiceDetailRequest.InvoiceNumber = Invo.InvoiceNumber;
									if (!string.IsNullOrEmpty(invoiceDetailRequest.InvoiceNumber))
									{
										isExists = 1;
										// All child rows of the existing order are removed, so the
										// request's content fully replaces them rather than being
										// merged.
										List<MobileOrderDiscount> MobileOrderDiscountList = dt.MobileOrderDiscount.Where(x => x.InvoiceId == InvoId).ToList();
										if (MobileOrderDiscountList != null && MobileOrderDiscountList.Count > 0)
										{
											foreach (var objDL in MobileOrderDiscountList)
											{
												dt.Entry(objDL).State = System.Data.Entity.EntityState.Deleted;
												dt.SaveChanges();
											}
										}

										List<MobileItemsDetails> lstItemsDetails = dt.MobileItemsDetails.Where(x => x.InvoiceId == InvoId).ToList();
										if (lstItemsDetails != null && lstItemsDetails.Count > 0)
										{
											foreach (var objDL in lstItemsDetails)
											{
												// Stock taken when the item was first saved is
												// returned here. Items named "gift card" in any
												// letter case are skipped, just as they are when
												// stock is deducted later, so re-saving an order
												// does not deduct twice.
												if (objDL.IsInventoryItem && objDL.InventoryID > 0 && objDL.ItemName.ToLower() != "gift card")
												{
													blQuantitymanage.AddInventoryItemStock((int)objDL.InventoryID, objDL.Quantity.GetValueOrDefault(), objDL.ItemId, "MobileItemsDetails", dt);
												}
												dt.Entry(objDL).State = System.Data.Entity.EntityState.Deleted;
												dt.SaveChanges();
											}
										}

										List<MobileItemModifier> lstItemModifier = dt.MobileItemModifier.Where(x => x.InvoiceId == InvoId).ToList();
										if (lstItemModifier != null && lstItemModifier.Count > 0)
										{
											foreach (var objDL in lstItemModifier)
											{
												if (objDL != null)
												{
													// Modifier stock is returned the same way. A null
													// Quantity throws on the int cast and ends in
													// OrderNotSave.
													blQuantitymanage.AddModiferStock(Convert.ToInt32(objDL.ModifierID), (int)objDL.Quantity, objDL.ID, "MobileItemModifier", dt);
												}
												dt.Entry(objDL).State = System.Data.Entity.EntityState.Deleted;
												dt.SaveChanges();
											}
										}
										List<MobileItemDiscount> lstItemDiscount = dt.MobileItemDiscount.Where(x => x.InvoiceId == InvoId).ToList();
										if (lstItemDiscount != null && lstItemDiscount.Count > 0)
										{
											foreach (var objDL in lstItemDiscount)
											{
												dt.Entry(objDL).State = System.Data.Entity.EntityState.Deleted;
												dt.SaveChanges();
											}
										}

										List<MobileItemTaxInvoice> lstItemTaxInvoice = dt.MobileItemTaxInvoice.Where(x => x.InvoiceId == InvoId).ToList();
										if (lstItemTaxInvoice != null && lstItemTaxInvoice.Count > 0)
										{
											foreach (var objDL in lstItemTaxInvoice)
											{
												dt.Entry(objDL).State = System.Data.Entity.EntityState.Deleted;
												dt.SaveChanges();
											}
										}
									}
								}
							}

							// No number in the request means a new order. When
							// CheckInvoiceAlreadyExists reports the drawn number as taken, a
							// second number is drawn.
							if (string.IsNullOrEmpty(invoiceDetailRequest.InvoiceNumber))
							{
								invoiceNumber = Get6Digits();
								isExists = CheckInvoiceAlreadyExists(invoiceNumber);
								if (isExists > 0)
								{
									invoiceNumber = Get6Digits();
								}
							}
							else
							{
								invoiceNumber = invoiceDetailRequest.InvoiceNumber;
							}

							string Deviceip = string.Empty;

							if (!string.IsNullOrEmpty(invoiceDetailRequest.DeviceType))
							{
								Deviceip = invoiceDetailRequest.DeviceType;
							}

							// For a sub-user, Convert.ToInt32 yields 0 when Parent_UserId is null.
							if (GetdetailsMuisSubUserbyEMailID.IsSubUser == true)
							{
								UserId = Convert.ToInt32(GetdetailsMuisSubUserbyEMailID?.Parent_UserId);
							}
							else
							{
								UserId = (int)GetdetailsMuisSubUserbyEMailID.UserId;
							}

							// Update branch: the header is reloaded by the request's invoice
							// number and its fields are overwritten. ModifiedDate is set and
							// CreatedDate is kept. Id is reassigned from OpenOrderID, the same id
							// it was loaded with.
							if (isExists > 0)
							{
								invoiceDetail = dt.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceDetailRequest.InvoiceNumber).FirstOrDefault();
								invoiceDetail.InvoiceNumber = invoiceNumber;
								invoiceDetail.CreatedBy = invoiceDetailRequest.LoggedInUserName;
								invoiceDetail.ModifiedDate = DateTime.UtcNow;
								invoiceDetail.UserId = GetdetailsMuisSubUserbyEMailID.UserId;
								invoiceDetail.IsSubUser = Convert.ToBoolean(GetdetailsMuisSubUserbyEMailID.IsSubUser);
								invoiceDetail.TenderType = MobileApp.Utility.MobileAppStaticValue.Open;
								invoiceDetail.IsDraft = true;
								invoiceDetail.Id = Convert.ToInt32(invoiceDetailRequest.OpenOrderID);
								invoiceDetail.ActualTotalAmount = invoiceDetailRequest.ActualTotalAmount;
								invoiceDetail.TotalAmount = invoiceDetailRequest.TotalAmount;
								invoiceDetail.TaxAmount = invoiceDetailRequest.TaxAmount;
								invoiceDetail.SubTotalAmount = invoiceDetailRequest.SubTotalAmount;
								invoiceDetail.Parent_UserID = Convert.ToInt32(GetdetailsMuisSubUserbyEMailID.Parent_UserId);
								if (!string.IsNullOrEmpty(invoiceDetailRequest.Picture))
								{
									// The png, jpg and jpeg data-URI prefixes are stripped before
									// the base64 text and invoice number go to Base64ToImage. A
									// null path is stored as an empty string.
									invoiceDetail.ImagePath = objDLDetails.Base64ToImage(invoiceDetailRequest.Picture.Replace("data:image/png;base64,", string.Empty).Replace("data:image/jpg;base64,", string.Empty).Replace("data:image/jpeg;base64,", string.Empty), invoiceNumber);
									if (invoiceDetail.ImagePath == null)
									{
										invoiceDetail.ImagePath = string.Empty;
									}
								}
								else
								{
									invoiceDetail.ImagePath = string.Empty;
								}
								invoiceDetail.PaymentMode = string.Empty;
								invoiceDetail.PaymentStatus = "open";
								dt.SaveChanges();
							}
							else
							{
								// Insert branch: the header is built from the request. Child rows
								// below take invoiceDetail.Id after this SaveChanges, so the
								// header must be saved before any of them.
								invoiceDetail = MobileApp.Utility.GenericHandler.SetInvoiceDetailsValue(invoiceDetailRequest);
								invoiceDetail.InvoiceNumber = invoiceNumber;
								invoiceDetail.CreatedBy = invoiceDetailRequest.LoggedInUserName;
								invoiceDetail.CreatedDate = DateTime.UtcNow;
								invoiceDetail.UserId = GetdetailsMuisSubUserbyEMailID.UserId;
								invoiceDetail.IsSubUser = Convert.ToBoolean(GetdetailsMuisSubUserbyEMailID.IsSubUser);
								invoiceDetail.TenderType = MobileApp.Utility.MobileAppStaticValue.Open;
								invoiceDetail.IsDraft = true;
								invoiceDetail.Parent_UserID = Convert.ToInt32(GetdetailsMuisSubUserbyEMailID.Parent_UserId);
								if (!string.IsNullOrEmpty(invoiceDetailRequest.Picture))
								{
									invoiceDetail.ImagePath = objDLDetails.Base64ToImage(invoiceDetailRequest.Picture.Replace("data:image/png;base64,", string.Empty).Replace("data:image/jpg;base64,", string.Empty).Replace("data:image/jpeg;base64,", string.Empty), invoiceNumber);
									if (invoiceDetail.ImagePath == null)
									{
										invoiceDetail.ImagePath = string.Empty;
									}
								}
								else
								{
									invoiceDetail.ImagePath = string.Empty;
								}
								invoiceDetail.PaymentMode = string.Empty;
								invoiceDetail.PaymentStatus = "open";
								dt.InvoiceDetails.Add(invoiceDetail);
								dt.SaveChanges();
							}

							// Merchant info is looked up for the owner id, not the sub-user's own
							// id.
							merchantInfo = objDLDetails.GetMerchantDetails(UserId, false);
							resp.MerchantInfo = merchantInfo;

							if (invoiceDetailRequest.OrderDiscounts != null)
							{
								foreach (MobileApp.Model.OrderDiscount mobileOrderDiscount in invoiceDetailRequest.OrderDiscounts)
								{
									// Each order discount row is linked to the header by InvoiceId
									// and saved one at a time.
									MobileOrderDiscount orderDiscount = new MobileOrderDiscount
									{
										Discount = mobileOrderDiscount.Discount,
										Price = mobileOrderDiscount.Price,
										InvoiceId = invoiceDetail.Id,
										amount = mobileOrderDiscount.Amount,
										dollarOrPercent = mobileOrderDiscount.DollarOrPercent,
										CustomDiscount = mobileOrderDiscount.CustomDiscount
									};
									dt.MobileOrderDiscount.Add(orderDiscount);
									dt.SaveChanges();
								}
								resp.OrderDiscounts = invoiceDetailRequest.OrderDiscounts;
							}
							if (invoiceDetailRequest.Items != null)
							{
								foreach (MobileApp.Model.Items item in invoiceDetailRequest.Items)
								{
									// Null request fields become empty strings or zero. Quantity
									// is also copied into LeftQuantityAfterRefund, so a new line
									// starts with nothing refunded.
									itemDetails.InvoiceId = invoiceDetail.Id;
									itemDetails.InventoryID = item.ItemId;
									itemDetails.IsInventoryItem = item.IsInventoryItem;
									itemDetails.Category = item.Category == null ? string.Empty : item.Category;
									itemDetails.ItemName = item.ItemName == null ? string.Empty : item.ItemName;
									itemDetails.Quantity = item.Quantity == null ? 0 : item.Quantity;
									itemDetails.LeftQuantityAfterRefund = item.Quantity == null ? 0 : item.Quantity;
									itemDetails.Amount = item.Amount == null ? 0 : item.Amount;

									itemDetails.FoodAmount = item.FoodAmount == null ? (double)0.0 : item.FoodAmount;
									itemDetails.ItemTaxAmount = item.ItemTaxAmount == null ? (double)0.0 : item.ItemTaxAmount;
									itemDetails.IsActive = true;
									itemDetails.CreatedDate = System.DateTime.Now;
									itemDetails.Discount = item.Discount == null ? 0 : Convert.ToDecimal(item.Discount);
									itemDetails.ItemODAmount = item.ItemODAmount == null ? (double)0.0 : item.ItemODAmount;
									itemDetails.Label = item.Label == null ? string.Empty : item.Label;
									itemDetails.IsRefunded = false;
									itemDetails.ItemPrintedQuantity = item.PrintedItemQuantity == null ? 0 : item.PrintedItemQuantity;
									// When the request carries any split items, every item line is
									// flagged as a split payment. Otherwise the item's own flag is
									// kept.
									if (invoiceDetailRequest.SplitItems != null && invoiceDetailRequest.SplitItems.Count > 0)
									{
										itemDetails.IsSplitItemPayment = true;
									}
									else
									{
										itemDetails.IsSplitItemPayment = item.IsSplitItemPayment;
									}

									dt.MobileItemsDetails.Add(itemDetails);
									dt.SaveChanges();
									// Stock is deducted only after the row is saved, because the
									// saved ItemId is passed as the reference. The reorder check
									// runs against the owner's UserId.
									if (itemDetails.IsInventoryItem && itemDetails.InventoryID > 0 && itemDetails.ItemName.ToLower() != "gift card")
									{
										blQuantitymanage.MinusInventoryItemStock((int)itemDetails.InventoryID, itemDetails.Quantity.GetValueOrDefault(), itemDetails.ItemId, "MobileItemsDetails", dt);
										objDLDetails.ChkInventoryReorderQuantityLevel((int)itemDetails.InventoryID, UserId, dt);
									}

									// Ids are joined with commas; for example, ids 12 and then 15
									// give "12,15".
									if (itemDetails.ItemId > 0)
									{
										if (String.IsNullOrEmpty(itemIds))
										{
											itemIds = itemDetails.ItemId.ToString();
										}
										else
										{
											itemIds = itemIds + "," + itemDetails.ItemId.ToString();
										}
									}

									// Running total of item amounts. It is replaced later by the
									// sum of the item rows read back from the database.
									subtotal = subtotal + (double)itemDetails.Amount;

									// The just-saved line is read back by invoice id and ItemId.
									// Only the first split with the same ItemName gets a
									// MobileItemSplitDetails row, because of the break below.
									if (invoiceDetailRequest.SplitItems != null)
									{
										var itemDetail = dt.MobileItemsDetails.Where(x => x.InvoiceId == invoiceDetail.Id && x.ItemId == itemDetails.ItemId).FirstOrDefault();
										foreach (MobileApp.Model.SplitItems split in invoiceDetailRequest.SplitItems)
										{
											if (split.ItemName == itemDetail.ItemName)
											{
												splitItemDetails.ItemID = itemDetail.ItemId;
												splitItemDetails.ItemName = split.ItemName;
												splitItemDetails.PaidQuantity = split.Quantity;
												splitItemDetails.PaidAmount = split.Amount;
												splitItemDetails.PaidItemTaxAmount = split.ItemTaxAmount;
												splitItemDetails.PaidDiscount = split.Discount;
												splitItemDetails.PaidItemODAmount = split.ItemODAmount;
												splitItemDetails.InvoiceId = itemDetail.InvoiceId;
												splitItemDetails.FoodAmount = split.FoodAmount;
												splitItemDetails.IsInventoryItem = split.IsInventoryItem;
												splitItemDetails.IsRefunded = false;
												splitItemDetails.LeftQuantityAfterRefund = split.Quantity;
												splitItemDetails.Category = split.Category == null ? string.Empty : split.Category;
												splitItemDetails.PaidODAmount = invoiceDetailRequest.PaidODAmount;
												splitItemDetails.PaidTaxAmount = invoiceDetailRequest.PaidTaxAmount;

												dt.MobileItemSplitDetails.Add(splitItemDetails);
												dt.SaveChanges();

												split.ItemID = itemDetail.ItemId;
												split.SplitID = splitItemDetails.SplitID;
												// Worked example: an item with quantity 5 and amount
												// 50, matched with a split of quantity 2 and amount
												// 20, gives LeftQuantityAfterSplit 3 and
												// LeftAmountAfterSplit 30. Discount, tax and OD
												// remainders subtract the same way, and a null
												// stored value gives 0.
												split.LeftQuantityAfterSplit = Convert.ToInt32(itemDetail.Quantity - split.Quantity);
												split.LeftAmountAfterSplit = Convert.ToDouble(itemDetail.Amount - split.Amount);
												split.RemainingItemDiscount = itemDetail.Discount == null ? 0 : (Convert.ToDouble(itemDetail.Discount) - split.Discount).GetValueOrDefault();
												split.RemainingItemTaxAmount = itemDetail.ItemTaxAmount == null ? 0 : (itemDetail.ItemTaxAmount - split.ItemTaxAmount).GetValueOrDefault();
												split.RemainingItemODAmount = itemDetail.ItemODAmount == null ? 0 : (itemDetail.ItemODAmount - split.ItemODAmount).GetValueOrDefault();
												// When the split pays the whole quantity, so the
												// remainder is 0, the item reports its full quantity
												// instead. For example, paying 2 of 2 gives 2.
												item.LeftQuantityAfterSplit = split.LeftQuantityAfterSplit == 0 ? Convert.ToInt32(itemDetail.Quantity) : split.LeftQuantityAfterSplit;
												item.LeftQuantityAfterSplit = split.LeftQuantityAfterSplit == 0 ? Convert.ToInt32(itemDetail.Quantity) : split.LeftQuantityAfterSplit;
												item.PaidItemODAmount = splitItemDetails.PaidItemODAmount;
												item.PaidItemTaxAmount = splitItemDetails.PaidItemTaxAmount;
												// PaidSubtotalAmount adds up the paid amounts of
												// every matched split across all items.
												resp.PaidSubtotalAmount = resp.PaidSubtotalAmount + splitItemDetails.PaidAmount.GetValueOrDefault();
												if (split.SplitID > 0)
												{
													if (String.IsNullOrEmpty(SplitIds))
													{
														SplitIds = split.SplitID.ToString();
													}
													else
													{
														SplitIds = SplitIds + "," + split.SplitID.ToString();
													}
												}

												break;
											}
										}
									}
									// Each modifier row is saved first so its generated ID can be
									// passed to MinusModifierStock, followed by the reorder-level
									// check for that modifier.
									if (item.Modifiers != null)
									{
										foreach (MobileApp.Model.ItemModifier itemModifier in item.Modifiers)
										{
											MobileItemModifier modifier = new MobileItemModifier();
											modifier.ModifierID = itemModifier.ModifierID;
											modifier.Price = itemModifier.Price;
											modifier.Modifier = itemModifier.Modifier;
											modifier.ItemId = itemDetails.ItemId;
											modifier.Quantity = itemModifier.Quantity;
											modifier.InvoiceId = invoiceDetail.Id;
											modifier.ModifierGroupID = itemModifier.ModifierGroupID;

											dt.MobileItemModifier.Add(modifier);
											dt.SaveChanges();
											if (modifier != null)
											{
												blQuantitymanage.MinusModifierStock(Convert.ToInt32(modifier.ModifierID), (int)modifier.Quantity, modifier.ID, "MobileItemModifier", dt);
												objDLDetails.ChkModifierReorderQuantityLevel(modifier.ModifierID.GetValueOrDefault(), UserId, dt);
											}
										}
									}
									if (item.ItemDiscounts != null)
									{
										foreach (MobileApp.Model.ItemDiscount itemDiscounts in item.ItemDiscounts)
										{
											MobileItemDiscount discount = new MobileItemDiscount();
											discount.Discount = itemDiscounts.Discount;
											discount.Price = itemDiscounts.Price;
											discount.ItemId = itemDetails.ItemId;
											discount.InvoiceId = invoiceDetail.Id;
											discount.amount = itemDiscounts.Amount;
											discount.dollarOrPercent = itemDiscounts.DollarOrPercent;
											discount.CustomDiscount = itemDiscounts.CustomDiscount;

											dt.MobileItemDiscount.Add(discount);
											dt.SaveChanges();
										}
									}
									// TaxValue is converted to double as it is copied. Each tax
									// row is keyed by item id and invoice id.
									if (item.ItemTax != null)
									{
										foreach (MobileApp.Model.ItemTax itemTax in item.ItemTax)
										{
											MobileItemTaxInvoice itemTaxInvoice = new MobileItemTaxInvoice();
											itemTaxInvoice.TaxId = itemTax.TaxId;
											itemTaxInvoice.TaxName = itemTax.TaxName;
											itemTaxInvoice.TaxValue = Convert.ToDouble(itemTax.TaxValue);
											itemTaxInvoice.ItemId = itemDetails.ItemId;
											itemTaxInvoice.IsActive = true;
											itemTaxInvoice.InvoiceId = invoiceDetail.Id;
											itemTaxInvoice.Percentage = itemTax.Percentage;

											dt.MobileItemTaxInvoice.Add(itemTaxInvoice);
											dt.SaveChanges();
										}
									}
									// Second pass over the splits. A split-detail row is found
									// only when it matches this item's id, the split's name and
									// the SplitID of the split row most recently written. Splits
									// without such a row are skipped, so the child rows below
									// attach only to the split matched for this item.
									if (invoiceDetailRequest.SplitItems != null)
									{
										foreach (var splitInvoice in invoiceDetailRequest.SplitItems)
										{
											var splitDetails = dt.MobileItemSplitDetails.Where(x => x.ItemID == itemDetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == splitItemDetails.SplitID).FirstOrDefault();

											if (splitInvoice != null)
											{
												if (splitDetails != null)
												{
													splitInvoice.ItemID = item.ItemId;
													splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
													splitInvoice.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
													splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;
													splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;
													// LeftQuantityAfterRefund on the split is set from
													// the whole item's quantity, not from the split
													// quantity.
													splitInvoice.LeftQuantityAfterRefund = item.Quantity.GetValueOrDefault();
													splitInvoice.Amount = splitInvoice.Amount == null ? 0 : splitInvoice.Amount;
													splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? (double)0.0 : splitInvoice.FoodAmount;
													splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? (double)0.0 : splitInvoice.ItemTaxAmount;
													splitInvoice.Discount = splitInvoice.Discount ?? 0;
													splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? (double)0.0 : splitInvoice.ItemODAmount;
													splitInvoice.IsRefunded = false;

													if (splitInvoice.Modifiers != null)
													{
														foreach (var itemModifier in splitInvoice.Modifiers)
														{
															MobileSplitItemModifier modifier = new MobileSplitItemModifier();
															modifier.ModifierID = itemModifier.ModifierID;
															modifier.Price = itemModifier.Price;
															modifier.Modifier = itemModifier.Modifier;
															modifier.ItemId = itemDetails.ItemId;
															modifier.Quantity = itemModifier.Quantity;
															modifier.InvoiceId = invoiceDetail.Id;
															// Split-level modifiers, discounts and taxes carry
															// the matched row's SplitID, which links them to
															// that split.
															modifier.SplitID = splitDetails.SplitID;

															dt.MobileSplitItemModifier.Add(modifier);
															dt.SaveChanges();
														}
													}
													if (splitInvoice.ItemDiscounts != null)
													{
														foreach (var discount in splitInvoice.ItemDiscounts)
														{
															var mobileSplitItemDiscount = new MobileSplitItemDiscount();
															mobileSplitItemDiscount.Discount = discount.Discount;
															mobileSplitItemDiscount.Price = discount.Price;
															mobileSplitItemDiscount.ItemID = itemDetails.ItemId;
															mobileSplitItemDiscount.InvoiceId = invoiceDetail.Id;
															mobileSplitItemDiscount.Amount = discount.Amount;
															mobileSplitItemDiscount.dollarOrPercent = discount.DollarOrPercent;
															mobileSplitItemDiscount.SplitID = splitDetails.SplitID;

															dt.MobileSplitItemDiscount.Add(mobileSplitItemDiscount);
															dt.SaveChanges();
														}
													}
													if (splitInvoice.ItemTax != null)
													{
														foreach (var taxSplitInvoice in splitInvoice.ItemTax)
														{
															var mobileSplitItemTaxInvoice = new MobileSplitItemTaxInvoice();
															mobileSplitItemTaxInvoice.TaxID = taxSplitInvoice.TaxId;
															mobileSplitItemTaxInvoice.TaxName = taxSplitInvoice.TaxName;
															mobileSplitItemTaxInvoice.TaxValue = Convert.ToDouble(taxSplitInvoice.TaxValue);
															mobileSplitItemTaxInvoice.ItemId = itemDetails.ItemId;
															mobileSplitItemTaxInvoice.IsActive = true;
															mobileSplitItemTaxInvoice.InvoiceId = invoiceDetail.Id;
															mobileSplitItemTaxInvoice.Percentage = taxSplitInvoice.Percentage;
															mobileSplitItemTaxInvoice.SplitID = splitDetails.SplitID;

															dt.MobileSplitItemTaxInvoice.Add(mobileSplitItemTaxInvoice);
															dt.SaveChanges();
														}
													}
													// Every matched split receives its own copy of every
													// split order discount, tagged with its SplitID and
													// ItemID. One discount across two matched items
													// therefore produces two rows.
													if (invoiceDetailRequest.SplitOrderDiscounts != null)
													{
														foreach (var mobileSplitOrderDiscountLocal in invoiceDetailRequest.SplitOrderDiscounts)
														{
															var mobileSplitOrderDiscount = new MobileSplitOrderDiscount
															{
																Discount = mobileSplitOrderDiscountLocal.Discount,
																Price = mobileSplitOrderDiscountLocal.Price,
																InvoiceId = invoiceDetail.Id,
																amount = mobileSplitOrderDiscountLocal.Amount,
																dollarOrPercent = mobileSplitOrderDiscountLocal.DollarOrPercent,
																SplitID = splitDetails.SplitID,
																ItemID = itemDetails.ItemId
															};
															dt.MobileSplitOrderDiscount.Add(mobileSplitOrderDiscount);
															dt.SaveChanges();
														}
													}
												}
											}
										}
									}
								}
								// The header is re-read by invoice number, and its item rows are
								// loaded by id, so the response reflects what was actually stored.
								// The subtotal becomes the sum of those rows' amounts.
								var lstInvoiceDetails = dt.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceDetail.InvoiceNumber).FirstOrDefault();
								invoiceId = lstInvoiceDetails.Id;
								List<MobileItemsDetails> lstItemDetails = dt.MobileItemsDetails.Where(x => x.InvoiceId == invoiceId).ToList();
								if (lstItemDetails != null && lstItemDetails.Count > 0)
								{
									subtotal = lstItemDetails.Sum(x => x.Amount).GetValueOrDefault();// Subtotal set to total of all the items
									// Modifiers, discounts and taxes are fetched per item from the
									// stored rows. Remaining OD, remaining tax and
									// LeftQuantityAfterSplit take the full stored values, not the
									// split-adjusted ones set on the request items.
									List<MobileApp.Model.Items> lstItems = lstItemDetails.Select(item => new MobileApp.Model.Items
									{
										ItemId = item.ItemId,
										ItemName = item.ItemName,
										Amount = item.Amount == null ? 0 : item.Amount,
										FoodAmount = item.FoodAmount == null ? 0 : item.FoodAmount,
										Quantity = item.Quantity == null ? 0 : item.Quantity,
										ItemTaxAmount = item.ItemTaxAmount == null ? 0 : item.ItemTaxAmount,
										ItemODAmount = item.ItemODAmount == null ? 0 : item.ItemODAmount,
										IsRefunded = item.IsRefunded,
										LeftQuantityAfterRefund = item.LeftQuantityAfterRefund == null ? 0 : Convert.ToInt32(item.LeftQuantityAfterRefund),
										IsInventoryItem = item.IsInventoryItem,
										Label = item.Label == null ? string.Empty : item.Label,
										Category = item.Category == null ? string.Empty : item.Category,
										Discount = item.Discount == null ? decimal.Zero : item.Discount,
										Modifiers = GetItemModifiers(item.ItemId, invoiceId),
										ItemDiscounts = GetItemDiscount(item.ItemId, invoiceId),
										ItemTax = GetItemTaxInvoice(item.ItemId, invoiceId),
										PrintedItemQuantity = item.ItemPrintedQuantity == null ? 0 : item.ItemPrintedQuantity,
										RemainingItemODAmount = item.ItemODAmount == null ? 0 : item.ItemODAmount,
										RemainingItemTaxAmount = item.ItemTaxAmount == null ? 0 : item.ItemTaxAmount,
										LeftQuantityAfterSplit = item.Quantity == null ? 0 : Convert.ToInt32(item.Quantity),
										IsSplitItemPayment = item.IsSplitItemPayment,
									}).ToList();


									// Items and SplitItems are set only when stored items exist.
									// Otherwise they keep whatever RemoveNullValues left.
									resp.Items = lstItems;
									resp.SplitItems = spliteList;
								}
								if (!string.IsNullOrWhiteSpace(invoiceDetailRequest.TableNumber))
								{
									resp.TableNumber = invoiceDetailRequest.TableNumber;
								}
								invoiceDetail.IssueDate = invoiceDetail.IssueDate;
								// A null IssueDate becomes an empty string through
								// Convert.ToString.
								resp.IssueDate = System.Convert.ToString(invoiceDetail.IssueDate);

								// The header id is returned as OpenOrderID. Sending it back in a
								// later request takes the edit path above.
								resp.OpenOrderID = System.Convert.ToString(invoiceDetail.Id);
								resp.UserId = invoiceDetail.UserId == null ? 0 : Convert.ToInt32(invoiceDetail.UserId);
								resp.IsDraft = invoiceDetail.IsDraft;
								resp.TenderType = invoiceDetail.TenderType;
								resp.InvoiceNumber = invoiceDetail.InvoiceNumber;
								resultRes.ResponseData = resp;
								// Messages are looked up by resource key in the caller's language.
								resultRes.Message = GenericHandler.GetResourceValue("OrderSave", LanguageType);
								resultRes.StatusCode = MobileAppStaticValue.statusCodeSuccess;
								resultRes.Status = GenericHandler.GetResourceValue("Success", LanguageType);
							}
							else
							{
								resultRes.Message = GenericHandler.GetResourceValue("invalidUser", LanguageType);
								resultRes.StatusCode = MobileAppStaticValue.statusCodeFailed;
								resultRes.Status = GenericHandler.GetResourceValue("Failed", LanguageType);
								// Returning from inside the using block still disposes the
								// context.
								return resultRes;
							}
						}
					}
					catch (Exception ex)
					{
						// On failure, LanguageType holds the caller's language only if the
						// exception came after the user lookup.
						ErrorLogging.LogError(ex);
						resultRes.Message = GenericHandler.GetResourceValue("OrderNotSave", LanguageType);
						resultRes.StatusCode = MobileAppStaticValue.statusCodeFailed;
						resultRes.Status = GenericHandler.GetResourceValue("Failed", LanguageType);
					}
				}
			}
			catch (Exception ex)
			{
				// This catch sees exceptions raised outside the inner try, including any during
				// context disposal. It produces the same failed result.
				resultRes.Message = GenericHandler.GetResourceValue("OrderNotSave", LanguageType);
				resultRes.StatusCode = MobileAppStaticValue.statusCodeFailed;
				resultRes.Status = GenericHandler.GetResourceValue("Failed", LanguageType);
				ErrorLogging.LogError(ex);
			}
			// Holds the success result, the inner catch's failure, or the outer catch's failure.
			return resultRes;
		}
	}
}
