/*
 * Writes one despatch advice object graph into the efaktura tables through the shared AlgorBase
 * command state. It first reserves the header key from a sequence, then stores each party present
 * (its party, address and contact records) to collect their keys. Next it inserts the header row
 * with those keys, followed by the header shipment and delivery. Last, it inserts each despatch
 * line under its own sequence key, with that line's shipment, tax category and additional item
 * properties. The order matters: party keys must exist before the header insert, and the header
 * key must exist before any child row that carries id_despatchadvice.
 */
using System;
using QualaTro.Algor.EFaktura;



namespace QualaTro.Algor.M1.SprzFunkcje
{
  public static partial class BSEFAKHelper
  {

    #region *********************   DespatchAdvice(wys≥anie komunikatu)  *******************************
    /// <summary>
    /// algor - pamietaj o zachowaniu kolejnoúci zapisania poszczegÛlnych czÍúci dokumentu ( dostawca, odbiorca itp... ) bo 
    /// czÍúÊ dokumentÛw pojawi sye na koÒcu
    /// </summary>
    public static void DespatchAdviceToSQL2(this AlgorBase algor, DespatchAdvice despatchAdvice, string pef_docid )
    {
      // Stays 0 until the sequence read succeeds; on that failure the method returns before any
      // row is written, so nothing is stored at all.
      long id_despatchadvice = 0;

     
      // The key is taken from the sequence before the insert so the same value can be bound into
      // the header row and passed to every child writer below, with no need to read it back after
      // inserting.
      algor.SqlSetCommand("select nextval('efaktura.despatchAdvice_id_seq'::regclass )");
      algor.SqlOpenQuery();
      object[] x = algor.ReadSelect();

      // IsSelect false means no row came back, so the method returns without writing anything. The
      // value goes through ToString and long.Parse, so a result that is not a plain integer throws
      // a FormatException instead of yielding 0.
      if (algor.IsSelect) id_despatchadvice = long.Parse(x[0].ToString());
      else
        return;

      #region Partys

      // The supplier role is read with no null check, so DespatchSupplierParty and its Party must
      // both be set. The party key returned here is passed into the address and contact writers so
      // those records are tied to this party.
      long? id_DespatchSupplierParty_Party = PartyToSql2(algor, despatchAdvice.DespatchSupplierParty.Party);
      long? id_DespatchSupplierParty_Address = AddressToSql2(algor, despatchAdvice.DespatchSupplierParty.Party.PostalAddress, id_DespatchSupplierParty_Party);
      long? id_DespatchSupplierParty_Contact = ContactToSql2(algor, despatchAdvice.DespatchSupplierParty.Party.Contact, id_DespatchSupplierParty_Party);

      // The optional roles start as null so the header insert binds null keys for any role the
      // document lacks.
      long? id_SellerSupplierParty_Party = null;
      long? id_SellerSupplierParty_Address = null;
      long? id_SellerSupplierParty_Contact = null;
      // Only the role object is checked; if the role is present, its Party must also be non-null,
      // since Party.PostalAddress and Party.Contact are read directly.
      if (despatchAdvice.SellerSupplierParty != null)
      {
        id_SellerSupplierParty_Party = PartyToSql2(algor, despatchAdvice.SellerSupplierParty.Party);
        id_SellerSupplierParty_Address = AddressToSql2(algor, despatchAdvice.SellerSupplierParty.Party.PostalAddress, id_SellerSupplierParty_Party);
        id_SellerSupplierParty_Contact = ContactToSql2(algor, despatchAdvice.SellerSupplierParty.Party.Contact, id_SellerSupplierParty_Party);
      }

      long? id_BuyerCustomerParty_Party = null;
      long? id_BuyerCustomerParty_Address = null;
      long? id_BuyerCustomerParty_Contact = null;
      // The buyer party key gathered here is reused later for each line's shipment, not only for
      // the header columns.
      if (despatchAdvice.BuyerCustomerParty != null)
      {
        id_BuyerCustomerParty_Party = PartyToSql2(algor, despatchAdvice.BuyerCustomerParty.Party);
        id_BuyerCustomerParty_Address = AddressToSql2(algor, despatchAdvice.BuyerCustomerParty.Party.PostalAddress, id_BuyerCustomerParty_Party);
        id_BuyerCustomerParty_Contact = ContactToSql2(algor, despatchAdvice.BuyerCustomerParty.Party.Contact, id_BuyerCustomerParty_Party);
      }

      long? id_OriginatorCustomerParty_Party = null;
      long? id_OriginatorCustomerParty_Address = null;
      long? id_OriginatorCustomerParty_Contact = null;
      if (despatchAdvice.OriginatorCustomerParty != null)
      {
        id_OriginatorCustomerParty_Party = PartyToSql2(algor, despatchAdvice.OriginatorCustomerParty.Party);
        id_OriginatorCustomerParty_Address = AddressToSql2(algor, despatchAdvice.OriginatorCustomerParty.Party.PostalAddress, id_OriginatorCustomerParty_Party);
        id_OriginatorCustomerParty_Contact = ContactToSql2(algor, despatchAdvice.OriginatorCustomerParty.Party.Contact, id_OriginatorCustomerParty_Party);
      }

      long? id_DeliveryCustomerParty_Party = null;
      long? id_DeliveryCustomerParty_Address = null;
      long? id_DeliveryCustomerParty_Contact = null;
      // The delivery party key gathered here is also passed to the header shipment and delivery
      // writers after the header insert.
      if (despatchAdvice.DeliveryCustomerParty != null)
      {
        id_DeliveryCustomerParty_Party = PartyToSql2(algor, despatchAdvice.DeliveryCustomerParty.Party);
        id_DeliveryCustomerParty_Address = AddressToSql2(algor, despatchAdvice.DeliveryCustomerParty.Party.PostalAddress, id_DeliveryCustomerParty_Party);
        id_DeliveryCustomerParty_Contact = ContactToSql2(algor, despatchAdvice.DeliveryCustomerParty.Party.Contact, id_DeliveryCustomerParty_Party);
      }
      #endregion


      #region f nagl¸wek
      // transmissiondate is filled by the database with now() rather than by a bound parameter,
      // and despatchadvice_kind is always the literal 'Z'. issuetime is cast from timestamp to
      // time, so only the time-of-day part of IssueTime is kept; for example 2000-01-01 14:30:00
      // is stored as 14:30:00.
      string sql = @" insert into efaktura.despatchadvice (
                              id,transmissiondate, despatchadvice_kind,despatchid, issuedate, issuetime , note, 
                              orderReference_id, orderReference_schemeid, orderReference_salesorderid,
                              id_DespatchSupplierParty_party,   id_DespatchSupplierParty_address,     id_DespatchSupplierParty_contact,
                              id_DeliveryCustomerParty_party,   id_DeliveryCustomerParty_address,     id_DeliveryCustomerParty_contact,
                              id_buyercustomerparty_party,      id_buyercustomerparty_address,        id_buyercustomerparty_contact,
                              id_sellersupplierparty_party,     id_sellersupplierparty_address,       id_sellersupplierparty_contact,
                              id_originatorcustomerparty_party, id_originatorcustomerparty_address,   id_originatorcustomerparty_contact
                                                                                 )
                                                                           values(
                              :id,now() :: timestamp, 'Z', :despatchid, :issuedate, :issuetime :: timestamp :: time, :note, 
                              :orderReference_id, :orderReference_schemeid, :orderReference_salesorderid,
                              :id_DespatchSupplierParty_party,   :id_DespatchSupplierParty_address,     :id_DespatchSupplierParty_contact,
                              :id_DeliveryCustomerParty_party,   :id_DeliveryCustomerParty_address,     :id_DeliveryCustomerParty_contact,
                              :id_BuyerCustomerParty_party,      :id_BuyerCustomerParty_address,        :id_BuyerCustomerParty_contact,
                              :id_SellerSupplierParty_party,     :id_SellerSupplierParty_address,       :id_SellerSupplierParty_contact,
                              :id_OriginatorCustomerParty_party, :id_OriginatorCustomerParty_address,   :id_OriginatorCustomerParty_contact
                                                                                 )";

      // Parameters are added only after SqlSetCommand sets the statement, and they are matched to
      // the :name placeholders by name. Binding order therefore need not follow the column list,
      // as the party blocks below show.
      algor.SqlSetCommand(sql);
      algor.SqlAddParameter("id", id_despatchadvice);

      // despatchAdvice.Id is dereferenced without a check, so a document without an Id fails here
      // after the party rows have already been written.
      algor.SqlAddParameterT<string>("despatchid", despatchAdvice.Id.Id);
      algor.SqlAddParameterT<DateTime>("issuedate", despatchAdvice.IssueDate);
      algor.SqlAddParameterT<DateTime>("issuetime", despatchAdvice.IssueTime);
      algor.SqlAddParameterT<string>("note", despatchAdvice.Note);
      // All three order reference columns require both OrderReference and its Id. If Id is null,
      // SalesOrderId is dropped too, even when it is set.
      if (despatchAdvice.OrderReference != null && despatchAdvice.OrderReference.Id != null)
      {
        algor.SqlAddParameterT<string>("orderReference_id", despatchAdvice.OrderReference.Id.Id);
        algor.SqlAddParameterT<string>("orderReference_schemeid", despatchAdvice.OrderReference.Id.SchemeId);
        algor.SqlAddParameterT<string>("orderReference_salesorderid", despatchAdvice.OrderReference.SalesOrderId);
      }
      else
      {
        // Each placeholder in the statement still needs a bound value, so the missing-reference
        // branch binds the same three names with null.
        algor.SqlAddParameterT<string>("orderReference_id", null);
        algor.SqlAddParameterT<string>("orderReference_schemeid", null);
        algor.SqlAddParameterT<string>("orderReference_salesorderid", null);
      }

      // The nullable keys are passed as-is, so a role that was skipped above is bound as null
      // rather than 0.
      algor.SqlAddParameterT<long>("id_DespatchSupplierParty_party", id_DespatchSupplierParty_Party);
      algor.SqlAddParameterT<long>("id_DespatchSupplierParty_address", id_DespatchSupplierParty_Address);
      algor.SqlAddParameterT<long>("id_DespatchSupplierParty_contact", id_DespatchSupplierParty_Contact);

      algor.SqlAddParameterT<long>("id_DeliveryCustomerParty_party", id_DeliveryCustomerParty_Party);
      algor.SqlAddParameterT<long>("id_DeliveryCustomerParty_address", id_DeliveryCustomerParty_Address);
      algor.SqlAddParameterT<long>("id_DeliveryCustomerParty_contact", id_DeliveryCustomerParty_Contact);

      algor.SqlAddParameterT<long>("id_SellerSupplierParty_party", id_SellerSupplierParty_Party);
      algor.SqlAddParameterT<long>("id_SellerSupplierParty_address", id_SellerSupplierParty_Address);
      algor.SqlAddParameterT<long>("id_SellerSupplierParty_contact", id_SellerSupplierParty_Contact);

      algor.SqlAddParameterT<long>("id_BuyerCustomerParty_party", id_BuyerCustomerParty_Party);
      algor.SqlAddParameterT<long>("id_BuyerCustomerParty_address", id_BuyerCustomerParty_Address);
      algor.SqlAddParameterT<long>("id_BuyerCustomerParty_contact", id_BuyerCustomerParty_Contact);

      algor.SqlAddParameterT<long>("id_OriginatorCustomerParty_party", id_OriginatorCustomerParty_Party);
      algor.SqlAddParameterT<long>("id_OriginatorCustomerParty_address", id_OriginatorCustomerParty_Address);
      algor.SqlAddParameterT<long>("id_OriginatorCustomerParty_contact", id_OriginatorCustomerParty_Contact);

      // Runs the header insert. It must come before the shipment, delivery and line writers,
      // because they all receive id_despatchadvice as the parent key.
      algor.SqlOpenDml();

      // ShipmentToSQL2 receives the Shipment even when it is null, while DeliveryToSql2 is guarded
      // because it reads Shipment.Delivery. Both receive the delivery customer party key and the
      // parent column name with its value.
      ShipmentToSQL2(algor, despatchAdvice.Shipment, "id_despatchadvice", id_despatchadvice, id_DeliveryCustomerParty_Party);
      if (despatchAdvice.Shipment != null)
        DeliveryToSql2(algor, despatchAdvice.Shipment.Delivery, id_DeliveryCustomerParty_Party, "id_despatchadvice", id_despatchadvice);

      #endregion

      #region po wiersze
  

      // A null line array skips the whole section; an empty array reaches the loop and runs it
      // zero times.
      if (despatchAdvice.DespatchLine != null)
      {
        // The insert text is built once and reused for every line; each pass sets it again and
        // binds a fresh set of parameters.
        string sqlDL = @"                     
                       insert into efaktura.despatchline  
                                     (  id, id_despatchadvice, despatchline_id, despatchline_scheme,   note,  
                                        deliveredQuantity_Amount, deliveredQuantity_UnitCode,
                                        outstandingQuantity_Amount, outstandingQuantity_UnitCode,
                                        OutstandingReason,
                                        orderLineReference_LineID, orderlineReference_id, orderlineReference_SchemeId, orderLineReference_SalesOrderId,
                                        item_description,  item_name,  
                                        item_buyersitem_identification_id,  item_buyersitem_identification_schemeid,
                                        item_sellersitem_identification_id,  item_sellersitem_identification_schemeid,  
                                        item_standarditem_identification_id, item_standarditem_identification_schemeid,  
                                        item_origincountry_identificationcode_listid,  item_origincountry_identificationcode_code,  
                                        item_commodityclassification_code,  item_commodityclassification_listid,  item_commodityclassification_listversionid )
                              values (  :id, :id_despatchadvice, :despatchline_id, :despatchline_scheme,   :note,  
                                        :deliveredQuantity_Amount, :deliveredQuantity_UnitCode,
                                        :outstandingQuantity_Amount, :outstandingQuantity_UnitCode,
                                        :OutstandingReason,
                                        :orderLineReference_LineID, :orderlineReference_id, :orderlineReference_SchemeId, :orderLineReference_SalesOrderId,
                                        :item_description,  :item_name,  
                                        :item_buyersitem_identification_id,  :item_buyersitem_identification_schemeid,
                                        :item_sellersitem_identification_id,  :item_sellersitem_identification_schemeid,  
                                        :item_standarditem_identification_id, :item_standarditem_identification_schemeid,  
                                        :item_origincountry_identificationcode_listid,  :item_origincountry_identificationcode_code,  
                                        :item_commodityclassification_code,  :item_commodityclassification_listid,  :item_commodityclassification_listversionid )
                                          ";

        
        // liste ci¹g³a
        for (int i = 0; i < despatchAdvice.DespatchLine.Length; i++)
        {
          // klucz pozycji faki
          algor.SqlSetCommand("select nextval('efaktura.despatchline_id_seq'::regclass) ");
          // Each line draws its own key from the line sequence. Unlike the header, IsSelect is not
          // checked here, so the first element of the returned row is parsed directly.
          algor.SqlOpenQuery();
          object[] lineid = algor.ReadSelect();

          // This key is bound as the line's id and then passed to the per-line shipment, tax and
          // property writers as their parent value.
          long id_despLine = long.Parse(lineid[0].ToString());


          // definicja zapytania
          algor.SqlSetCommand(sqlDL);

          // insert wartosci
          algor.SqlAddParameter("id", id_despLine);
          // Ties every line to the header key reserved at the start.
          algor.SqlAddParameter("id_despatchadvice", id_despatchadvice);
          // An identifier is stored as an id and scheme pair, so a missing Id nulls both columns
          // together.
          if (despatchAdvice.DespatchLine[i].Id != null)
          {
            algor.SqlAddParameterT<string>("despatchline_id", despatchAdvice.DespatchLine[i].Id.Id);
            algor.SqlAddParameterT<string>("despatchline_scheme", despatchAdvice.DespatchLine[i].Id.SchemeId);
          }
          else
          {
            algor.SqlAddParameterT<string>("despatchline_id",     null);
            algor.SqlAddParameterT<string>("despatchline_scheme", null);
          }
          algor.SqlAddParameterT<string>("note",                  despatchAdvice.DespatchLine[i].Note);
          // Amount and unit code always go together; with no DeliveredQuantity both are bound as
          // null, not as 0 and an empty unit.
          if (despatchAdvice.DespatchLine[i].DeliveredQuantity != null)
          {
            algor.SqlAddParameterT<decimal>("deliveredQuantity_Amount",  despatchAdvice.DespatchLine[i].DeliveredQuantity.Amount);
            algor.SqlAddParameterT<string>("deliveredQuantity_UnitCode",despatchAdvice.DespatchLine[i].DeliveredQuantity.UnitCode);
          }
          else
          {
            algor.SqlAddParameterT<decimal>("deliveredQuantity_Amount",   null);
            algor.SqlAddParameterT<string>("deliveredQuantity_UnitCode", null);
          }
          // Same pairing as the delivered quantity: a missing OutstandingQuantity binds null to
          // both the amount and the unit code.
          if (despatchAdvice.DespatchLine[i].OutstandingQuantity != null)
          {
            algor.SqlAddParameterT<decimal>("outstandingQuantity_Amount",     despatchAdvice.DespatchLine[i].OutstandingQuantity.Amount);
            algor.SqlAddParameterT<string>("outstandingQuantity_UnitCode",   despatchAdvice.DespatchLine[i].OutstandingQuantity.UnitCode);
          }
          else
          {
            algor.SqlAddParameterT<decimal>("outstandingQuantity_Amount",     null);
            algor.SqlAddParameterT<string>("outstandingQuantity_UnitCode",   null);
          }
          algor.SqlAddParameterT<string>("outstandingReason",               despatchAdvice.DespatchLine[i].OutstandingReason);


          // The whole chain, OrderLineReference to OrderReference to Id, must be present before
          // any of the four columns is filled. For example, a line with LineID set but no
          // OrderReference stores null for LineID as well.
          if ( despatchAdvice.DespatchLine[i].OrderLineReference != null &&
                despatchAdvice.DespatchLine[i].OrderLineReference.OrderReference != null &&
                 despatchAdvice.DespatchLine[i].OrderLineReference.OrderReference.Id != null )
          {
            algor.SqlAddParameterT<string>("orderLineReference_LineID",       despatchAdvice.DespatchLine[i].OrderLineReference.LineID);
            algor.SqlAddParameterT<string>("orderlineReference_id",           despatchAdvice.DespatchLine[i].OrderLineReference.OrderReference.Id.Id);
            algor.SqlAddParameterT<string>("orderlineReference_SchemeId",     despatchAdvice.DespatchLine[i].OrderLineReference.OrderReference.Id.SchemeId);
            algor.SqlAddParameterT<string>("orderLineReference_SalesOrderId", despatchAdvice.DespatchLine[i].OrderLineReference.OrderReference.SalesOrderId);
          }
          else
          {
            algor.SqlAddParameterT<string>("orderLineReference_LineID",       null);
            algor.SqlAddParameterT<string>("orderlineReference_id",           null); 
            algor.SqlAddParameterT<string>("orderlineReference_SchemeId",     null);
            algor.SqlAddParameterT<string>("orderLineReference_SalesOrderId", null);
          }


          // Name and description are guarded on their own, so they are stored even when none of
          // the item identifications below are present.
          algor.SqlAddParameterT<string>("item_description",                      despatchAdvice.DespatchLine[i].Item != null ? despatchAdvice.DespatchLine[i].Item.Description : null);
          algor.SqlAddParameterT<string>("item_name",                             despatchAdvice.DespatchLine[i].Item != null ? despatchAdvice.DespatchLine[i].Item.Name : null);

          // Each item identification is stored only when Item, the identification and its Id are
          // all non-null; otherwise its id and scheme pair is bound as null.
          if ( despatchAdvice.DespatchLine[i].Item != null && despatchAdvice.DespatchLine[i].Item.BuyersItemIdentification != null &&
                despatchAdvice.DespatchLine[i].Item.BuyersItemIdentification.Id != null )
          { 
            algor.SqlAddParameterT<string>("item_buyersitem_identification_id",       despatchAdvice.DespatchLine[i].Item.BuyersItemIdentification.Id.Id);         
            algor.SqlAddParameterT<string>("item_buyersitem_identification_schemeid", despatchAdvice.DespatchLine[i].Item.BuyersItemIdentification.Id.SchemeId);
          }
          else
          {
            algor.SqlAddParameterT<string>("item_buyersitem_identification_id",       null);
            algor.SqlAddParameterT<string>("item_buyersitem_identification_schemeid", null);
          }

          if ( despatchAdvice.DespatchLine[i].Item != null &&  despatchAdvice.DespatchLine[i].Item.SellersItemIdentification != null &&
                despatchAdvice.DespatchLine[i].Item.SellersItemIdentification.Id != null )
          {
            algor.SqlAddParameterT<string>("item_sellersitem_identification_id",       despatchAdvice.DespatchLine[i].Item.SellersItemIdentification.Id.Id);
            algor.SqlAddParameterT<string>("item_sellersitem_identification_schemeid", despatchAdvice.DespatchLine[i].Item.SellersItemIdentification.Id.SchemeId);
          }
          else
          {
            algor.SqlAddParameterT<string>("item_sellersitem_identification_id",       null);
            algor.SqlAddParameterT<string>("item_sellersitem_identification_schemeid", null);
          }

          if ( despatchAdvice.DespatchLine[i].Item != null && despatchAdvice.DespatchLine[i].Item.StandardItemIdentification != null &&
                despatchAdvice.DespatchLine[i].Item.StandardItemIdentification.Id != null )
          {
            algor.SqlAddParameterT<string>("item_standarditem_identification_id",     despatchAdvice.DespatchLine[i].Item.StandardItemIdentification.Id.Id);        
            algor.SqlAddParameterT<string>("item_standarditem_identification_schemeid",despatchAdvice.DespatchLine[i].Item.StandardItemIdentification.Id.SchemeId);
          }
          else
          {
            algor.SqlAddParameterT<string>("item_standarditem_identification_id",      null);
            algor.SqlAddParameterT<string>("item_standarditem_identification_schemeid",null);
          }

          // Origin country is stored only when both OriginCountry and its IdentificationCode
          // exist; listid and code are bound as a pair.
          if ( despatchAdvice.DespatchLine[i].Item != null && despatchAdvice.DespatchLine[i].Item.OriginCountry != null && 
                despatchAdvice.DespatchLine[i].Item.OriginCountry.IdentificationCode != null)
          {
            algor.SqlAddParameterT<string>("item_origincountry_identificationcode_listid",despatchAdvice.DespatchLine[i].Item.OriginCountry.IdentificationCode.ListID);
            algor.SqlAddParameterT<string>("item_origincountry_identificationcode_code",  despatchAdvice.DespatchLine[i].Item.OriginCountry.IdentificationCode.Code);
          }
          else
          {
            algor.SqlAddParameterT<string>("item_origincountry_identificationcode_listid",null);
            algor.SqlAddParameterT<string>("item_origincountry_identificationcode_code",  null);
          }

          // Only the first commodity classification is kept. With two entries, only index 0 is
          // stored; with an empty array or a null code on the first entry, all three columns are
          // bound as null.
          if ( despatchAdvice.DespatchLine[i].Item != null && despatchAdvice.DespatchLine[i].Item.CommodityClassification != null && 
                despatchAdvice.DespatchLine[i].Item.CommodityClassification.Length > 0 && 
                despatchAdvice.DespatchLine[i].Item.CommodityClassification[0].ItemClassificationCode != null )
          {
            algor.SqlAddParameterT<string>("item_commodityclassification_code",       despatchAdvice.DespatchLine[i].Item.CommodityClassification[0].ItemClassificationCode.Code);
            algor.SqlAddParameterT<string>("item_commodityclassification_listid",     despatchAdvice.DespatchLine[i].Item.CommodityClassification[0].ItemClassificationCode.ListID);
            algor.SqlAddParameterT<string>("item_commodityclassification_listversionid",despatchAdvice.DespatchLine[i].Item.CommodityClassification[0].ItemClassificationCode.ListVersionID);
          }
          else
          {
            algor.SqlAddParameterT<string>("item_commodityclassification_code",null);
            algor.SqlAddParameterT<string>("item_commodityclassification_listid",null);
            algor.SqlAddParameterT<string>("item_commodityclassification_listversionid",null);
          }


          // wÍ˝le
          algor.SqlOpenDml();
          // Runs the line insert first, so the line key exists before its shipment is written.
          // Each line shipment gets the buyer customer party key, while the header shipment got
          // the delivery customer party key; the parent column name passed here is
          // "id_desparchline".
          ShipmentToSQL2(algor, despatchAdvice.DespatchLine[i].Shipment, "id_desparchline", id_despLine, id_BuyerCustomerParty_Party);

          // Tax category and additional item properties are read from Item, so both writers are
          // skipped for a line that has no Item.
          if (despatchAdvice.DespatchLine[i].Item != null)
          {

            TaxCategoryToSQL2(algor, despatchAdvice.DespatchLine[i].Item.ClassifiedTaxCategory, "id_desparchline", id_despLine);

            AdditionalItemPropertyToSQL2(algor, despatchAdvice.DespatchLine[i].Item.AdditionalItemProperty, "id_desparchline", id_despLine);

          }
        }
      }
    }
      #endregion

#endregion
}
}
