/*
 * Copies an e-invoicing order object into the efaktura database schema as a series of inserts
 * issued through the AlgorBase command helpers. The order id comes from a database sequence first.
 * Party, address and contact rows are then written for the seller, the buyer, the optional
 * originator and the accounting customer, and the ids they return are bound into the order header
 * insert. After the header runs, the same id is passed with the column name "id_order" to the
 * helpers that store references, delivery, allowance/charge, tax and monetary totals. Each order
 * line then takes its own sequence id, gets one orderline insert, and passes that id with
 * "id_orderline" to its own child helpers.
 */
using System;
using System.Linq;
using System.Data.Odbc;
using System.Xml.Serialization;
using System.Data.SqlClient;
using QualaTro.Algor.EFaktura;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        /// <summary>
        /// If the sequence query yields no row, the method returns without writing anything.
        /// Otherwise it issues statements in a fixed order: party rows, then the header, then the
        /// header children, then the lines. pef_docid is accepted but not read here.
        /// SellerSupplierParty, BuyerCustomerParty and AccountingCustomerParty and their Party are
        /// dereferenced without null checks, so the order must carry all three.
        /// </summary>
        public static void OrderToSQL2(this AlgorBase algor, Order order, string pef_docid)
        {
            // Holds the database key for the new order. It is set only from the sequence and
            // reused as the key value for every child row written below.
            long id = 0;

            // The key is drawn from the sequence before any insert, so the header and all its
            // children can be bound to one value known in advance. Slot 0 is the command slot the
            // header statement also uses.
            algor.SqlSetCommand("select nextval('efaktura.order_id_seq'::regclass )", 0);
            algor.SqlOpenQuery(0);
            object[] read = algor.ReadSelect(0);
            // When no row comes back, the method leaves before any party or order row is written.
            if (algor.IsSelect == true)
            {
                // The sequence value arrives as an object and is converted to a long through its
                // string form; for example, 4711 becomes "4711" and then 4711L.
                id = Int64.Parse(read[0].ToString());
            }
            else
            {
                return;
            }

            // Each party is written first. Its returned id is passed to the address and contact
            // helpers so those rows refer to it, and all three ids are later bound into the
            // header.
            long? id_apartyseller = PartyToSql2(algor,
             order.SellerSupplierParty.Party);
            long? id_aaddressseller = AddressToSql2(algor,
                order.SellerSupplierParty.Party.PostalAddress, id_apartyseller);
            long? id_acontactseller = ContactToSql2(algor,
             order.SellerSupplierParty.Party.Contact, id_apartyseller);

            // The buyer party id is also kept for the delivery and delivery-terms helpers, both at
            // header level and on every line.
            long? id_apartybuyer = PartyToSql2(algor,
             order.BuyerCustomerParty.Party);
            long? id_aaddressbuyer = AddressToSql2(algor,
             order.BuyerCustomerParty.Party.PostalAddress, id_apartybuyer);
            long? id_acontactbuyer = ContactToSql2(algor,
             order.BuyerCustomerParty.Party.Contact, id_apartybuyer);

            // The originator is optional. When it is absent, all three ids stay null and are bound
            // as NULL in the header.
            long? id_apartyoriginator = null;
            long? id_aaddressoriginator = null;
            long? id_acontactoriginator = null;
            if (order.OriginatorCustomerParty != null)
            {
                id_apartyoriginator = PartyToSql2(algor,
                 order.OriginatorCustomerParty.Party);
                id_aaddressoriginator = AddressToSql2(algor,
                 order.OriginatorCustomerParty.Party.PostalAddress, id_apartyoriginator);
                id_acontactoriginator = ContactToSql2(algor,
                 order.OriginatorCustomerParty.Party.Contact, id_apartyoriginator);
            }

            // The accounting customer's three ids fill the id_accountingcustomerparty_* columns of
            // the header.
            long? id_apartyinvoicee = PartyToSql2(algor,
             order.AccountingCustomerParty.Party);
            long? id_aaddressinvoicee = AddressToSql2(algor,
                 order.AccountingCustomerParty.Party.PostalAddress, id_apartyinvoicee);
            long? id_acontactinvoicee = ContactToSql2(algor,
             order.AccountingCustomerParty.Party.Contact, id_apartyinvoicee);

            // transmissiondate and order_kind are not parameters: the database's now() stamps the
            // row and 'Z' is a fixed literal. issuetime is cast to timestamp and then to time, so
            // only the time of day is kept; a value whose clock part is 14:30:00 stores 14:30:00.
            string sqlorder = @" insert into efaktura.order 
                     ( id,transmissiondate,order_kind, orderid, issuedate, issuetime, ordertypecode_listid, ordertypecode_code, note, 
                       documentcurrencycode_listid,  documentcurrencycode_code, accountingcost, orderperiod_enddate, 
                       quotationdocumentreference_id, orderdocumentreference_id, originatordocumentreference_id, contract_id,     
                       id_buyercustomerparty_party, id_buyercustomerparty_address, id_buyercustomerparty_contact,
                       id_sellersupplierparty_party, id_sellersupplierparty_address, id_sellersupplierparty_contact, 
                       id_originatorcustomerparty_party, id_originatorcustomerparty_address, id_originatorcustomerparty_contact, 
                       id_accountingcustomerparty_party, id_accountingcustomerparty_address, id_accountingcustomerparty_contact                                        
                      )
             values   ( :id,now() :: timestamp,'Z', :orderid, :issuedate, :issuetime ::timestamp :: time,  :ordertypecode_listid, :ordertypecode_code, :note, 
                        :documentcurrencycode_listid,  :documentcurrencycode_code, :accountingcost, :orderperiod_enddate, 
                        :quotationdocumentreference_id, :orderdocumentreference_id, :originatordocumentreference_id, :contract_id,     
                        :id_buyercustomerparty_party, :id_buyercustomerparty_address, :id_buyercustomerparty_contact,
                        :id_sellersupplierparty_party, :id_sellersupplierparty_address, :id_sellersupplierparty_contact, 
                        :id_originatorcustomerparty_party, :id_originatorcustomerparty_address, :id_originatorcustomerparty_contact, 
                        :id_accountingcustomerparty_party, :id_accountingcustomerparty_address, :id_accountingcustomerparty_contact
                      ) ";
            // Slot 0 now switches from the sequence query to the header insert, and the parameters
            // below are added for this statement.
            algor.SqlSetCommand(sqlorder, 0);
            algor.SqlAddParameter<long>("id", id);
            // order.Id is dereferenced without a check, so an order without an Id throws here,
            // after the party rows are already written.
            algor.SqlAddParameter<string>("Orderid", order.Id.Id);
            algor.SqlAddParameter<DateTime>("issuedate", order.IssueDate);
            algor.SqlAddParameter<DateTime>("issuetime", order.IssueTime);
            // OrderTypeCode and DocumentCurrencyCode are read without null checks, so both must be
            // present on the order.
            algor.SqlAddParameterT<string>("ordertypecode_listid", order.OrderTypeCode.ListID);
            algor.SqlAddParameterT<string>("ordertypecode_code", order.OrderTypeCode.Code);
            algor.SqlAddParameterT<string>("note", order.Note);
            algor.SqlAddParameterT<string>("documentcurrencycode_listid", order.DocumentCurrencyCode.ListID);
            algor.SqlAddParameterT<string>("documentcurrencycode_code", order.DocumentCurrencyCode.Code);
            algor.SqlAddParameterT<string>("accountingcost", order.AccountingCost);

            // A year of 1000 or less counts as no end date. An unset DateTime (year 1) therefore
            // binds NULL instead of a year-1 date, and a missing ValidityPeriod also binds NULL.
            if (order.ValidityPeriod != null)
            { if (order.ValidityPeriod.EndDate.Year > 1000)
                    algor.SqlAddParameterT<DateTime>("orderperiod_enddate", order.ValidityPeriod.EndDate);
                else
                    algor.SqlAddParameterT<DateTime>("orderperiod_enddate", null);
            }
            else
                algor.SqlAddParameterT<DateTime>("orderperiod_enddate", null);

            // Each reference id stays null unless both the reference and its Id element exist, so
            // a missing reference binds NULL instead of failing.
            string s1 = null;
            if (order.QuotationDocumentReference != null && order.QuotationDocumentReference.Id != null)
            {
                s1 = order.QuotationDocumentReference.Id.Id;
            }
            algor.SqlAddParameterT<string>("quotationDocumentReference_id", s1);

            string s2 = null;
            if (order.OrderDocumentReference != null && order.OrderDocumentReference.Id != null)
                s2 = order.OrderDocumentReference.Id.Id;
            algor.SqlAddParameterT<string>("orderDocumentReference_id", s2);

            string s3 = null;
            if (order.OriginatorDocumentReference != null && order.OriginatorDocumentReference.Id != null)
                s3 = order.OriginatorDocumentReference.Id.Id;
            algor.SqlAddParameterT<string>("originatordocumentreference_id", s3);

            // When Contract is present, its Id element is read directly.
            string s4 = null;
            if (order.Contract != null)
                s4 = order.Contract.Id.Id;
            algor.SqlAddParameterT<string>("contract_id", s4);

            // Party and address ids are bound exactly as returned, null included.
            algor.SqlAddParameterT<long>("id_SellerSupplierParty_party", id_apartyseller);
            algor.SqlAddParameterT<long>("id_SellerSupplierParty_address", id_aaddressseller);
            // A contact id of 0 is bound as NULL. A null id also takes the first branch, because
            // null != 0 is true for long?, and binds NULL. So ContactToSql2 returning 0 or null
            // both store NULL, and any other value is stored as is.
            if (id_acontactseller != 0)
                algor.SqlAddParameterT<long>("id_SellerSupplierParty_contact", id_acontactseller);
            else algor.SqlAddParameterT<long>("id_SellerSupplierParty_contact", null);

            algor.SqlAddParameterT<long>("id_BuyerCustomerParty_party", id_apartybuyer);
            algor.SqlAddParameterT<long>("id_BuyerCustomerParty_address", id_aaddressbuyer);
            if (id_acontactbuyer != 0)
                algor.SqlAddParameterT<long>("id_BuyerCustomerParty_contact", id_acontactbuyer);
            else algor.SqlAddParameterT<long>("id_BuyerCustomerParty_contact", null);

            // For an order without an originator, these bind NULL from the defaults set above.
            algor.SqlAddParameterT<long>("id_originatorcustomerparty_party", id_apartyoriginator);
            algor.SqlAddParameterT<long>("id_originatorcustomerparty_address", id_aaddressoriginator);
            if (id_acontactoriginator != 0)
                algor.SqlAddParameterT<long>("id_originatorcustomerparty_contact", id_acontactoriginator);
            else algor.SqlAddParameterT<long>("id_originatorcustomerparty_contact", null);

            algor.SqlAddParameterT<long>("id_accountingcustomerparty_party", id_apartyinvoicee);
            algor.SqlAddParameterT<long>("id_accountingcustomerparty_address", id_aaddressinvoicee);
            if (id_acontactinvoicee != 0)
                algor.SqlAddParameterT<long>("id_accountingcustomerparty_contact", id_acontactinvoicee);
            else algor.SqlAddParameterT<long>("id_accountingcustomerparty_contact", null);
      
           
            // Runs the header insert. It comes before the child helpers, which write rows carrying
            // this same id in their "id_order" column.
            algor.SqlOpenDml();

            // Each helper receives a column name and a key value that tie its rows to this order.
            // The lines below reuse the same helpers with "id_orderline" and the line id.
            AdditionalDocumentReferenceToSQL2(algor, order.AdditionalDocumentReference, "id_order", id);
            // Delivery and delivery terms also receive the buyer party id.
            DeliveryToSql2(algor, order.Delivery, id_apartybuyer, "id_order", id);
            DeliveryTermsToSql2(algor, order.DeliveryTerms, id_apartybuyer, "id_order", id);
            AllowanceChargeToSQL2(algor, order.AllowanceCharge, "id_order", id);
            // Tax total rows are written here, and their amounts are read again below to build the
            // monetary total.
            TaxTotalToSQL2(algor, order.TaxTotal, "id_order", id);
            // The subtotals of the first tax total are summed into the monetary total's tax. A
            // non-null but empty TaxTotal or TaxSubtotal array throws at index 0.
            decimal? taxamount = null;
            if (order.TaxTotal != null)
            {
                if (order.TaxTotal[0].TaxSubtotal != null)
                {
                    // Summing happens only when the first subtotal carries a TaxAmount; the sum
                    // itself skips null entries and null amounts. For example, amounts 23.00 and
                    // 8.00 give 31.00. If the first subtotal's amount is null, taxamount stays
                    // null even when later subtotals have amounts.
                    if (order.TaxTotal[0].TaxSubtotal[0].TaxAmount != null)
                        taxamount = order.TaxTotal[0].TaxSubtotal.Where(s => s != null && s.TaxAmount != null).Sum(s => s.TaxAmount.Quote);
                }
            }
            // The summed tax, or null, is passed along with the anticipated monetary total.
            AnticipatedMonetaryTotalToSQL2(algor, order.AnticipatedMonetaryTotal, "id_order", id, taxamount);

            // A null OrderLine array writes no lines, and an empty array loops zero times.
            if (order.OrderLine != null)
            {
                // One command text disables the table's user triggers, inserts a single row and
                // enables them again, and it runs once per line. "disable trigger user" leaves
                // system triggers active.
                string sqlorderline = @" 

   alter table efaktura.orderline disable trigger user;
   insert into efaktura.orderline 
           (  id,  id_order, orderline_id,  note, quantity_unitcode, quantity_unitcodelistid,  quantity_amount,  
              lineextensionamount_currencyid,  lineextensionamount_quote,   partialdelivieryindicator, accountingcost,  
              id_OriginatorParty,   price_priceamount_currencyid,  price_priceamount_quote,  
              price_basequantity_unitcode,  price_basequantity_unitcodelistid,  price_basequantity_amount,  
              item_description,  item_name,  item_buyersitem_identification_id,  item_buyersitem_identification_schemeid,
              item_sellersitem_identification_id,  item_sellersitem_identification_schemeid,  item_standarditem_identification_id,  item_standarditem_identification_schemeid,
              item_origincountry_identificationcode_listid, item_origincountry_identificationcode_code,
             item_commodityclassification_code,  item_commodityclassification_listid,  item_commodityclassification_listversionid            
            )                                               
     values ( :id,  :id_order, :orderline_id, :note, :quantity_unitcode, :quantity_unitcodelistid,  :quantity_amount,  
              :lineextensionamount_currencyid, :lineextensionamount_quote,  :PartialDelivieryIndicator,  :accountingcost,  
              :id_originatorparty,   :price_priceamount_currencyid,  :price_priceamount_quote,  
              :price_basequantity_unitcode,  :price_basequantity_unitcodelistid,  :price_basequantity_amount,  
              :item_description,  :item_name,  :item_buyersitemidentification_id,  :item_buyersitemidentification_schemeid,
              :item_sellersitemidentification_id,  :item_sellersitemidentification_schemeid,  :item_standarditemidentification_id,  :item_standarditemidentification_schemeid,
              :item_origincountry_identificationcode_listid,:item_origincountry_identificationcode_code,
              :item_commodityclassification_code,  :item_commodityclassification_listid,  :item_commodityclassification_listversionid  
            );
     alter table efaktura.orderline enable trigger user;
";

                // Lines are handled one at a time: party, id, insert, then the line's own
                // children. Each line's children are therefore written right after its row.
                for (int xline = 0, maxline = order.OrderLine.Length; xline < maxline; xline++)
                {
                    // The line's OriginatorParty is stored through PartyToSql2, and the returned
                    // id fills id_OriginatorParty. LineItem is dereferenced without a check.
                    long? id_OriginatorParty = PartyToSql2(algor,
             order.OrderLine[xline].LineItem.OriginatorParty);
                    // The line id is read through slot 2, and the insert then takes slot 0 again.
                    // The value is parsed directly from the first column.
                    algor.SqlSetCommand("select nextval('efaktura.orderline_id_seq'::regclass) ", 0);
                    algor.SqlOpenQuery(2);
                    object[] read2 = algor.ReadSelect(2);
                    long orderline_id = Int64.Parse(read2[0].ToString());
                    // The line statement is set anew for every iteration, so the parameters added
                    // below are added for this line's insert.
                    algor.SqlSetCommand(sqlorderline, 0);
                    algor.SqlAddParameter<long>("id", orderline_id);
                    algor.SqlAddParameter<long>("id_order", id);
                    // LineItem.Id is read directly, so every line needs an Id.
                    algor.SqlAddParameterT<string>("orderline_id", order.OrderLine[xline].LineItem.Id.Id);
                    algor.SqlAddParameterT<string>("note", order.OrderLine[xline].Note);
                    // Each optional element binds its parameters on both branches, with NULL
                    // standing in for missing values, so those placeholders get a value whatever
                    // the line contains.
                    if (order.OrderLine[xline].LineItem.Quantity != null)
                    {
                        algor.SqlAddParameterT<string>("quantity_unitcode", order.OrderLine[xline].LineItem.Quantity.UnitCode);
                        algor.SqlAddParameter<string>("quantity_unitcodelistid", order.OrderLine[xline].LineItem.Quantity.UnitCodeListId);
                        algor.SqlAddParameterT<decimal>("quantity_amount", order.OrderLine[xline].LineItem.Quantity.Amount);
                    }
                    else
                    {
                        algor.SqlAddParameterT<string>("quantity_unitcode", null);
                        algor.SqlAddParameter<string>("quantity_unitcodelistid", null);
                        algor.SqlAddParameterT<decimal>("quantity_amount ", null);
                    }
                    // A missing line extension amount leaves both its currency and its value NULL.
                    if (order.OrderLine[xline].LineItem.LineExtensionAmount != null)
                    {
                        algor.SqlAddParameterT<string>("lineextensionamount_currencyid", order.OrderLine[xline].LineItem.LineExtensionAmount.CurrencyId);
                        algor.SqlAddParameterT<decimal>("lineextensionamount_quote", order.OrderLine[xline].LineItem.LineExtensionAmount.Quote);
                    }
                    else
                    {
                        algor.SqlAddParameterT<string>("lineextensionamount_currencyid", null);
                        algor.SqlAddParameterT<decimal>("lineextensionamount_quote", null);
                    }
                    algor.SqlAddParameterT<string>("accountingcost", order.OrderLine[xline].LineItem.AccountingCost);
                    algor.SqlAddParameterT<bool>("partialdelivieryindicator", order.OrderLine[xline].LineItem.PartialDeliveryIndicator);
                    algor.SqlAddParameterT<long>("id_OriginatorParty", id_OriginatorParty);

                    // Description and name come from Item here. The later Item block binds the
                    // identification, origin and classification parameters, and its else branch
                    // binds all of them as NULL.
                    if (order.OrderLine[xline].LineItem.Item != null)
                    {
                        algor.SqlAddParameterT<string>("item_description", order.OrderLine[xline].LineItem.Item.Description);
                        algor.SqlAddParameterT<string>("item_name", order.OrderLine[xline].LineItem.Item.Name);
                    }
                    else
                    {
                        algor.SqlAddParameterT<string>("item_description", null);
                        algor.SqlAddParameterT<string>("item_name", null);
                    }
                    if (order.OrderLine[xline].LineItem.Item != null)
                    {
                        // Each item identification needs both its wrapper and its Id to bind
                        // values. If either is missing, the id and the scheme are both NULL.
                        if (order.OrderLine[xline].LineItem.Item.BuyersItemIdentification != null)
                        {
                            if (order.OrderLine[xline].LineItem.Item.BuyersItemIdentification.Id != null)
                            {
                                algor.SqlAddParameterT<string>("item_buyersitemidentification_id", order.OrderLine[xline].LineItem.Item.BuyersItemIdentification.Id.Id);
                                algor.SqlAddParameterT<string>("item_buyersitemidentification_schemeid", order.OrderLine[xline].LineItem.Item.BuyersItemIdentification.Id.SchemeId);
                            }
                            else
                            {
                                algor.SqlAddParameterT<string>("item_buyersitemidentification_id", null);
                                algor.SqlAddParameterT<string>("item_buyersitemidentification_schemeid", null);
                            }
                        }
                        else
                        {
                            algor.SqlAddParameterT<string>("item_buyersitemidentification_id", null);
                            algor.SqlAddParameterT<string>("item_buyersitemidentification_schemeid", null);
                        }

                        if (order.OrderLine[xline].LineItem.Item.SellersItemIdentification != null)
                        {
                            if (order.OrderLine[xline].LineItem.Item.SellersItemIdentification.Id != null)
                            {
                                algor.SqlAddParameterT<string>("item_sellersitemidentification_id", order.OrderLine[xline].LineItem.Item.SellersItemIdentification.Id.Id);
                                algor.SqlAddParameterT<string>("item_sellersitemidentification_schemeid", order.OrderLine[xline].LineItem.Item.SellersItemIdentification.Id.SchemeId);
                            }
                            else
                            {
                                algor.SqlAddParameterT<string>("item_sellersitemidentification_id", null);
                                algor.SqlAddParameterT<string>("item_sellersitemidentification_schemeid", null);
                            }
                        }
                        else
                        {
                            algor.SqlAddParameterT<string>("item_sellersitemidentification_id", null);
                            algor.SqlAddParameterT<string>("item_sellersitemidentification_schemeid", null);
                        }
                        if (order.OrderLine[xline].LineItem.Item.StandardItemIdentification != null)
                        {
                            if (order.OrderLine[xline].LineItem.Item.StandardItemIdentification.Id != null)
                            {
                                algor.SqlAddParameterT<string>("item_standarditemidentification_id", order.OrderLine[xline].LineItem.Item.StandardItemIdentification.Id.Id);
                                algor.SqlAddParameterT<string>("item_standarditemidentification_schemeid", order.OrderLine[xline].LineItem.Item.StandardItemIdentification.Id.SchemeId);
                            }
                            else
                            {
                                algor.SqlAddParameterT<string>("item_standarditemidentification_id", null);
                                algor.SqlAddParameterT<string>("item_standarditemidentification_schemeid", null);
                            }
                        }
                        else
                        {
                            algor.SqlAddParameterT<string>("item_standarditemidentification_id", null);
                            algor.SqlAddParameterT<string>("item_standarditemidentification_schemeid", null);
                        }
                        // The origin country binds both columns only when its IdentificationCode
                        // exists. Otherwise both are NULL.
                        if (order.OrderLine[xline].LineItem.Item.OriginCountry != null)
                        {
                            if (order.OrderLine[xline].LineItem.Item.OriginCountry.IdentificationCode != null)
                            {
                                algor.SqlAddParameterT<string>("item_origincountry_identificationcode_listid", order.OrderLine[xline].LineItem.Item.OriginCountry.IdentificationCode.ListID);
                                algor.SqlAddParameterT<string>("item_origincountry_identificationcode_code", order.OrderLine[xline].LineItem.Item.OriginCountry.IdentificationCode.Code);
                            }
                            else
                            {
                                algor.SqlAddParameterT<string>("item_origincountry_identificationcode_listid", null);
                                algor.SqlAddParameterT<string>("item_origincountry_identificationcode_code", null);
                            }
                        }
                        else
                        {
                            algor.SqlAddParameterT<string>("item_origincountry_identificationcode_listid", null);
                            algor.SqlAddParameterT<string>("item_origincountry_identificationcode_code", null);
                        }
                        // Only the first commodity classification is stored, and any others are
                        // dropped.
                        if (order.OrderLine[xline].LineItem.Item.CommodityClassification != null && order.OrderLine[xline].LineItem.Item.CommodityClassification.Length > 0)
                        {
                            // If the first classification lacks an ItemClassificationCode, all
                            // three classification columns are NULL, even when later entries have
                            // codes.
                            if (order.OrderLine[xline].LineItem.Item.CommodityClassification[0].ItemClassificationCode != null)
                            {
                                algor.SqlAddParameterT<string>("item_commodityclassification_code", order.OrderLine[xline].LineItem.Item.CommodityClassification[0].ItemClassificationCode.Code);
                                algor.SqlAddParameterT<string>("item_commodityclassification_listid", order.OrderLine[xline].LineItem.Item.CommodityClassification[0].ItemClassificationCode.ListID);
                                algor.SqlAddParameterT<string>("item_commodityclassification_listversionid", order.OrderLine[xline].LineItem.Item.CommodityClassification[0].ItemClassificationCode.ListVersionID);
                            }
                            else
                            {
                                algor.SqlAddParameterT<string>("item_commodityclassification_code", null);
                                algor.SqlAddParameterT<string>("item_commodityclassification_listid", null);
                                algor.SqlAddParameterT<string>("item_commodityclassification_listversionid", null);
                            }
                        }
                        else
                        {
                            algor.SqlAddParameterT<string>("item_commodityclassification_code", null);
                            algor.SqlAddParameterT<string>("item_commodityclassification_listid", null);
                            algor.SqlAddParameterT<string>("item_commodityclassification_listversionid", null);
                        }

                    }
                    else
                    {
                        algor.SqlAddParameterT<string>("item_buyersitemidentification_id", null);
                        algor.SqlAddParameterT<string>("item_buyersitemidentification_schemeid", null);
                        algor.SqlAddParameterT<string>("item_sellersitemidentification_id", null);
                        algor.SqlAddParameterT<string>("item_sellersitemidentification_schemeid", null);
                        algor.SqlAddParameterT<string>("item_standarditemidentification_id", null);
                        algor.SqlAddParameterT<string>("item_standarditemidentification_schemeid", null);
                        algor.SqlAddParameterT<string>("item_origincountry_identificationcode_listid", null);
                        algor.SqlAddParameterT<string>("item_origincountry_identificationcode_code", null);
                        algor.SqlAddParameterT<string>("item_commodityclassification_code", null);
                        algor.SqlAddParameterT<string>("item_commodityclassification_listid", null);
                        algor.SqlAddParameterT<string>("item_commodityclassification_listversionid", null);
                    }

                    // The price amount and the base quantity are bound separately. A missing Price
                    // makes all five price columns NULL.
                    if (order.OrderLine[xline].LineItem.Price != null)
                    {
                        if (order.OrderLine[xline].LineItem.Price.PriceAmount != null)
                        {
                            algor.SqlAddParameterT<string>("price_priceamount_currencyid", order.OrderLine[xline].LineItem.Price.PriceAmount.CurrencyId);
                            algor.SqlAddParameterT<decimal>("price_priceamount_quote", order.OrderLine[xline].LineItem.Price.PriceAmount.Quote);
                        }
                        else
                        {
                            algor.SqlAddParameterT<string>("price_priceamount_currencyid", null);
                            algor.SqlAddParameterT<decimal>("price_priceamount_quote", null);
                        }
                        // A missing base quantity leaves the unit code, the list id and the amount
                        // NULL, while the price amount above is still stored.
                        if (order.OrderLine[xline].LineItem.Price.BaseQuantity != null)
                        {
                            algor.SqlAddParameterT<string>("price_basequantity_unitcode", order.OrderLine[xline].LineItem.Price.BaseQuantity.UnitCode);
                            algor.SqlAddParameterT<string>("price_basequantity_unitcodelistid", order.OrderLine[xline].LineItem.Price.BaseQuantity.UnitCodeListId);
                            algor.SqlAddParameterT<decimal>("price_basequantity_amount", order.OrderLine[xline].LineItem.Price.BaseQuantity.Amount);
                        }
                        else
                        {
                            algor.SqlAddParameterT<string>("price_basequantity_unitcode", null);
                            algor.SqlAddParameterT<string>("price_basequantity_unitcodelistid", null);
                            algor.SqlAddParameterT<decimal>("price_basequantity_amount", null);
                        }
                    }
                    else
                    {
                        algor.SqlAddParameterT<string>("price_priceamount_currencyid", null);
                        algor.SqlAddParameterT<decimal>("price_priceamount_quote", null);
                        algor.SqlAddParameterT<string>("price_basequantity_unitcode", null);
                        algor.SqlAddParameterT<string>("price_basequantity_unitcodelistid", null);
                        algor.SqlAddParameterT<decimal>("price_basequantity_amount", null);
                    }
                    // Runs this line's insert before its children, which receive orderline_id as
                    // their key.
                    algor.SqlOpenDml();

                    // Line delivery uses the order's buyer party id, the same one used for the
                    // header delivery.
                    DeliveryToSql2(algor, order.OrderLine[xline].LineItem.Delivery, id_apartybuyer, "id_orderline", orderline_id);
                    AllowanceChargeToSQL2(algor, order.OrderLine[xline].LineItem.AllowanceCharge, "id_orderline", orderline_id);
                    // Tax category and additional item properties are written only when the line
                    // has an Item.
                    if (order.OrderLine[xline].LineItem.Item != null)
                    {
                        TaxCategoryToSQL2(algor, order.OrderLine[xline].LineItem.Item.ClassifiedTaxCategory, "id_orderline", orderline_id);
                        AdditionalItemPropertyToSQL2(algor, order.OrderLine[xline].LineItem.Item.AdditionalItemProperty, "id_orderline", orderline_id);
                    }
                }
            }
        }
    }
}
