/*
 * Rebuilds one stored order from the efaktura tables as an Order object. The header row is read
 * into an array first, then the parties and the other header parts are filled in by helper lookups
 * keyed on "id_order". The lines are then copied into the OLINE_OR table and built one by one,
 * with their own lookups keyed on "id_orderline". All queries go through the same algor, so each
 * result is read before the next query is issued. The buyer party key and the document currency
 * code from the header are handed down to the delivery and amount lookups of both the header and
 * the lines.
 */
using System;
using QualaTro.Algor;
using QualaTro.Algor.EFaktura;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        /// <summary>
        /// An order of efaktura.order as the exchange takes it, the reverse of OrderToSQL2: header
        /// and references, the four parties, additional documents, delivery and its terms,
        /// allowances, tax total and anticipated total, and the lines of efaktura.orderline with
        /// item, price, delivery and allowances. Null when no row has this id.
        /// </summary>
        public static Order OrderToPEF2(this AlgorBase algor, long id_order)
        {
            // Column positions in this select fix every h[n] index below; for example, the party
            // triples start at 15, 18, 21 and 24.
            algor.SqlSetCommand(@" Select id, orderid, issuedate, issuetime, ordertypecode_listid, ordertypecode_code, note,
                       documentcurrencycode_listid,  documentcurrencycode_code, accountingcost, orderperiod_enddate,
                       quotationdocumentreference_id, orderdocumentreference_id, originatordocumentreference_id, contract_id,
                       id_buyercustomerparty_party, id_buyercustomerparty_address, id_buyercustomerparty_contact,
                       id_sellersupplierparty_party, id_sellersupplierparty_address, id_sellersupplierparty_contact,
                       id_originatorcustomerparty_party, id_originatorcustomerparty_address, id_originatorcustomerparty_contact,
                       id_accountingcustomerparty_party, id_accountingcustomerparty_address, id_accountingcustomerparty_contact
                from efaktura.order where id=:id ");
            algor.SqlAddParameter<long>("id", id_order);
            algor.SqlOpenQuery();
            // Only the first row is read, which is enough because id is the key being matched.
            dynamic[] h = algor.ReadSelect();
            // With no header row, the method returns before any party or child lookup runs.
            if (!algor.IsSelect)
                return null;

            // A value that does not parse as a number gives 0, so the lookups below receive key 0
            // instead of failing.
            Func<int, long> id = i => long.TryParse(h[i].ToString(), out long v) ? v : 0;
            // Takes a column triple of party, address and contact keys. For example, party(18)
            // uses columns 18, 19 and 20 for the seller. Address and contact are fetched only when
            // the party itself is found.
            Func<int, Party> party = i =>
            {
                Party p = PartyToPEF2(algor, id(i));
                if (p != null)
                {
                    p.PostalAddress = AddressToPEF2(algor, id(i), id(i + 1));
                    p.Contact = ContactToPEF2(algor, id(i), id(i + 2));
                }
                return p;
            };
            // A reference object is created only when E gives a non-null value for the column;
            // otherwise the property stays null.
            Func<dynamic, DocumentReference> reference = v => E(v) == null ? null : new DocumentReference { Id = new ItemIdentification { Id = E(v) } };
            // Column 8 is the document currency code. It is passed as the fallback currency to the
            // allowance, tax and anticipated total lookups.
            string kodwal = E(h[8]);
            // This is the raw buyer key, not the resolved party. Delivery lookups receive it even
            // when the buyer party is not found.
            long id_buyer = id(15);
            // These three are resolved ahead of the initializer so that their wrappers can be null
            // when the party is missing. The buyer is resolved inline, so BuyerCustomerParty
            // always exists, though its Party may be null.
            Party seller = party(18), originator = party(21), invoicee = party(24);

            // A TimeSpan issue time is placed on DateTime.MinValue; for example, 14:30 becomes
            // 0001-01-01 14:30. A missing issue date, or an issue time of any other type, becomes
            // default(DateTime).
            var order = new Order
            {
                Id = new ItemIdentification { Id = E(h[1]) },
                IssueDate = h[2] is DateTime ? h[2] : default(DateTime),
                IssueTime = h[3] is TimeSpan ? DateTime.MinValue.Add(h[3]) : (h[3] is DateTime ? h[3] : default(DateTime)),
                OrderTypeCode = new IdentificationCode { ListID = E(h[4]), Code = E(h[5]) },
                Note = E(h[6]),
                DocumentCurrencyCode = new IdentificationCode { ListID = E(h[7]), Code = E(h[8]) },
                AccountingCost = E(h[9]),
                ValidityPeriod = h[10] is DateTime ? new InvoicePeriod { EndDate = h[10] } : null,
                QuotationDocumentReference = reference(h[11]),
                OrderDocumentReference = reference(h[12]),
                OriginatorDocumentReference = E(h[13]) == null ? null : new OriginatorDocumentReference { Id = new ItemIdentification { Id = E(h[13]) } },
                Contract = reference(h[14]),
                BuyerCustomerParty = new CustomerParty { Party = party(15) },
                SellerSupplierParty = seller == null ? null : new SupplierParty { Party = seller },
                OriginatorCustomerParty = originator == null ? null : new CustomerParty { Party = originator },
                AccountingCustomerParty = invoicee == null ? null : new AccountingCustomerParty { Party = invoicee },
                AdditionalDocumentReference = AdditionalDocumentReferencesToPEF2(algor, "id_order", id_order, E(h[1])),
                Delivery = DeliveryToPEF2(algor, "id_order", id_order, id_buyer),
                DeliveryTerms = DeliveryTermsToPEF2(algor, "id_order", id_order, id_buyer),
                AllowanceCharge = AllowanceChargeToPEF2(algor, "id_order", id_order, kodwal),
                TaxTotal = TaxTotalToPEF2(algor, "id_order", id_order, kodwal),
                AnticipatedMonetaryTotal = AnticipatedMonetaryTotalToPEF2(algor, "id_order", id_order, kodwal)
            };

            // Sorting by id returns the lines in the order their keys were drawn from the sequence
            // when they were written.
            algor.SqlSetCommand(@" Select id, orderline_id, note, quantity_unitcode, quantity_unitcodelistid, quantity_amount,
                      lineextensionamount_currencyid,  lineextensionamount_quote, partialdelivieryindicator, accountingcost,
                      id_OriginatorParty, price_priceamount_currencyid,  price_priceamount_quote,
                      price_basequantity_unitcode,  price_basequantity_unitcodelistid,  price_basequantity_amount,
                      item_description,  item_name,  item_buyersitem_identification_id,  item_buyersitem_identification_schemeid,
                      item_sellersitem_identification_id,  item_sellersitem_identification_schemeid,  item_standarditem_identification_id,  item_standarditem_identification_schemeid,
                      item_origincountry_identificationcode_listid, item_origincountry_identificationcode_code,
                      item_commodityclassification_code,  item_commodityclassification_listid,  item_commodityclassification_listversionid
               from efaktura.orderline where id_order=:id order by id ");
            algor.SqlAddParameter<long>("id", id_order);
            algor.SqlOpenQuery();
            // Any earlier contents of OLINE_OR are dropped, so lines from a previous call do not
            // mix into this order.
            algor.DTVRemove("OLINE_OR");
            // The lines are held in OLINE_OR before the loop, because every line starts further
            // queries on algor while it is being built.
            algor.DTVSqlLoad("OLINE_OR");
            int cnt = algor.DTVCount("OLINE_OR");
            // When there are no lines, OrderLine is not assigned here.
            if (cnt > 0)
            {
                order.OrderLine = new OrderLine[cnt];
                // Rows are fetched by a 1-based position, which is why the array is filled at i -
                // 1.
                for (int i = 1; i <= cnt; i++)
                {
                    // DTV rows hold select column n at dr[n + 2], as in InvoiceLinePlToPEF.
                    dynamic dr = algor.DTVTabl("OLINE_OR", algor.DTVReadKeyV("OLINE_OR", i));
                    // dr[2] is the line's own key. It is parsed with long.Parse, so a value that
                    // does not parse throws here, unlike the header keys.
                    long id_line = long.Parse(dr[2].ToString());
                    // Each optional part is built only when its amount or id column is non-null.
                    // For example, a quantity with a unit code but no amount is dropped, and
                    // PartialDeliveryIndicator falls back to false when the column is not a bool.
                    order.OrderLine[i - 1] = new OrderLine
                    {
                        Note = E(dr[4]),
                        LineItem = new LineItem
                        {
                            Id = new ItemIdentification { Id = E(dr[3]) },
                            Quantity = E(dr[7]) == null ? null : new Quantity { UnitCode = E(dr[5]), UnitCodeListId = E(dr[6]), Amount = dr[7] },
                            LineExtensionAmount = E(dr[9]) == null ? null : new Amount { CurrencyId = E(dr[8]), Quote = dr[9] },
                            PartialDeliveryIndicator = dr[10] is bool ? dr[10] : false,
                            AccountingCost = E(dr[11]),
                            OriginatorParty = PartyToPEF2(algor, long.TryParse(dr[12].ToString(), out long id_op) ? id_op : 0),
                            Price = new Price
                            {
                                PriceAmount = E(dr[14]) == null ? null : new Amount { CurrencyId = E(dr[13]), Quote = dr[14] },
                                BaseQuantity = E(dr[17]) == null ? null : new Quantity { UnitCode = E(dr[15]), UnitCodeListId = E(dr[16]), Amount = dr[17] }
                            },
                            Item = new Item
                            {
                                Description = E(dr[18]),
                                Name = E(dr[19]),
                                BuyersItemIdentification = E(dr[20]) == null ? null : new BuyersItemIdentification { Id = new ItemIdentification { Id = E(dr[20]), SchemeId = E(dr[21]) } },
                                SellersItemIdentification = E(dr[22]) == null ? null : new SellersItemIdentification { Id = new ItemIdentification { Id = E(dr[22]), SchemeId = E(dr[23]) } },
                                StandardItemIdentification = E(dr[24]) == null ? null : new StandardItemIdentification { Id = new ItemIdentification { Id = E(dr[24]), SchemeId = E(dr[25]) } },
                                OriginCountry = E(dr[27]) == null ? null : new Country { IdentificationCode = new IdentificationCode { ListID = E(dr[26]), Code = E(dr[27]) } },
                                CommodityClassification = E(dr[28]) == null ? null : new[] { new CommodityClassification { ItemClassificationCode = new ItemClassificationCode { Code = E(dr[28]), ListID = E(dr[29]), ListVersionID = E(dr[30]) } } },
                                AdditionalItemProperty = AdditionalItemPropertyToPEF2(algor, "id_orderline", id_line)
                            },
                            Delivery = DeliveryToPEF2(algor, "id_orderline", id_line, id_buyer),
                            AllowanceCharge = AllowanceChargeToPEF2(algor, "id_orderline", id_line, kodwal)
                        }
                    };
                }
            }
            // The header parts and the lines come from separate queries. A header with no lines is
            // returned as it is.
            return order;
        }
    }
}
