/*
 * Copies parts of a parsed e-invoice into tables of the efaktura schema: the invoice lines, one
 * shipment and one anticipated monetary total. Each method works the same way. It builds an INSERT
 * text, puts the caller's foreign-key column name into it after SafeIdentifier has checked that
 * name, and sets the text with SqlSetCommand. It then binds one named parameter per placeholder,
 * using null wherever the source sub-object is missing, and runs the statement with SqlOpenDml.
 * Invoice lines first fetch their own sequence id, because that id is also handed to
 * AllowanceChargeToSQL2 so the line's allowance and charge rows can point back to it.
 */
namespace QualaTro.Algor.M1.SprzFunkcje
{
  using QualaTro.Algor.EFaktura;

  public static partial class BSEFAKHelper
  {
    /// <summary>
    /// Checks a column name before it is pasted into SQL text, since a column name cannot be passed
    /// as a bound parameter the way values are. The regex requires a letter or underscore first,
    /// followed only by letters, digits or underscores. For example, "id_invoice" passes, while
    /// "1id", "id invoice" or "x;y" fail. A null name also fails. On failure it throws
    /// ArgumentException with the parameter name "master"; on success it returns the input
    /// unchanged.
    /// </summary>
    private static string SafeIdentifier(string name)
    {
      if (name == null || !System.Text.RegularExpressions.Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_]*$"))
        throw new System.ArgumentException("Invalid column name.", "master");
      return name;
    }

    /// <summary>
    /// Inserts one efaktura.invoiceline row for each element of invoice.InvoiceLine, putting
    /// id_master in the column named by master and storing sign on every row. If InvoiceLine is
    /// null, or the array is empty, nothing is written.
    /// </summary>
    public static void old_InvoiceLineToSQL2(this AlgorBase algor, Invoice invoice, string master, long id_master, int? sign)
    {
      if (invoice.InvoiceLine != null)
      {
        // The statement text is built once and reused for every line. The column list and the
        // VALUES list are matched by position, so they must be edited together. The column named
        // by master receives :id_master. The insert sits between statements that disable and then
        // re-enable the table's user triggers, all in the same command text.
        string qry = " \n\n alter table efaktura.invoiceline disable trigger user;\n                                           insert into efaktura.invoiceline \n                                          (  id,                  " + SafeIdentifier(master) + ",   invoiceline_id,  note,  invoicedquantity_unitcode,  invoicedquantity_unitcodelistid,  \n                                             invoicedquantity_amount,  lineextensionamount_currencyid,  lineextensionamount_quote,  accountingcost, \n                                              invoiceperiod_startdate,   invoiceperiod_enddate,  invoiceperiod_descriptioncode,  orderlinereference_lineid, \n                                              documentreference_id,  documentreference_documenttypecode,  item_description,  \n                                              item_name,  item_buyersitemidentification_id,  item_sellersitemidentification_id ,\n                                              item_standarditemidentification_id, \n                                              item_origincountry_identificationcode, classifiedtaxcategory_id,\n " +
          "classifiedtaxcategory_percent, classifiedtaxcategory_taxscheme_id,\n                                              priceamount_currencyid,  priceamount_quote, \n                                              basequantity_unitcode,  basequantity_unitcodelistid,  basequantity_amount,\n                                              sign\n                                              )                                               \n                                   values (  :id_invoiceline, :id_master, :invoiceline_id, :note, :invoicedquantity_unitcode, :invoicedquantity_unitcodelistid, \n                                             :invoicedquantity_amount, :lineextensionamount_currencyid, :lineextensionamount_quote, :accountingcost, \n                                             :invoiceperiod_startdate, :invoiceperiod_enddate, :invoiceperiod_descriptioncode, :orderlinereference_lineid, \n                                             :documentreference_id, :documentreference_documenttypecode, :item_description, \n                                             :item_name, :item_buyersitemidentification_id,  :item_sellersitemidentification_id,\n                                             :item_standarditemidentification_id, \n                                             :item_origincountry_identificationcode, :classifiedtaxcategory_id,\n " +
          ":classifiedtaxcategory_percent, :classifiedtaxcategory_taxscheme_id,\n                                             :priceamount_currencyid, :priceamount_quote,  \n                                             :basequantity_unitcode, :basequantity_unitcodelistid, :basequantity_amount,\n                                             :sign\n                                             );\n\n alter table efaktura.invoiceline enable trigger user;\n\n";

        // The loop header caches the array length in i and uses gg as the index. For three lines
        // there are three sequence reads, three inserts and three AllowanceChargeToSQL2 calls, in
        // that order for each line.
        for (int i = invoice.InvoiceLine.Length, gg = 0; gg < i; ++gg)
        {
          // The next id is read from the sequence by a separate SELECT rather than inside the
          // INSERT, because the same value is needed after the insert to link the allowance and
          // charge rows.
          algor.SqlSetCommand("select nextval('efaktura.invoiceline_id_seq'::regclass) ");
          algor.SqlOpenQuery();
          var zrobione = algor.ReadSelect();
          // The first column of the row that ReadSelect returns is turned into text and parsed.
          // For example, a sequence value of 512 becomes id_invoiceline = 512, which is used both
          // as the row id and as the parent key passed on further down.
          long id_invoiceline = long.Parse(zrobione[0].ToString());
          // The insert text replaces the sequence query as the current command. The parameters
          // added below belong to this insert, so this call must come before them.
          algor.SqlSetCommand(qry);


          algor.SqlAddParameter<long>("id_invoiceline", id_invoiceline);
          algor.SqlAddParameter<long>("id_master", id_master);
          // Optional parts of the line follow one pattern: if a parent object is null, its
          // placeholders are still bound, but with null, so the insert keeps the same set of
          // parameter names on every iteration.
          if (invoice.InvoiceLine[gg].Id != null)
          {
            algor.SqlAddParameterT<string>("invoiceline_id", invoice.InvoiceLine[gg].Id.Id);

          }
          else
          {
            algor.SqlAddParameterT<string>("invoiceline_id", null);

          }
          algor.SqlAddParameterT<string>("note", invoice.InvoiceLine[gg].Note);
          // The unit code, unit code list id and amount all come from the same InvoicedQuantity
          // object, so they are either all filled or all null.
          if (invoice.InvoiceLine[gg].InvoicedQuantity != null)
          {
            algor.SqlAddParameterT<string>("invoicedquantity_unitcode", invoice.InvoiceLine[gg].InvoicedQuantity.UnitCode);
            algor.SqlAddParameter<string>("invoicedquantity_unitcodelistid", invoice.InvoiceLine[gg].InvoicedQuantity.UnitCodeListId);

            algor.SqlAddParameterT<decimal>("invoicedquantity_amount", invoice.InvoiceLine[gg].InvoicedQuantity.Amount);

          }
          else
          {
            algor.SqlAddParameterT<string>("invoicedquantity_unitcode", null);
            algor.SqlAddParameter<string>("invoicedquantity_unitcodelistid", null);

            algor.SqlAddParameterT<decimal>("invoicedquantity_amount", null);
          }
          // The currency and the amount of the line extension are stored as a pair from one
          // object.
          if (invoice.InvoiceLine[gg].LineExtensionAmount != null)
          {
            algor.SqlAddParameterT<string>("lineextensionamount_currencyid", invoice.InvoiceLine[gg].LineExtensionAmount.CurrencyId);
            algor.SqlAddParameterT<decimal>("lineextensionamount_quote", invoice.InvoiceLine[gg].LineExtensionAmount.Quote);

          }
          else
          {
            algor.SqlAddParameterT<string>("lineextensionamount_currencyid", null);
            algor.SqlAddParameterT<decimal>("lineextensionamount_quote", null);


          }

          algor.SqlAddParameterT<string>("accountingcost", invoice.InvoiceLine[gg].AccountingCost);


          // The period's start date, end date and description code are stored only when
          // InvoicePeriod is present; otherwise all three are null.
          if (invoice.InvoiceLine[gg].InvoicePeriod != null)
          {

            algor.SqlAddParameterT<System.DateTime>("invoiceperiod_startdate", invoice.InvoiceLine[gg].InvoicePeriod.StartDate);

            algor.SqlAddParameterT<System.DateTime>("invoiceperiod_enddate", invoice.InvoiceLine[gg].InvoicePeriod.EndDate);

            algor.SqlAddParameterT<string>("invoiceperiod_descriptioncode", invoice.InvoiceLine[gg].InvoicePeriod.DescriptionCode);


          }
          else
          {
            algor.SqlAddParameterT<System.DateTime>("invoiceperiod_startdate", null);

            algor.SqlAddParameterT<System.DateTime>("invoiceperiod_enddate", null);

            algor.SqlAddParameterT<string>("invoiceperiod_descriptioncode", null);


          }
          // The document reference fields are read only inside this branch. When
          // OrderLineReference is null, documentreference_id and its type code are stored as null
          // even if the line has a DocumentReference.
          if (invoice.InvoiceLine[gg].OrderLineReference != null)
          {
            algor.SqlAddParameterT<string>("orderlinereference_lineid", invoice.InvoiceLine[gg].OrderLineReference.LineID);
            // The id and the type code are checked separately, so a reference can store its id
            // with a null type code, or the other way round.
            if (invoice.InvoiceLine[gg].DocumentReference != null && invoice.InvoiceLine[gg].DocumentReference.Id != null)
            {
              algor.SqlAddParameterT<string>("documentreference_id", invoice.InvoiceLine[gg].DocumentReference.Id.Id);

            }
            else
            {
              algor.SqlAddParameterT<string>("documentreference_id", null);

            }
            if (invoice.InvoiceLine[gg].DocumentReference != null && invoice.InvoiceLine[gg].DocumentReference.DocumentTypeCode != null)
            {
              algor.SqlAddParameterT<int>("documentreference_documenttypecode", invoice.InvoiceLine[gg].DocumentReference.DocumentTypeCode.Code);
            }
            else
            {
              algor.SqlAddParameterT<int>("documentreference_documenttypecode", null);

            }
          }
          else
          {
            algor.SqlAddParameterT<string>("orderlinereference_lineid", null);
            algor.SqlAddParameterT<string>("documentreference_id", null);
            algor.SqlAddParameterT<string>("documentreference_shemeid", null);
            algor.SqlAddParameterT<int>("documentreference_documenttypecode", null);
          }
          // Description and name need only Item. Each identifier below also needs its own
          // sub-object and that sub-object's Id to be present.
          if (invoice.InvoiceLine[gg].Item != null)
          {
            algor.SqlAddParameterT<string>("item_description", invoice.InvoiceLine[gg].Item.Description);
            algor.SqlAddParameterT<string>("item_name", invoice.InvoiceLine[gg].Item.Name);

          }
          else
          {
            algor.SqlAddParameterT<string>("item_description", null);
            algor.SqlAddParameterT<string>("item_name", null);

          }
          // The buyer's item id is filled only when the whole chain Item, BuyersItemIdentification
          // and Id is non-null; a break anywhere in the chain stores null.
          if (invoice.InvoiceLine[gg].Item != null && invoice.InvoiceLine[gg].Item.BuyersItemIdentification != null && invoice.InvoiceLine[gg].Item.BuyersItemIdentification.Id != null)
          {
            algor.SqlAddParameterT<string>("item_buyersitemidentification_id", invoice.InvoiceLine[gg].Item.BuyersItemIdentification.Id.Id);
          }
          else
          {
            algor.SqlAddParameterT<string>("item_buyersitemidentification_id", null);

          }
          if (invoice.InvoiceLine[gg].Item != null && invoice.InvoiceLine[gg].Item.SellersItemIdentification != null && invoice.InvoiceLine[gg].Item.SellersItemIdentification.Id != null)
          {
            algor.SqlAddParameterT<string>("item_sellersitemidentification_id", invoice.InvoiceLine[gg].Item.SellersItemIdentification.Id.Id);
          }
          else
          {
            algor.SqlAddParameterT<string>("item_sellersitemidentification_id", null);

          }

          if (invoice.InvoiceLine[gg].Item != null && invoice.InvoiceLine[gg].Item.StandardItemIdentification != null && invoice.InvoiceLine[gg].Item.StandardItemIdentification.Id != null)
          {
            algor.SqlAddParameterT<string>("item_standarditemidentification_id", invoice.InvoiceLine[gg].Item.StandardItemIdentification.Id.Id);
          }
          else
          {
            algor.SqlAddParameterT<string>("item_standarditemidentification_id", null);

          }
          // The origin country is stored as IdentificationCode.Code, and only when Item,
          // OriginCountry and IdentificationCode are all present.
          if (invoice.InvoiceLine[gg].Item != null && invoice.InvoiceLine[gg].Item.OriginCountry != null && invoice.InvoiceLine[gg].Item.OriginCountry.IdentificationCode != null)
          {
            algor.SqlAddParameterT<string>("item_origincountry_identificationcode", invoice.InvoiceLine[gg].Item.OriginCountry.IdentificationCode.Code);
          }
          else
          {
            algor.SqlAddParameterT<string>("item_origincountry_identificationcode", null);

          }
          // Whenever the tax category exists, its Percent is bound, even if its Id or TaxScheme is
          // missing. The id and the scheme id are each nulled on their own.
          if (invoice.InvoiceLine[gg].Item != null && invoice.InvoiceLine[gg].Item.ClassifiedTaxCategory != null)
          {
            if (invoice.InvoiceLine[gg].Item.ClassifiedTaxCategory.Id != null)
            {
              algor.SqlAddParameterT<string>("classifiedtaxcategory_id", invoice.InvoiceLine[gg].Item.ClassifiedTaxCategory.Id.Id);
            }
            else
            {
              algor.SqlAddParameterT<string>("classifiedtaxcategory_id", null);
            }
            algor.SqlAddParameterT<decimal>("classifiedtaxcategory_percent", invoice.InvoiceLine[gg].Item.ClassifiedTaxCategory.Percent);
            if (invoice.InvoiceLine[gg].Item.ClassifiedTaxCategory.TaxScheme != null && invoice.InvoiceLine[gg].Item.ClassifiedTaxCategory.TaxScheme.Id != null)
            {

              algor.SqlAddParameterT<string>("classifiedtaxcategory_taxscheme_id", invoice.InvoiceLine[gg].Item.ClassifiedTaxCategory.TaxScheme.Id.Id);


            }
            else
            {
              algor.SqlAddParameterT<string>("classifiedtaxcategory_taxscheme_id", null);
            }
          }
          else
          {
            algor.SqlAddParameterT<string>("classifiedtaxcategory_id", null);
            algor.SqlAddParameterT<decimal>("classifiedtaxcategory_percent", null);
            algor.SqlAddParameterT<string>("classifiedtaxcategory_taxscheme_id", null);
          }


          // PriceAmount and BaseQuantity are checked independently under Price. A price can
          // therefore store an amount with no base quantity, or a base quantity with no amount.
          if (invoice.InvoiceLine[gg].Price != null && invoice.InvoiceLine[gg].Price.PriceAmount != null)
          {
            algor.SqlAddParameterT<string>("priceamount_currencyid", invoice.InvoiceLine[gg].Price.PriceAmount.CurrencyId);
            algor.SqlAddParameterT<decimal>("priceamount_quote", invoice.InvoiceLine[gg].Price.PriceAmount.Quote);

          }
          else
          {
            algor.SqlAddParameterT<string>("priceamount_currencyid", null);
            algor.SqlAddParameterT<decimal>("priceamount_quote", null);
          }
          if (invoice.InvoiceLine[gg].Price != null && invoice.InvoiceLine[gg].Price.BaseQuantity != null)
          {
            algor.SqlAddParameterT<string>("basequantity_unitcode", invoice.InvoiceLine[gg].Price.BaseQuantity.UnitCode);
            algor.SqlAddParameterT<string>("basequantity_unitcodelistid", invoice.InvoiceLine[gg].Price.BaseQuantity.UnitCodeListId);
            algor.SqlAddParameterT<decimal>("basequantity_amount", invoice.InvoiceLine[gg].Price.BaseQuantity.Amount);

          }
          else
          {
            algor.SqlAddParameterT<string>("basequantity_unitcode", null);
            algor.SqlAddParameterT<string>("basequantity_unitcodelistid", null);
            algor.SqlAddParameterT<decimal>("basequantity_amount", null);


          }
          // The caller's sign is stored unchanged on each line, and it may be null.
          algor.SqlAddParameterT<int>("sign", sign);

          // This runs the trigger-disable, insert and trigger-enable text for the current line.
          algor.SqlOpenDml();

          // Passes "id_invoiceline" as the parent column name together with this line's sequence
          // id, so the allowance and charge rows link to the row just written. It is called after
          // SqlOpenDml, so the line row is written before its children.
          AllowanceChargeToSQL2(algor, invoice.InvoiceLine[gg].AllowanceCharge, "id_invoiceline", id_invoiceline, sign);

        }
      }

    }

    /// <summary>
    /// Inserts one efaktura.shipment row linked to id_master through the column named by master. If
    /// shipment is null, it writes nothing. The row id comes from nextval inside the INSERT itself,
    /// because no child rows need it afterwards. Unlike the other two inserts, this one does not
    /// disable the table's triggers.
    /// </summary>
    public static void ShipmentToSQL2(this AlgorBase algor, Shipment shipment, string master, long id_master, long?id_party)
    {
      if (shipment != null)
      {
        // The column list and the VALUES list are matched by position. The column named by master
        // receives :id_master, and each other column is paired with the placeholder at the same
        // place.
        string qry = " \n                               insert into efaktura.shipment \n                                     ( id,                                       " + SafeIdentifier(master) + ",  \n                                       itemIdentification_id,  itemIdentification_Schemeid, information,  \n                                       grossWeightMeasure_quote, grossWeightMeasure_unitcode,\n                                       grossVolumeMeasure_quote, grossVolumeMeasure_unitcode,\n                                       totalTransportHandlingUnitQuantity,\n                                       consignment_id, consignment_schemeid, consignment_carrierparty_name,\n                                       consignment_currierparty_perso_id, consignment_carrierparty_perso_schemeid,\n                                       consignment_carrierparty_perso_documenttype\n                                     ) \n                               values( nextval('efaktura.shipment_id_seq'::regclass), :id_master, \n                                       :itemIdentification_id,  :itemIdentification_Schemeid, :information,  \n                                       :grossWeightMeasure_quote,  :grossWeightMeasure_unitcode,\n                                       :grossVolumeMeasure_quote,  :grossVolumeMeasure_unitcode,\n                                       :totalTransportHandlingUnitQuantity,\n                                       :consignment_id, :consignment_schemeid, :consignment_carrierparty_name,\n                                       :consignment_currierparty_perso_id, :consignment_carrierparty_perso_schemeid,\n                                       :consignment_carrierparty_perso_documenttype \n                                     ); ";
        algor.SqlSetCommand(qry);
        algor.SqlAddParameter<long>("id_master", id_master);
        // The shipment's own Id fills both the itemIdentification id and scheme id, or both stay
        // null.
        if (shipment.Id != null)
        {
          algor.SqlAddParameterT<string>("itemIdentification_id", shipment.Id.Id);
          algor.SqlAddParameterT<string>("itemIdentification_schemeid", shipment.Id.SchemeId);
        }
        else
        {
          algor.SqlAddParameterT<string>("itemIdentification_id", null);
          algor.SqlAddParameterT<string>("itemIdentification_schemeid", null);

        }
        algor.SqlAddParameterT<string>("information", shipment.Information);
        // Gross weight and gross volume each store an amount together with its unit code, and each
        // is nulled on its own when its measure is missing.
        if (shipment.GrossWeightMeasure != null)
        {
          algor.SqlAddParameterT<decimal>("grossWeightMeasure_quote", shipment.GrossWeightMeasure.Quote);
          algor.SqlAddParameterT<string>("grossWeightMeasure_unitcode", shipment.GrossWeightMeasure.UnitCode);
        }
        else
        {
          algor.SqlAddParameterT<decimal>("grossWeightMeasure_quote", null);
          algor.SqlAddParameterT<string>("grossWeightMeasure_unitcode", null);
        }
        if (shipment.GrossVolumeMeasure != null)
        {
          algor.SqlAddParameterT<decimal>("grossVolumeMeasure_quote", shipment.GrossVolumeMeasure.Quote);
          algor.SqlAddParameterT<string>("grossVolumeMeasure_unitcode", shipment.GrossVolumeMeasure.UnitCode);
        }
        else
        {
          algor.SqlAddParameterT<decimal>("grossVolumeMeasure_quote", null);
          algor.SqlAddParameterT<string>("grossVolumeMeasure_unitcode", null);

        }

        // The handling unit quantity is bound directly from the shipment, with no null check
        // around it.
        algor.SqlAddParameterT<int>("totalTransportHandlingUnitQuantity", shipment.TotalTransportHandlingUnitQuantity);
        // The consignment id and scheme id need both Consignment and its Id; a consignment without
        // an Id stores null for both.
        if (shipment.Consignment != null && shipment.Consignment.Id != null)
        {
          algor.SqlAddParameterT<string>("consignment_id", shipment.Consignment.Id.Id);
          algor.SqlAddParameterT<string>("consignment_schemeid", shipment.Consignment.Id.SchemeId);
        }
        else
        {
          algor.SqlAddParameterT<string>("consignment_id", null);
          algor.SqlAddParameterT<string>("consignment_schemeid", null);

        }
        // The carrier name is read through Consignment, CarrierParty and PartyName. It is stored
        // only when that whole chain is present.
        if (shipment.Consignment != null && shipment.Consignment.CarrierParty != null && shipment.Consignment.CarrierParty.PartyName != null)
        {
          algor.SqlAddParameterT<string>("consignment_carrierparty_name", shipment.Consignment.CarrierParty.PartyName.Name);

        }
        else
        {
          algor.SqlAddParameterT<string>("consignment_carrierparty_name", null);

        }
        // The carrier person's identity id and scheme id need the full chain down to
        // IdentityDocumentReference.Id.
        if (shipment.Consignment != null && shipment.Consignment.CarrierParty != null && shipment.Consignment.CarrierParty.Person != null && shipment.Consignment.CarrierParty.Person.IdentityDocumentReference != null && shipment.Consignment.CarrierParty.Person.IdentityDocumentReference.Id != null)
        {
          algor.SqlAddParameterT<string>("consignment_currierparty_perso_id", shipment.Consignment.CarrierParty.Person.IdentityDocumentReference.Id.Id);
          algor.SqlAddParameterT<string>("consignment_carrierparty_perso_schemeid", shipment.Consignment.CarrierParty.Person.IdentityDocumentReference.Id.SchemeId);


        }
        else
        {
          algor.SqlAddParameterT<string>("consignment_currierparty_perso_id", null);
          algor.SqlAddParameterT<string>("consignment_carrierparty_perso_schemeid", null);
        }
        // The document type needs the chain only down to IdentityDocumentReference. So a reference
        // without an Id still stores its document type, while the id and the scheme id stay null.
        if (shipment.Consignment != null && shipment.Consignment.CarrierParty != null && shipment.Consignment.CarrierParty.Person != null && shipment.Consignment.CarrierParty.Person.IdentityDocumentReference != null)
        {
          algor.SqlAddParameterT<string>("consignment_carrierparty_perso_documenttype", shipment.Consignment.CarrierParty.Person.IdentityDocumentReference.DocumentType);


        }
        else
        {
          algor.SqlAddParameterT<string>("consignment_carrierparty_perso_documenttype", null);
        }
        // Runs the shipment insert with all the parameters bound above.
        algor.SqlOpenDml();
      }
    }


    /// <summary>
    /// Inserts one efaktura.AnticipatedMonetaryTotal row linked to id_master. If the total is null,
    /// it writes nothing. Each amount is stored as a currency column plus a quote column taken from
    /// one sub-object, and both are null when that sub-object is missing. taxAmount_Quote comes
    /// from the caller rather than from the total, and is stored even when it is null.
    /// </summary>
    public static void AnticipatedMonetaryTotalToSQL2(this AlgorBase algor, AnticipatedMonetaryTotal anticipatedMonetaryTotal, string master, long id_master,decimal ?taxAmount_Quote)
    {
      if (anticipatedMonetaryTotal != null)
      {
        // The row id is taken from nextval on the efaktura.legalmonetarytotal_id_seq sequence
        // inside the INSERT. As with invoice lines, the insert runs between statements that
        // disable and re-enable the table's user triggers. The verbatim part of the string keeps
        // its line breaks, and its columns are matched with the VALUES list by position.
        string qry = " \n\n alter table efaktura.AnticipatedMonetaryTotal disable trigger user;\ninsert into efaktura.AnticipatedMonetaryTotal \n                                                      (  id,                                                       " + SafeIdentifier(master) + @",  lineextensionamount_currencyid,  lineextensionamount_quote, 
                                                         taxexclusiveamount_currencyid,  taxexclusiveamount_quote,  taxinclusiveamount_currencyid,  taxinclusiveamount_quote, 
                                                         allowancetotalamount_currencyid,  allowancetotalamount_quote,  chargetotalamount_currencyid,  chargetotalamount_quote, 
                                                         prepaidamount_currencyid,  prepaidamount_quote,  payableroundingamount_currencyid,  payableroundingamount_quote, 
                                                         payableamount_currencyid,  payableamount_quote ,taxamount_quote) 
                                               values (  nextval('efaktura.legalmonetarytotal_id_seq'::regclass), :id_master, :lineextensionamount_currencyid, :lineextensionamount_quote, 
                                                        :taxexclusiveamount_currencyid, :taxexclusiveamount_quote, :taxinclusiveamount_currencyid, :taxinclusiveamount_quote, 
                                                        :allowancetotalamount_currencyid, :allowancetotalamount_quote, :chargetotalamount_currencyid, :chargetotalamount_quote, 
                                                        :prepaidamount_currencyid, :prepaidamount_quote, :payableroundingamount_currencyid, :payableroundingamount_quote, 
                                                        :payableamount_currencyid, :payableamount_quote,:taxamount_quote );
alter table efaktura.AnticipatedMonetaryTotal enable trigger user;
";

        // The command must be set before any parameter is added, because the parameters are bound
        // to the current command.
        algor.SqlSetCommand(qry);

        algor.SqlAddParameter<long>("id_master", id_master);
        // The checks below follow the same pattern in the same order for each amount: line
        // extension, tax exclusive, tax inclusive, allowance total, charge total, prepaid, payable
        // rounding and payable.
        if (anticipatedMonetaryTotal.LineExtensionAmount != null)
        {
          algor.SqlAddParameterT<string>("lineextensionamount_currencyid", anticipatedMonetaryTotal.LineExtensionAmount.CurrencyId);
          algor.SqlAddParameterT<decimal>("lineextensionamount_quote", anticipatedMonetaryTotal.LineExtensionAmount.Quote);

        }
        else
        {
          algor.SqlAddParameterT<string>("lineextensionamount_currencyid", null);
          algor.SqlAddParameterT<decimal>("lineextensionamount_quote", null);
        }
        if (anticipatedMonetaryTotal.TaxExclusiveAmount != null)
        {
          algor.SqlAddParameterT<string>("taxexclusiveamount_currencyid", anticipatedMonetaryTotal.TaxExclusiveAmount.CurrencyId);
          algor.SqlAddParameterT<decimal>("taxexclusiveamount_quote", anticipatedMonetaryTotal.TaxExclusiveAmount.Quote);
        }
        else
        {
          algor.SqlAddParameterT<string>("taxexclusiveamount_currencyid", null);
          algor.SqlAddParameterT<decimal>("taxexclusiveamount_quote", null);
        }
        if (anticipatedMonetaryTotal.TaxInclusiveAmount != null)
        {
          algor.SqlAddParameterT<string>("taxinclusiveamount_currencyid", anticipatedMonetaryTotal.TaxInclusiveAmount.CurrencyId);
          algor.SqlAddParameterT<decimal>("taxinclusiveamount_quote", anticipatedMonetaryTotal.TaxInclusiveAmount.Quote);
        }
        else
        {
          algor.SqlAddParameterT<string>("taxinclusiveamount_currencyid", null);
          algor.SqlAddParameterT<decimal>("taxinclusiveamount_quote", null);
        }
        if (anticipatedMonetaryTotal.AllowanceTotalAmount != null)
        {
          algor.SqlAddParameterT<string>("allowancetotalamount_currencyid", anticipatedMonetaryTotal.AllowanceTotalAmount.CurrencyId);
          algor.SqlAddParameterT<decimal>("allowancetotalamount_quote", anticipatedMonetaryTotal.AllowanceTotalAmount.Quote);
        }
        else
        {
          algor.SqlAddParameterT<string>("allowancetotalamount_currencyid", null);
          algor.SqlAddParameterT<decimal>("allowancetotalamount_quote", null);
        }
        if (anticipatedMonetaryTotal.ChargeTotalAmount != null)
        {
          algor.SqlAddParameterT<string>("chargetotalamount_currencyid", anticipatedMonetaryTotal.ChargeTotalAmount.CurrencyId);
          algor.SqlAddParameterT<decimal>("chargetotalamount_quote", anticipatedMonetaryTotal.ChargeTotalAmount.Quote);
        }
        else
        {
          algor.SqlAddParameterT<string>("chargetotalamount_currencyid", null);
          algor.SqlAddParameterT<decimal>("chargetotalamount_quote", null);
        }
        if (anticipatedMonetaryTotal.PrepaidAmount != null)
        {
          algor.SqlAddParameterT<string>("prepaidamount_currencyid", anticipatedMonetaryTotal.PrepaidAmount.CurrencyId);
          algor.SqlAddParameterT<decimal>("prepaidamount_quote", anticipatedMonetaryTotal.PrepaidAmount.Quote);
        }
        else
        {
          algor.SqlAddParameterT<string>("prepaidamount_currencyid", null);
          algor.SqlAddParameterT<decimal>("prepaidamount_quote", null);
        }
        if (anticipatedMonetaryTotal.PayableRoundingAmount != null)
        {
          algor.SqlAddParameterT<string>("payableroundingamount_currencyid", anticipatedMonetaryTotal.PayableRoundingAmount.CurrencyId);
          algor.SqlAddParameterT<decimal>("payableroundingamount_quote", anticipatedMonetaryTotal.PayableRoundingAmount.Quote);
        }
        else
        {
          algor.SqlAddParameterT<string>("payableroundingamount_currencyid", null);
          algor.SqlAddParameterT<decimal>("payableroundingamount_quote", null);
        }
        if (anticipatedMonetaryTotal.PayableAmount != null)
        {
          algor.SqlAddParameterT<string>("payableamount_currencyid", anticipatedMonetaryTotal.PayableAmount.CurrencyId);
          algor.SqlAddParameterT<decimal>("payableamount_quote", anticipatedMonetaryTotal.PayableAmount.Quote);
        }
        else
        {
          algor.SqlAddParameterT<string>("payableamount_currencyid", null);

          algor.SqlAddParameterT<decimal>("payableamount_quote", null);
        }
        // The tax amount quote is bound as given by the caller. It has no currency column of its
        // own in this table.
        algor.SqlAddParameterT<decimal>("taxamount_quote", taxAmount_Quote);

        // Runs the disable-trigger, insert and enable-trigger text as one command.
        algor.SqlOpenDml();
      }
    }
  }
}
