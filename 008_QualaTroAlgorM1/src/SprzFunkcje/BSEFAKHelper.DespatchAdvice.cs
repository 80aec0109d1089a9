/*
 * Reads one despatch advice header by id, then builds each party from its three stored ids through
 * PartyToPEF2, AddressToPEF2 and ContactToPEF2, and the shipment through ShipmentToPEF2. The lines
 * are then loaded into the DTV table DLINE_DA and mapped row by row into DespatchLine objects,
 * each with its item, item properties and its own shipment. The header row is held in the array h,
 * so the helper calls, which run their own SQL through the same algor, do not disturb it. The loop
 * likewise reads rows from DLINE_DA while those helpers issue further queries.
 */
using System;
using QualaTro.Algor;
using QualaTro.Algor.EFaktura;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        /// <summary>
        /// A despatch advice of efaktura.despatchadvice as the exchange takes it, the reverse of
        /// DespatchAdviceToSQL2: header and order reference, the five parties (party, address and
        /// contact ids), the shipment with its delivery, and the lines of efaktura.despatchline with
        /// their items, item properties and shipments. Null when no row has this id.
        /// </summary>
        public static DespatchAdvice DespatchAdviceToPEF2(this AlgorBase algor, long id_despatch)
        {
            algor.SqlSetCommand(@" Select id, despatchid, issuedate, issuetime, note,
                              orderReference_id, orderReference_schemeid, orderReference_salesorderid,
                              id_DespatchSupplierParty_party,   id_DespatchSupplierParty_address,     id_DespatchSupplierParty_contact,
                              id_DeliveryCustomerParty_party,   id_DeliveryCustomerParty_address,     id_DeliveryCustomerParty_contact,
                              id_buyercustomerparty_party,      id_buyercustomerparty_address,        id_buyercustomerparty_contact,
                              id_sellersupplierparty_party,     id_sellersupplierparty_address,       id_sellersupplierparty_contact,
                              id_originatorcustomerparty_party, id_originatorcustomerparty_address,   id_originatorcustomerparty_contact
                       from efaktura.despatchadvice where id=:id ");
            algor.SqlAddParameter<long>("id", id_despatch);
            algor.SqlOpenQuery();
            dynamic[] h = algor.ReadSelect();
            if (!algor.IsSelect)
                return null;

            // Turns header column i into an id. A value that does not parse gives 0, the same "not
            // set" value the other builders pass to these helpers.
            Func<int, long> id = i => long.TryParse(h[i].ToString(), out long v) ? v : 0;
            // Column i holds the party id, i + 1 the address id and i + 2 the contact id. For
            // example, supplier(8) reads columns 8, 9 and 10. If no party is built, the address
            // and contact are never looked up.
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
            // A missing party yields a null wrapper here. The credit note builder instead keeps
            // the wrapper with a null Party.
            Func<int, CustomerParty> customer = i => { Party p = party(i); return p == null ? null : new CustomerParty { Party = p }; };
            Func<int, SupplierParty> supplier = i => { Party p = party(i); return p == null ? null : new SupplierParty { Party = p }; };

            // A time column read as a TimeSpan is added to DateTime.MinValue, so only the time of
            // day in IssueTime carries meaning. A value of any other type leaves IssueDate or
            // IssueTime at default(DateTime). The header shipment takes the delivery customer
            // party id (column 11) as the party for its addresses.
            var da = new DespatchAdvice
            {
                Id = new ItemIdentification { Id = E(h[1]) },
                IssueDate = h[2] is DateTime ? h[2] : default(DateTime),
                IssueTime = h[3] is TimeSpan ? DateTime.MinValue.Add(h[3]) : (h[3] is DateTime ? h[3] : default(DateTime)),
                Note = E(h[4]),
                OrderReference = E(h[5]) == null ? null : new OrderReference
                {
                    Id = new ItemIdentification { Id = E(h[5]), SchemeId = E(h[6]) },
                    SalesOrderId = E(h[7])
                },
                DespatchSupplierParty = supplier(8),
                DeliveryCustomerParty = customer(11),
                BuyerCustomerParty = customer(14),
                SellerSupplierParty = supplier(17),
                OriginatorCustomerParty = customer(20),
                Shipment = ShipmentToPEF2(algor, "id_despatchadvice", id_despatch, id(11))
            };

            // Lines are ordered by id, so the array keeps their stored order.
            algor.SqlSetCommand(@" Select id, despatchline_id, despatchline_scheme, note,
                                        deliveredQuantity_Amount, deliveredQuantity_UnitCode,
                                        outstandingQuantity_Amount, outstandingQuantity_UnitCode,
                                        OutstandingReason,
                                        orderLineReference_LineID, orderlineReference_id, orderlineReference_SchemeId, orderLineReference_SalesOrderId,
                                        item_description,  item_name,
                                        item_buyersitem_identification_id,  item_buyersitem_identification_schemeid,
                                        item_sellersitem_identification_id,  item_sellersitem_identification_schemeid,
                                        item_standarditem_identification_id, item_standarditem_identification_schemeid,
                                        item_origincountry_identificationcode_listid,  item_origincountry_identificationcode_code,
                                        item_commodityclassification_code,  item_commodityclassification_listid,  item_commodityclassification_listversionid
                                 from efaktura.despatchline where id_despatchadvice=:id order by id ");
            algor.SqlAddParameter<long>("id", id_despatch);
            algor.SqlOpenQuery();
            // Dropping DLINE_DA first keeps rows from an earlier call out of this advice.
            algor.DTVRemove("DLINE_DA");
            algor.DTVSqlLoad("DLINE_DA");
            int cnt = algor.DTVCount("DLINE_DA");
            // With no lines, DespatchLine stays null, but the advice is still returned.
            if (cnt > 0)
            {
                da.DespatchLine = new DespatchLine[cnt];
                // DTV rows are numbered from 1, and the array is filled from index 0.
                for (int i = 1; i <= cnt; i++)
                {
                    // DTV rows hold select column n at dr[n + 2], as in InvoiceLinePlToPEF.
                    dynamic dr = algor.DTVTabl("DLINE_DA", algor.DTVReadKeyV("DLINE_DA", i));
                    // long.Parse throws here if the line id is not a number, which aborts the
                    // whole advice.
                    long id_line = long.Parse(dr[2].ToString());
                    // Each optional part is created only when its key column is non-empty.
                    // OrderLineReference is keyed on the order reference id in dr[12], so a LineID
                    // without that id is dropped. OriginCountry is keyed on its code in dr[24],
                    // not on its list id. Each line's shipment uses the buyer customer party id
                    // (column 14).
                    da.DespatchLine[i - 1] = new DespatchLine
                    {
                        Id = E(dr[3]) == null ? null : new ItemIdentification { Id = E(dr[3]), SchemeId = E(dr[4]) },
                        Note = E(dr[5]),
                        DeliveredQuantity = E(dr[6]) == null ? null : new Quantity { Amount = dr[6], UnitCode = E(dr[7]) },
                        OutstandingQuantity = E(dr[8]) == null ? null : new Quantity { Amount = dr[8], UnitCode = E(dr[9]) },
                        OutstandingReason = E(dr[10]),
                        OrderLineReference = E(dr[12]) == null ? null : new OrderLineReference
                        {
                            LineID = E(dr[11]),
                            OrderReference = new OrderReference { Id = new ItemIdentification { Id = E(dr[12]), SchemeId = E(dr[13]) }, SalesOrderId = E(dr[14]) }
                        },
                        Item = new Item
                        {
                            Description = E(dr[15]),
                            Name = E(dr[16]),
                            BuyersItemIdentification = E(dr[17]) == null ? null : new BuyersItemIdentification { Id = new ItemIdentification { Id = E(dr[17]), SchemeId = E(dr[18]) } },
                            SellersItemIdentification = E(dr[19]) == null ? null : new SellersItemIdentification { Id = new ItemIdentification { Id = E(dr[19]), SchemeId = E(dr[20]) } },
                            StandardItemIdentification = E(dr[21]) == null ? null : new StandardItemIdentification { Id = new ItemIdentification { Id = E(dr[21]), SchemeId = E(dr[22]) } },
                            OriginCountry = E(dr[24]) == null ? null : new Country { IdentificationCode = new IdentificationCode { ListID = E(dr[23]), Code = E(dr[24]) } },
                            CommodityClassification = E(dr[25]) == null ? null : new[] { new CommodityClassification { ItemClassificationCode = new ItemClassificationCode { Code = E(dr[25]), ListID = E(dr[26]), ListVersionID = E(dr[27]) } } },
                            AdditionalItemProperty = AdditionalItemPropertyToPEF2(algor, "id_desparchline", id_line)
                        },
                        Shipment = ShipmentToPEF2(algor, "id_desparchline", id_line, id(14))
                    };
                }
            }
            // The advice is returned with whatever parties, shipment and lines were found; any of
            // these may be null.
            return da;
        }
    }
}
