/*
 * Rebuilds one receipt advice object from the efaktura tables for a given header id. A single
 * header query fills the document fields and, through a party helper that reads three neighbouring
 * key columns, the four parties. The header shipment is then looked up by the advice id. A second
 * query loads the lines into the RLINE_RA table, and each row becomes a ReceiptLine whose item
 * properties and shipment are looked up by that line's key. Column positions in both queries must
 * stay in step with the indexes used to read them, and every shipment lookup gets the buyer's
 * party key.
 */
using System;
using QualaTro.Algor;
using QualaTro.Algor.EFaktura;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        /// <summary>
        /// A receipt advice of efaktura.receiptadvice as the exchange takes it, the reverse of
        /// ReceiptAdviceToSQL2: header with order and despatch references, the four parties, the
        /// shipment with its delivery, and the lines of efaktura.receiptline (the despatch line
        /// reference is kept in orderLineReference_SalesOrderId there). Null when no row has this id.
        /// </summary>
        public static ReceiptAdvice ReceiptAdviceToPEF2(this AlgorBase algor, long id_receiptadvice)
        {
            // Columns are read by position: 10–12, 13–15, 16–18 and 19–21 hold the party, address
            // and contact keys of the despatch supplier, delivery customer, buyer and seller, so
            // adding or moving a column shifts every index below.
            algor.SqlSetCommand(@" Select id, receiptid, issuedate, issuetime, note,
                              orderReference_id, orderReference_schemeid, orderReference_salesorderid,
                              despatchDocumentReference_id, despatchDocumentReference_schemeid,
                              id_DespatchSupplierParty_party,   id_DespatchSupplierParty_address,     id_DespatchSupplierParty_contact,
                              id_DeliveryCustomerParty_party,   id_DeliveryCustomerParty_address,     id_DeliveryCustomerParty_contact,
                              id_buyercustomerparty_party,      id_buyercustomerparty_address,        id_buyercustomerparty_contact,
                              id_sellersupplierparty_party,     id_sellersupplierparty_address,       id_sellersupplierparty_contact
                       from efaktura.receiptadvice where id=:id ");
            algor.SqlAddParameter<long>("id", id_receiptadvice);
            algor.SqlOpenQuery();
            dynamic[] h = algor.ReadSelect();
            // When no row has this id, the method returns null before the line query runs.
            if (!algor.IsSelect)
                return null;

            // Reads the text of column i as a long, and anything that does not parse gives 0,
            // which is then passed on as the key.
            Func<int, long> id = i => long.TryParse(h[i].ToString(), out long v) ? v : 0;
            // The address key is expected at i + 1 and the contact key at i + 2, so supplier(10)
            // reads columns 10, 11 and 12. Address and contact are looked up only when the party
            // itself is found.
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
            // When the party is missing, the wrapper is null rather than wrapping a null party.
            Func<int, CustomerParty> customer = i => { Party p = party(i); return p == null ? null : new CustomerParty { Party = p }; };
            Func<int, SupplierParty> supplier = i => { Party p = party(i); return p == null ? null : new SupplierParty { Party = p }; };

            // A TimeSpan issue time is added to DateTime.MinValue, so 14:30 becomes 0001-01-01
            // 14:30, while a DateTime is used as is. The order and despatch references are built
            // only when E of their id column is not null. The shipment is looked up by advice id
            // with the buyer's party key from column 16.
            var ra = new ReceiptAdvice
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
                DespatchDocumentReference = E(h[8]) == null ? null : new DespatchDocumentReference { Id = new ItemIdentification { Id = E(h[8]), SchemeId = E(h[9]) } },
                DespatchSupplierParty = supplier(10),
                DeliveryCustomerParty = customer(13),
                BuyerCustomerParty = customer(16),
                SellerSupplierParty = supplier(19),
                Shipment = ShipmentToPEF2(algor, "id_receiptAdvice", id_receiptadvice, id(16))
            };

            // Positional reading works as in the header query; column 18,
            // orderLineReference_SalesOrderId, is read back as the despatch line reference.
            algor.SqlSetCommand(@" Select id, receiptline_id, receiptline_scheme, note,
                               receivedQuantity_Amount, receivedQuantity_UnitCode,
                               shortQuantity_Amount, shortQuantity_UnitCode, shortageActionCode,
                               rejectedQuantity_Amount, rejectedQuantity_UnitCode, rejectReason,
                               oversupplyQuantity_Amount, oversupplyQuantity_UnitCode, receivedDate,
                               orderLineReference_LineID, orderlineReference_id, orderlineReference_SchemeId, orderLineReference_SalesOrderId,
                               item_description,  item_name,
                               item_buyersitem_identification_id,  item_buyersitem_identification_schemeid,
                               item_sellersitem_identification_id,  item_sellersitem_identification_schemeid,
                               item_standarditem_identification_id, item_standarditem_identification_schemeid,
                               item_origincountry_identificationcode_listid,  item_origincountry_identificationcode_code,
                               item_commodityclassification_code,  item_commodityclassification_listid,  item_commodityclassification_listversionid
                        from efaktura.receiptline where id_receiptadvice=:id order by id ");
            algor.SqlAddParameter<long>("id", id_receiptadvice);
            algor.SqlOpenQuery();
            // RLINE_RA is removed and then loaded from the open query, so the count and rows below
            // come from this query.
            algor.DTVRemove("RLINE_RA");
            algor.DTVSqlLoad("RLINE_RA");
            int cnt = algor.DTVCount("RLINE_RA");
            // With no lines, the ReceiptLine array is not assigned.
            if (cnt > 0)
            {
                ra.ReceiptLine = new ReceiptLine[cnt];
                // Rows are addressed from 1 while the array is filled from 0, so row 1 goes to
                // ReceiptLine[0].
                for (int i = 1; i <= cnt; i++)
                {
                    // DTV rows hold select column n at dr[n + 2], as in InvoiceLinePlToPEF.
                    dynamic dr = algor.DTVTabl("RLINE_RA", algor.DTVReadKeyV("RLINE_RA", i));
                    // The line key uses long.Parse, so a value that does not parse throws here
                    // instead of becoming 0.
                    long id_line = long.Parse(dr[2].ToString());
                    // ReceivedQuantity is always created, with amount 0m when E of its amount
                    // column is null. Short, rejected and oversupply quantities are created only
                    // when their amount column is present. The origin country depends on its code
                    // column, dr[30], not on the list id. Properties are read under the key name
                    // id_desparchline, the same name the writer uses.
                    ra.ReceiptLine[i - 1] = new ReceiptLine
                    {
                        Id = new ItemIdentification { Id = E(dr[3]), SchemeId = E(dr[4]) },
                        Note = E(dr[5]),
                        ReceivedQuantity = new Quantity { Amount = E(dr[6]) == null ? 0m : dr[6], UnitCode = E(dr[7]) },
                        ShortQuantity = E(dr[8]) == null ? null : new Quantity { Amount = dr[8], UnitCode = E(dr[9]) },
                        ShortageActionCode = E(dr[10]),
                        RejectedQuantity = E(dr[11]) == null ? null : new Quantity { Amount = dr[11], UnitCode = E(dr[12]) },
                        RejectReason = E(dr[13]),
                        OversupplyQuantity = E(dr[14]) == null ? null : new Quantity { Amount = dr[14], UnitCode = E(dr[15]) },
                        ReceivedDate = dr[16] is DateTime ? dr[16] : default(DateTime),
                        OrderLineReference = new OrderLineReference
                        {
                            LineID = E(dr[17]),
                            OrderReference = new OrderReference { Id = new ItemIdentification { Id = E(dr[18]), SchemeId = E(dr[19]) } }
                        },
                        DespatchLineReference = E(dr[20]) == null ? null : new[] { new LineReference { LineID = E(dr[20]) } },
                        Item = new Item
                        {
                            Description = E(dr[21]),
                            Name = E(dr[22]),
                            BuyersItemIdentification = E(dr[23]) == null ? null : new BuyersItemIdentification { Id = new ItemIdentification { Id = E(dr[23]), SchemeId = E(dr[24]) } },
                            SellersItemIdentification = E(dr[25]) == null ? null : new SellersItemIdentification { Id = new ItemIdentification { Id = E(dr[25]), SchemeId = E(dr[26]) } },
                            StandardItemIdentification = E(dr[27]) == null ? null : new StandardItemIdentification { Id = new ItemIdentification { Id = E(dr[27]), SchemeId = E(dr[28]) } },
                            OriginCountry = E(dr[30]) == null ? null : new Country { IdentificationCode = new IdentificationCode { ListID = E(dr[29]), Code = E(dr[30]) } },
                            CommodityClassification = E(dr[31]) == null ? null : new[] { new CommodityClassification { ItemClassificationCode = new ItemClassificationCode { Code = E(dr[31]), ListID = E(dr[32]), ListVersionID = E(dr[33]) } } },
                            AdditionalItemProperty = AdditionalItemPropertyToPEF2(algor, "id_desparchline", id_line)
                        },
                        Shipment = ShipmentToPEF2(algor, "id_receiptline", id_line, id(16))
                    };
                }
            }
            return ra;
        }
    }
}
