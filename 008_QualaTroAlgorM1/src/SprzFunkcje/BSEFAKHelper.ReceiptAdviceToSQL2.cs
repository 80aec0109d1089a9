/*
 * Writes one parsed receipt advice document into the efaktura tables, through an extension method
 * on AlgorBase. It first takes the header id from a sequence. It then stores each party with its
 * address and contact, and inserts the header row that points at those ids. After that it stores
 * the header shipment and delivery. For each receipt line it takes a line id, inserts the line,
 * and then stores the line's shipment, tax category and item properties under that id. The shared
 * algor object holds one command at a time, so each SqlSetCommand is followed by its own
 * parameters and by SqlOpenQuery or SqlOpenDml before the next command replaces it.
 */
#pragma warning disable 1591

using System;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {

        /// <summary>
        /// The document is saved as a series of separate statements rather than one. Ids taken from
        /// sequences tie the child rows to the header row and to each line row.
        /// </summary>
        public static void ReceiptAdviceToSQL2(this AlgorBase algor, QualaTro.Algor.EFaktura.ReceiptAdvice receiptAdvice, string pef_docid)
        {
            // This id becomes the key that every child row below uses: header shipment, delivery
            // and each receipt line.
            long receiptAdviceId = 0;
            // The header id is taken from the sequence before the insert. The same value can then
            // go into the header row and be passed straight to the helpers and line inserts, with
            // no need to read a generated key back. The regclass cast resolves the sequence by its
            // name.
            algor.SqlSetCommand("select nextval('efaktura.receiptAdvice_id_seq'::regclass )");
            algor.SqlOpenQuery();
            object[] row = algor.ReadSelect();
            // IsSelect is read after ReadSelect. When no row came back, the method returns at
            // once, so nothing is stored: no parties, no header and no lines.
            if (algor.IsSelect)
            {
                 // The value arrives as an object, and going through ToString and long.Parse
                 // accepts whatever numeric type the provider hands back. For example, a bigint 42
                 // becomes the string "42" and then 42L.
                 receiptAdviceId = long.Parse(row[0].ToString());
            }else{
                return;
            }

            // The despatch supplier party is dereferenced without a null check, so the document
            // must carry it. The party id returned here is passed to AddressToSql2 and
            // ContactToSql2 so the address and contact rows can link to it.
            long? despatchSupplierPartyId= PartyToSql2(algor, receiptAdvice.DespatchSupplierParty.Party);
            long? despatchSupplierAddressId = AddressToSql2(algor, receiptAdvice.DespatchSupplierParty.Party.PostalAddress, despatchSupplierPartyId);
            long? despatchSupplierContactId = ContactToSql2(algor, receiptAdvice.DespatchSupplierParty.Party.Contact, despatchSupplierPartyId);
            // Seller and buyer parties are optional. Their three ids stay null when the party is
            // absent, and the null is later bound as the parameter value for the matching header
            // columns.
            long? sellerSupplierPartyId = null;
            long? sellerSupplierAddressId = null;
            long? sellerSupplierContactId = null;
            if(receiptAdvice.SellerSupplierParty != null){
                sellerSupplierPartyId = PartyToSql2(algor, receiptAdvice.SellerSupplierParty.Party);
                sellerSupplierAddressId = AddressToSql2(algor, receiptAdvice.SellerSupplierParty.Party.PostalAddress, sellerSupplierPartyId);
                sellerSupplierContactId = ContactToSql2(algor, receiptAdvice.SellerSupplierParty.Party.Contact, sellerSupplierPartyId);
            }
            // buyerCustomerPartyId is also handed to every ShipmentToSQL2 call below, both for the
            // header and for each line. Without a buyer party, those calls receive null.
            long? buyerCustomerPartyId = null;
            long? buyerCustomerAddressId = null;
            long? buyerCustomerContactId = null;
            if(receiptAdvice.BuyerCustomerParty != null){
                buyerCustomerPartyId = PartyToSql2(algor, receiptAdvice.BuyerCustomerParty.Party);
                buyerCustomerAddressId = AddressToSql2(algor, receiptAdvice.BuyerCustomerParty.Party.PostalAddress, buyerCustomerPartyId);
                buyerCustomerContactId = ContactToSql2(algor, receiptAdvice.BuyerCustomerParty.Party.Contact, buyerCustomerPartyId);
            }
            // The delivery customer party is required like the despatch supplier. Its party id is
            // reused later by DeliveryToSql2.
            long? deliveryCustomerPartyId= PartyToSql2(algor, receiptAdvice.DeliveryCustomerParty.Party);
            long? deliveryCustomerAddressId = AddressToSql2(algor, receiptAdvice.DeliveryCustomerParty.Party.PostalAddress, deliveryCustomerPartyId);
            long? deliveryCustomerContactId = ContactToSql2(algor, receiptAdvice.DeliveryCustomerParty.Party.Contact, deliveryCustomerPartyId);

            // In the header insert, the transmission date comes from the database clock through
            // now(), and receiptadvice_kind is the fixed literal 'Z'. The issue time is cast
            // through timestamp to time, so only the time of day is kept. Each colon placeholder
            // is matched by name with the SqlAddParameter calls that follow.
            string insertReceiptAdvice = 
                           " insert into efaktura.receiptadvice (\n" + 
                           "                              id,transmissiondate, receiptadvice_kind,receiptid, issuedate, issuetime, note, \n" + 
                           "                              orderReference_id, orderReference_schemeid, orderReference_salesorderid,\n" + 
                           "                              despatchDocumentReference_id,despatchDocumentReference_schemeid,\n" + 
                           "                              id_DespatchSupplierParty_party,   id_DespatchSupplierParty_address,     id_DespatchSupplierParty_contact,\n" + 
                           "                              id_DeliveryCustomerParty_party,   id_DeliveryCustomerParty_address,     id_DeliveryCustomerParty_contact,\n" + 
                           "                              id_buyercustomerparty_party,      id_buyercustomerparty_address,        id_buyercustomerparty_contact,\n" +
                           "                              id_sellersupplierparty_party,     id_sellersupplierparty_address,       id_sellersupplierparty_contact                              \n" +
                           "                                                                                 )\n" +
                           "                                                                           values(\n" + 
                           "                              :id,now() :: timestamp,'Z', :receiptid, :issuedate, :issuetime :: timestamp :: time, :note, \n" +
                           "                              :orderReference_id, :orderReference_schemeid, :orderReference_salesorderid,\n" + 
                           "                              :despatchDocumentReference_id,   :despatchDocumentReference_schemeid,\n" +

                           "                              :id_DespatchSupplierParty_party,   :id_DespatchSupplierParty_address,     :id_DespatchSupplierParty_contact,\n" + 
                           "                              :id_DeliveryCustomerParty_party,   :id_DeliveryCustomerParty_address,     :id_DeliveryCustomerParty_contact,\n" + 
                           "                              :id_buyercustomerparty_party,      :id_buyercustomerparty_address,        :id_buyercustomerparty_contact,\n" + 
                           "                              :id_sellersupplierparty_party,     :id_sellersupplierparty_address,       :id_sellersupplierparty_contact                          \n" + 
                           "                                                                                 )";
            // Setting the insert replaces the sequence query as the current command, and the
            // parameters added from here on go with the insert.
            algor.SqlSetCommand(insertReceiptAdvice);
            algor.SqlAddParameter("id", receiptAdviceId);
            algor.SqlAddParameter("receiptid", receiptAdvice.Id.Id);
            algor.SqlAddParameter("issuedate",receiptAdvice.IssueDate);
            algor.SqlAddParameter("issuetime", receiptAdvice.IssueTime);
            algor.SqlAddParameter("note", receiptAdvice.Note);
           
            // When there is no order reference, typed string nulls are bound. Every order
            // reference placeholder still gets a value, NULL in this case.
            if(receiptAdvice.OrderReference != null){
                algor.SqlAddParameter("orderReference_id", receiptAdvice.OrderReference.Id.Id);
                algor.SqlAddParameter("orderReference_schemeid", receiptAdvice.OrderReference.Id.SchemeId);
                algor.SqlAddParameter("orderReference_salesorderid", receiptAdvice.OrderReference.SalesOrderId);
            }else{
                algor.SqlAddParameterT<string>("orderReference_id", null);
                algor.SqlAddParameterT<string>("orderReference_schemeid", null);
                algor.SqlAddParameterT<string>("orderReference_salesorderid", null);
            }
            // The despatch document reference follows the same rule: both its id and scheme become
            // NULL when the reference is missing.
            if (receiptAdvice.DespatchDocumentReference != null)
            {
             
                algor.SqlAddParameter("despatchDocumentReference_id", receiptAdvice.DespatchDocumentReference.Id.Id);
                algor.SqlAddParameter("despatchDocumentReference_schemeid", receiptAdvice.DespatchDocumentReference.Id.SchemeId);
            }
            else
            {
                algor.SqlAddParameterT<string>("despatchDocumentReference_id", null);
                algor.SqlAddParameterT<string>("despatchDocumentReference_schemeid", null);
            }
            // Party and address ids are bound as nullable longs, so a missing party reaches the
            // column as NULL.
            algor.SqlAddParameterT<long>("id_DespatchSupplierParty_party", despatchSupplierPartyId);
            algor.SqlAddParameterT<long>("id_DespatchSupplierParty_address", despatchSupplierAddressId);
            // The contact id is compared with 0, and a result of 0 from ContactToSql2 is bound as
            // NULL instead of 0. A null id also counts as unequal to 0 and takes the first branch,
            // where it is bound as it is. So 0 gives NULL, 17 gives 17, and null gives null.
            if (despatchSupplierContactId != 0){
                 algor.SqlAddParameterT<long>("id_DespatchSupplierParty_contact", despatchSupplierContactId);
            }else{
                 algor.SqlAddParameterT<long>("id_DespatchSupplierParty_contact", null);
            }
            algor.SqlAddParameterT<long>("id_DeliveryCustomerParty_party", deliveryCustomerPartyId);
            algor.SqlAddParameterT<long>("id_DeliveryCustomerParty_address", deliveryCustomerAddressId);
            // The delivery customer contact id follows the same rule: 0 becomes NULL, and any
            // other value, null included, is bound unchanged.
            if (deliveryCustomerContactId != 0){
                 algor.SqlAddParameterT<long>("id_DeliveryCustomerParty_contact", deliveryCustomerContactId);
            }else{
                 algor.SqlAddParameterT<long>("id_DeliveryCustomerParty_contact", null);
            }
            algor.SqlAddParameterT<long>("id_SellerSupplierParty_party", sellerSupplierPartyId);
            algor.SqlAddParameterT<long>("id_SellerSupplierParty_address", sellerSupplierAddressId);
            // The seller contact id follows the same rule. When there is no seller party, the id
            // is still null from its declaration.
            if (sellerSupplierContactId != 0){
                 algor.SqlAddParameterT<long>("id_SellerSupplierParty_contact", sellerSupplierContactId);
            }else{
                 algor.SqlAddParameterT<long>("id_SellerSupplierParty_contact", null);
            }
            algor.SqlAddParameterT<long>("id_BuyerCustomerParty_party", buyerCustomerPartyId);
            algor.SqlAddParameterT<long>("id_BuyerCustomerParty_address", buyerCustomerAddressId);
            // The buyer contact id follows the same rule. When there is no buyer party, the id is
            // still null from its declaration.
            if (buyerCustomerContactId != 0){
                 algor.SqlAddParameterT<long>("id_BuyerCustomerParty_contact", buyerCustomerContactId);
            }else{
                 algor.SqlAddParameterT<long>("id_BuyerCustomerParty_contact", null);
            }
            // The header row is written here, before the shipment, delivery and line rows below,
            // all of which carry receiptAdviceId.
            algor.SqlOpenDml();

            // The header shipment is stored under the column name "id_receiptAdvice" with the
            // header id. Each line later calls the same helper with "id_receiptline" and its own
            // line id.
            ShipmentToSQL2(algor, receiptAdvice.Shipment, "id_receiptAdvice", receiptAdviceId, buyerCustomerPartyId);
            // Delivery is read from inside the shipment; without a header shipment none is stored.
            if (receiptAdvice.Shipment != null)
                DeliveryToSql2(algor, receiptAdvice.Shipment.Delivery, deliveryCustomerPartyId, "id_receiptAdvice", receiptAdviceId);

            // A null ReceiptLine array skips every line write, and an empty array runs the loop
            // zero times. Either way, the header, shipment and delivery rows are already stored.
            if(receiptAdvice.ReceiptLine != null){
                // One line row holds the received, short, rejected and oversupplied quantities,
                // each as an amount and unit code pair. It also holds the order line reference and
                // flattened item fields. Optional parts are bound as NULL when missing.
                string insertReceiptLine = 
                                  "                     \n" + 
                                  "                       insert into efaktura.receiptline  \n" + 
                                  "                                     ( id,id_receiptadvice, receiptline_id, receiptline_scheme,   note,  \n" +
                                  "                               receivedQuantity_Amount, receivedQuantity_UnitCode,\n" +
                                  "                               shortQuantity_Amount, shortQuantity_UnitCode, shortageActionCode,\n" +
                                  "                               rejectedQuantity_Amount, rejectedQuantity_UnitCode, rejectReason,\n" +
                                  "                               oversupplyQuantity_Amount, oversupplyQuantity_UnitCode, receivedDate,                              \n" +
                                  "                               orderLineReference_LineID, orderlineReference_id, orderlineReference_SchemeId, orderLineReference_SalesOrderId,\n" +                             
                                  "                               item_description,  item_name,  \n" + 
                                  "                               item_buyersitem_identification_id,  item_buyersitem_identification_schemeid,\n" + 
                                  "                               item_sellersitem_identification_id,  item_sellersitem_identification_schemeid,  \n" +
                                  "                               item_standarditem_identification_id, item_standarditem_identification_schemeid,  \n" + 
                                  "                               item_origincountry_identificationcode_listid,  item_origincountry_identificationcode_code,  \n" +
                                  "                               item_commodityclassification_code,  item_commodityclassification_listid,  item_commodityclassification_listversionid      )\n" +                              
                                  "                             \n" +
                                  "                        values ( :id,:id_receiptadvice, :receiptline_id, :receiptline_scheme,   :note,  \n" +
                                  "                               :receivedQuantity_Amount, :receivedQuantity_UnitCode,\n" +
                                  "                               :shortQuantity_Amount, :shortQuantity_UnitCode, :shortageActionCode,\n" +
                                  "                               :rejectedQuantity_Amount, :rejectedQuantity_UnitCode, :rejectReason,\n" +
                                  "                               :oversupplyQuantity_Amount, :oversupplyQuantity_UnitCode, :receivedDate,                              \n" +
                                  "                               :orderLineReference_LineID, :orderlineReference_id, :orderlineReference_SchemeId, :orderLineReference_SalesOrderId,\n" +                             
                                  "                               :item_description,  :item_name,  \n" + 
                                  "                               :item_buyersitem_identification_id,  :item_buyersitem_identification_schemeid,\n" + 
                                  "                               :item_sellersitem_identification_id,  :item_sellersitem_identification_schemeid,  \n" +
                                  "                               :item_standarditem_identification_id, :item_standarditem_identification_schemeid,  \n" + 
                                  "                               :item_origincountry_identificationcode_listid,  :item_origincountry_identificationcode_code,  \n" +
                                  "                               :item_commodityclassification_code,  :item_commodityclassification_listid,  :item_commodityclassification_listversionid      )\n" +
                                  "                                          ";
                // The array length is read once, and i indexes each line in order.
                int lenght = receiptAdvice.ReceiptLine.Length;
                for(int i = 0; i < lenght; i++){
                    // Each line takes its own id from a separate sequence before its insert. That
                    // id then keys the line's shipment, tax category and item property rows after
                    // the insert.
                    algor.SqlSetCommand("select nextval('efaktura.receiptline_id_seq'::regclass) ");
                    algor.SqlOpenQuery();
                    object[] lineRow = algor.ReadSelect();
                    // As with the header, the first column is converted through its string form
                    // into a long.
                    long receiptLineId = long.Parse(lineRow[0].ToString());
                    // The insert text must be set again on every pass, because the sequence query
                    // just above replaced it as the current command.
                    algor.SqlSetCommand(insertReceiptLine);

                    algor.SqlAddParameter("id", receiptLineId);
                    algor.SqlAddParameter("id_receiptadvice", receiptAdviceId);
                    // The line's Id is dereferenced directly, so every line must carry one.
                    algor.SqlAddParameterT<string>("receiptline_id", receiptAdvice.ReceiptLine[i].Id.Id);
                    algor.SqlAddParameterT<string>("receiptline_scheme", receiptAdvice.ReceiptLine[i].Id.SchemeId);
                    algor.SqlAddParameterT<string>("note", receiptAdvice.ReceiptLine[i].Note);

                    // ReceivedQuantity is dereferenced without a check, so every line needs a
                    // received quantity. The short, rejected and oversupply quantities are
                    // optional.
                    algor.SqlAddParameterT<decimal>("receivedQuantity_Amount", receiptAdvice.ReceiptLine[i].ReceivedQuantity.Amount);
                    algor.SqlAddParameterT<string>("receivedQuantity_UnitCode", receiptAdvice.ReceiptLine[i].ReceivedQuantity.UnitCode);

                    // A missing short quantity sets both its amount and its unit code to NULL, so
                    // neither half of the pair is left without a value.
                    if(receiptAdvice.ReceiptLine[i].ShortQuantity != null){
                        algor.SqlAddParameterT<decimal>("shortQuantity_Amount", receiptAdvice.ReceiptLine[i].ShortQuantity.Amount);
                        algor.SqlAddParameterT<string>("shortQuantity_UnitCode", receiptAdvice.ReceiptLine[i].ShortQuantity.UnitCode);
                    }else{
                        algor.SqlAddParameterT<decimal>("shortQuantity_Amount", null);
                        algor.SqlAddParameterT<string>("shortQuantity_UnitCode", null);
                    }

                    // The shortage action code is bound directly and may be null.
                    algor.SqlAddParameterT<string>("shortageActionCode", receiptAdvice.ReceiptLine[i].ShortageActionCode);

                    // A missing rejected quantity likewise sets both its amount and its unit code
                    // to NULL.
                    if(receiptAdvice.ReceiptLine[i].RejectedQuantity != null){
                        algor.SqlAddParameterT<decimal>("rejectedQuantity_Amount", receiptAdvice.ReceiptLine[i].RejectedQuantity.Amount);
                        algor.SqlAddParameterT<string>("rejectedQuantity_UnitCode", receiptAdvice.ReceiptLine[i].RejectedQuantity.UnitCode);
                    }else{
                        algor.SqlAddParameterT<decimal>("rejectedQuantity_Amount", null);
                        algor.SqlAddParameterT<string>("rejectedQuantity_UnitCode", null);
                    }

                    algor.SqlAddParameterT<string>(":rejectReason", receiptAdvice.ReceiptLine[i].RejectReason);

                    // A missing oversupply quantity likewise sets both its amount and its unit
                    // code to NULL.
                    if(receiptAdvice.ReceiptLine[i].OversupplyQuantity != null){
                        algor.SqlAddParameterT<decimal>("oversupplyQuantity_Amount", receiptAdvice.ReceiptLine[i].OversupplyQuantity.Amount);
                        algor.SqlAddParameterT<string>("oversupplyQuantity_UnitCode", receiptAdvice.ReceiptLine[i].OversupplyQuantity.UnitCode);
                    }else{
                        algor.SqlAddParameterT<decimal>("oversupplyQuantity_Amount", null);
                        algor.SqlAddParameterT<string>("oversupplyQuantity_UnitCode", null);
                    }

                    // The received date is bound as a typed DateTime parameter.
                    algor.SqlAddParameterT<DateTime>("receivedDate", receiptAdvice.ReceiptLine[i].ReceivedDate);

                    // OrderLineReference and its OrderReference.Id are dereferenced without
                    // checks, so each line must reference an order line.
                    algor.SqlAddParameterT<string>("orderLineReference_LineID", receiptAdvice.ReceiptLine[i].OrderLineReference.LineID);
                    algor.SqlAddParameterT<string>("orderlineReference_id", receiptAdvice.ReceiptLine[i].OrderLineReference.OrderReference.Id.Id);
                    algor.SqlAddParameterT<string>("orderlineReference_SchemeId", receiptAdvice.ReceiptLine[i].OrderLineReference.OrderReference.Id.SchemeId);

                    // The orderLineReference_SalesOrderId column takes the LineID of the first
                    // despatch line reference only. Any further entries in that array are not
                    // stored.
                    if(receiptAdvice.ReceiptLine[i].DespatchLineReference != null){
                        algor.SqlAddParameterT<string>("orderLineReference_SalesOrderId", receiptAdvice.ReceiptLine[i].DespatchLineReference[0].LineID);
                    }else{
                        algor.SqlAddParameterT<string>("orderLineReference_SalesOrderId", null);
                    }

                    // The item is optional. Its description and name are bound only when an item
                    // exists, and are NULL otherwise.
                    algor.SqlAddParameterT<string>("item_description", receiptAdvice.ReceiptLine[i].Item != null ? receiptAdvice.ReceiptLine[i].Item.Description : null);
                    algor.SqlAddParameterT<string>("item_name", receiptAdvice.ReceiptLine[i].Item != null ? receiptAdvice.ReceiptLine[i].Item.Name : null);


                    // An identification is stored only when the item, the identification and its
                    // Id are all present. Because && short-circuits, checking stops at the first
                    // null, and both the id and scheme columns get NULL.
                    if (receiptAdvice.ReceiptLine[i].Item != null && receiptAdvice.ReceiptLine[i].Item.BuyersItemIdentification != null && receiptAdvice.ReceiptLine[i].Item.BuyersItemIdentification.Id != null){
                        algor.SqlAddParameterT<string>("item_buyersitem_identification_id", receiptAdvice.ReceiptLine[i].Item.BuyersItemIdentification.Id.Id);
                        algor.SqlAddParameterT<string>("item_buyersitem_identification_schemeid", receiptAdvice.ReceiptLine[i].Item.BuyersItemIdentification.Id.SchemeId);
                    }else{
                        algor.SqlAddParameterT<string>("item_buyersitem_identification_id", null);
                        algor.SqlAddParameterT<string>("item_buyersitem_identification_schemeid", null);
                    }

                    // The seller's item identification uses the same three-step null check as the
                    // buyer's.
                    if (receiptAdvice.ReceiptLine[i].Item != null && receiptAdvice.ReceiptLine[i].Item.SellersItemIdentification != null && receiptAdvice.ReceiptLine[i].Item.SellersItemIdentification.Id != null){
                        algor.SqlAddParameterT<string>("item_sellersitem_identification_id", receiptAdvice.ReceiptLine[i].Item.SellersItemIdentification.Id.Id);
                        algor.SqlAddParameterT<string>("item_sellersitem_identification_schemeid", receiptAdvice.ReceiptLine[i].Item.SellersItemIdentification.Id.SchemeId);
                    }else{
                        algor.SqlAddParameterT<string>("item_sellersitem_identification_id", null);
                        algor.SqlAddParameterT<string>("item_sellersitem_identification_schemeid", null);
                    }

                    // The standard item identification uses the same three-step null check.
                    if (receiptAdvice.ReceiptLine[i].Item != null && receiptAdvice.ReceiptLine[i].Item.StandardItemIdentification != null && receiptAdvice.ReceiptLine[i].Item.StandardItemIdentification.Id != null){
                        algor.SqlAddParameterT<string>("item_standarditem_identification_id", receiptAdvice.ReceiptLine[i].Item.StandardItemIdentification.Id.Id);
                        algor.SqlAddParameterT<string>("item_standarditem_identification_schemeid", receiptAdvice.ReceiptLine[i].Item.StandardItemIdentification.Id.SchemeId);
                    }else{
                        algor.SqlAddParameterT<string>("item_standarditem_identification_id", null);
                        algor.SqlAddParameterT<string>("item_standarditem_identification_schemeid", null);
                    }

                    // The origin country is stored only when its IdentificationCode exists. Then
                    // the list id and the code are both taken from it; otherwise both are NULL.
                    if (receiptAdvice.ReceiptLine[i].Item != null && receiptAdvice.ReceiptLine[i].Item.OriginCountry != null && receiptAdvice.ReceiptLine[i].Item.OriginCountry.IdentificationCode != null){
                        algor.SqlAddParameterT<string>("item_origincountry_identificationcode_listid", receiptAdvice.ReceiptLine[i].Item.OriginCountry.IdentificationCode.ListID);
                        algor.SqlAddParameterT<string>("item_origincountry_identificationcode_code", receiptAdvice.ReceiptLine[i].Item.OriginCountry.IdentificationCode.Code);
                    }else{
                        algor.SqlAddParameterT<string>("item_origincountry_identificationcode_listid", null);
                        algor.SqlAddParameterT<string>("item_origincountry_identificationcode_code", null);
                    }

                    // Only the first commodity classification is stored.
                    if (receiptAdvice.ReceiptLine[i].Item != null && receiptAdvice.ReceiptLine[i].Item.CommodityClassification != null && receiptAdvice.ReceiptLine[i].Item.CommodityClassification.Length > 0 && receiptAdvice.ReceiptLine[i].Item.CommodityClassification[0].ItemClassificationCode != null){
                        // The Length > 0 test in the condition keeps index 0 in range. All three
                        // classification columns come from that single entry's
                        // ItemClassificationCode.
                        algor.SqlAddParameterT<string>("item_commodityclassification_code", receiptAdvice.ReceiptLine[i].Item.CommodityClassification[0].ItemClassificationCode.Code);
                        algor.SqlAddParameterT<string>("item_commodityclassification_listid", receiptAdvice.ReceiptLine[i].Item.CommodityClassification[0].ItemClassificationCode.ListID);
                        algor.SqlAddParameterT<string>("item_commodityclassification_listversionid", receiptAdvice.ReceiptLine[i].Item.CommodityClassification[0].ItemClassificationCode.ListVersionID);
                    }else{
                        algor.SqlAddParameterT<string>("item_commodityclassification_code", null);
                        algor.SqlAddParameterT<string>("item_commodityclassification_listid", null);
                        algor.SqlAddParameterT<string>("item_commodityclassification_listversionid", null);
                    }

                    // The line row is inserted here, before the dependent rows that are keyed by
                    // receiptLineId.
                    algor.SqlOpenDml();
                    // The line-level shipment is stored under "id_receiptline" and receives the
                    // same buyer party id as the header shipment.
                    ShipmentToSQL2(algor, receiptAdvice.ReceiptLine[i].Shipment, "id_receiptline", receiptLineId, buyerCustomerPartyId);
                    // The tax category and additional properties are both read from Item, so a
                    // line without an item writes neither of them.
                    if(receiptAdvice.ReceiptLine[i].Item != null){
                        TaxCategoryToSQL2(algor, receiptAdvice.ReceiptLine[i].Item.ClassifiedTaxCategory, "id_receiptline", receiptLineId);
                        AdditionalItemPropertyToSQL2(algor, receiptAdvice.ReceiptLine[i].Item.AdditionalItemProperty, "id_desparchline", receiptLineId);
                    }
                }
            }
        }


    }
}
