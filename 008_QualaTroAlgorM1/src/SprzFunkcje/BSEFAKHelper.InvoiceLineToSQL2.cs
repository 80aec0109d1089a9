/*
 * Writes an array of e-invoice lines into the efaktura.invoiceline table and then hands each
 * line's allowance and charge entries to AllowanceChargeToSQL2. For each line it first takes a new
 * key from the table's sequence, then binds every field of the line to the parameterised insert,
 * and runs it. The parent row's key column is named by the caller, so the same routine can attach
 * lines to different kinds of parent record. The optional sign is stored on every row and passed
 * on to the allowance and charge rows.
 */
using System;
using QualaTro.Algor.EFaktura;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
        {
        /// <summary>
        /// Inserts one row per element of invoiceLine, linked to the parent through the column
        /// named by master holding id_master. When sign is 1, a line's credited quantity takes the
        /// place of its invoiced quantity.
        /// </summary>
        public static void InvoiceLineToSQL2(this AlgorBase algor, InvoiceLine[] invoiceLine, string master, long id_master, int? sign = null)
        {
            // A null array writes nothing. An empty array passes this check, but the loop below
            // then runs zero times.
            if (invoiceLine != null)
            {
                // User triggers on the table are disabled before the insert and re-enabled after
                // it, inside the same command text. The master argument is spliced in as the
                // second column name, while its value is always bound through :id_master. Every
                // placeholder in the values list must receive a parameter on each pass, which is
                // why the branches below bind null when a source object is missing.
                var quoInsert = @" 

 alter table efaktura.invoiceline disable trigger user;
                               insert into efaktura.invoiceline 
                              (  id,                  " + master + @",   invoiceline_id,  note,  invoicedquantity_unitcode,  invoicedquantity_unitcodelistid,  
                                 invoicedquantity_amount,  lineextensionamount_currencyid,  lineextensionamount_quote,  accountingcost, 
                                  invoiceperiod_startdate,   invoiceperiod_enddate,  invoiceperiod_descriptioncode,  orderlinereference_lineid, 
                                  documentreference_id,  documentreference_documenttypecode,  item_description,  
                                  item_name,  item_buyersitemidentification_id,  item_sellersitemidentification_id ,
                                  item_standarditemidentification_id, 
                                  item_origincountry_identificationcode, classifiedtaxcategory_id,
                                  classifiedtaxcategory_percent, classifiedtaxcategory_taxscheme_id,
                                  priceamount_currencyid,  priceamount_quote, 
                                  basequantity_unitcode,  basequantity_unitcodelistid,  basequantity_amount,
                                  sign
                                  )                                               
                       values (  :id_invoiceline, :id_master, :invoiceline_id, :note, :invoicedquantity_unitcode, :invoicedquantity_unitcodelistid, 
                                 :invoicedquantity_amount, :lineextensionamount_currencyid, :lineextensionamount_quote, :accountingcost, 
                                 :invoiceperiod_startdate, :invoiceperiod_enddate, :invoiceperiod_descriptioncode, :orderlinereference_lineid, 
                                 :documentreference_id, :documentreference_documenttypecode, :item_description, 
                                 :item_name, :item_buyersitemidentification_id,  :item_sellersitemidentification_id,
                                 :item_standarditemidentification_id, 
                                 :item_origincountry_identificationcode, :classifiedtaxcategory_id,
                                 :classifiedtaxcategory_percent, :classifiedtaxcategory_taxscheme_id,
                                 :priceamount_currencyid, :priceamount_quote,  
                                 :basequantity_unitcode, :basequantity_unitcodelistid, :basequantity_amount,
                                 :sign
                                 );

 alter table efaktura.invoiceline enable trigger user;

";
                // x holds the array length, read once before the first pass, and ia walks from 0
                // to x minus 1.
                for (int x = invoiceLine.Length,ia = 0; ia < x; ia++)
                {
                    // Asks the database for the next value of the invoice line sequence, so the
                    // new row's key is known before the insert. That key is then available for the
                    // child allowance and charge rows.
                    algor.SqlSetCommand("select nextval('efaktura.invoiceline_id_seq'::regclass) ", 0);
                    algor.SqlOpenQuery();
                    var row = algor.ReadSelect(0);
                    // The sequence value comes back in the first column of the result and is
                    // parsed into a long through its string form.
                    long id_invoiceline = long.Parse(row[0].ToString());

                    // The same insert text is reused for every line; only the bound values change
                    // from pass to pass.
                    algor.SqlSetCommand(quoInsert);
                    algor.SqlAddParameter<long>("id_invoiceline", id_invoiceline);
                    algor.SqlAddParameter<long>("id_master", id_master);

                    // A line without an Id object gets a null invoiceline_id rather than a null
                    // dereference.
                    if (invoiceLine[ia].Id != null)
                        algor.SqlAddParameterT<string>("invoiceline_id", invoiceLine[ia].Id.Id); else algor.SqlAddParameterT<string>("invoiceline_id", null);

                    algor.SqlAddParameterT<string>("note", invoiceLine[ia].Note);


                    // The credited quantity is used only when sign is exactly 1 and the line has
                    // one. With sign null or 0, or with no credited quantity, the invoiced
                    // quantity is used. For example, sign 1 with a credited amount of 5 stores 5
                    // in invoicedquantity_amount, even when an invoiced quantity is also present.
                    if (invoiceLine[ia].CreditedQuantity!=null && sign==1)
                    { algor.SqlAddParameterT<string>("invoicedquantity_unitcode", invoiceLine[ia].CreditedQuantity.UnitCode);
                      algor.SqlAddParameter<string>("invoicedquantity_unitcodelistid", invoiceLine[ia].CreditedQuantity.UnitCodeListId);
                      algor.SqlAddParameterT<decimal>("invoicedquantity_amount", invoiceLine[ia].CreditedQuantity.Amount);  }

                    else
                        if (invoiceLine[ia].InvoicedQuantity != null)
                    { algor.SqlAddParameterT<string>("invoicedquantity_unitcode", invoiceLine[ia].InvoicedQuantity.UnitCode);
                      algor.SqlAddParameter<string>("invoicedquantity_unitcodelistid", invoiceLine[ia].InvoicedQuantity.UnitCodeListId);
                      algor.SqlAddParameterT<decimal>("invoicedquantity_amount", invoiceLine[ia].InvoicedQuantity.Amount);      }

                    else
                    { algor.SqlAddParameterT<string>("invoicedquantity_unitcode", null);
                      algor.SqlAddParameter<string>("invoicedquantity_unitcodelistid", null);
                      algor.SqlAddParameterT<decimal>("invoicedquantity_amount", null);               }

                    // The amount and its currency are bound together, so both columns are either
                    // filled or null.
                    if (invoiceLine[ia].LineExtensionAmount != null)
                    {
                        algor.SqlAddParameterT<string>("lineextensionamount_currencyid", invoiceLine[ia].LineExtensionAmount.CurrencyId);
                        algor.SqlAddParameterT<decimal>("lineextensionamount_quote", invoiceLine[ia].LineExtensionAmount.Quote);
                    }
                    else
                    {
                        algor.SqlAddParameterT<string>("lineextensionamount_currencyid", null);
                        algor.SqlAddParameterT<decimal>("lineextensionamount_quote", null);
                    }

                    algor.SqlAddParameterT<string>("accountingcost", invoiceLine[ia].AccountingCost);

                    // Start date, end date and description code come from one period object. All
                    // three are null when the line has no period.
                    if (invoiceLine[ia].InvoicePeriod != null)
                    {
                        algor.SqlAddParameterT<DateTime>("invoiceperiod_startdate", invoiceLine[ia].InvoicePeriod.StartDate);
                        algor.SqlAddParameterT<DateTime>("invoiceperiod_enddate", invoiceLine[ia].InvoicePeriod.EndDate);
                        algor.SqlAddParameterT<string>("invoiceperiod_descriptioncode", invoiceLine[ia].InvoicePeriod.DescriptionCode);
                    }
                    else
                    {
                        algor.SqlAddParameterT<DateTime>("invoiceperiod_startdate", null);
                        algor.SqlAddParameterT<DateTime>("invoiceperiod_enddate", null);
                        algor.SqlAddParameterT<string>("invoiceperiod_descriptioncode", null);
                    }

                    // The line's document reference fields are read only inside this branch. A
                    // line with a DocumentReference but no OrderLineReference therefore stores
                    // null in both document reference columns.
                    if (invoiceLine[ia].OrderLineReference != null)
                    {
                        algor.SqlAddParameterT<string>("orderlinereference_lineid", invoiceLine[ia].OrderLineReference.LineID);
                        // Both the reference object and its Id are checked before reading Id.Id.
                        if(invoiceLine[ia].DocumentReference != null && invoiceLine[ia].DocumentReference.Id!=null)
                            algor.SqlAddParameterT<string>("documentreference_id", invoiceLine[ia].DocumentReference.Id.Id); else  algor.SqlAddParameterT<string>("documentreference_id", null);

                        // The document type code is bound as an int taken from
                        // DocumentTypeCode.Code. It is null when either the reference or its type
                        // code is missing.
                        if (invoiceLine[ia].DocumentReference != null && invoiceLine[ia].DocumentReference.DocumentTypeCode != null)
                            algor.SqlAddParameterT<int>("documentreference_documenttypecode", invoiceLine[ia].DocumentReference.DocumentTypeCode.Code);
                        else
                            algor.SqlAddParameterT<int>("documentreference_documenttypecode", null);

                    }
                    else
                    {
                        algor.SqlAddParameterT<string>("orderlinereference_lineid", null);
                        algor.SqlAddParameterT<string>("documentreference_id", null);
                        algor.SqlAddParameterT<string>("documentreference_shemeid", null);
                        algor.SqlAddParameterT<int>("documentreference_documenttypecode", null);
                    }

                    // Description and name are read directly from Item. The identifier columns
                    // below repeat the Item null check because each one walks a deeper chain.
                    if (invoiceLine[ia].Item != null)
                    {
                        algor.SqlAddParameterT<string>("item_description", invoiceLine[ia].Item.Description);
                        algor.SqlAddParameterT<string>("item_name", invoiceLine[ia].Item.Name);
                    }
                    else
                    {
                        algor.SqlAddParameterT<string>("item_description", null);
                        algor.SqlAddParameterT<string>("item_name", null);
                    }

                    // Each level of the chain is tested in order, and the && stops at the first
                    // null. A missing Item, identification object or Id all lead to the same null
                    // column.
                    if (invoiceLine[ia].Item != null && invoiceLine[ia].Item.BuyersItemIdentification != null && invoiceLine[ia].Item.BuyersItemIdentification.Id != null)
                        algor.SqlAddParameterT<string>("item_buyersitemidentification_id", invoiceLine[ia].Item.BuyersItemIdentification.Id.Id);
                    else
                        algor.SqlAddParameterT<string>("item_buyersitemidentification_id", null);

                    if (invoiceLine[ia].Item != null && invoiceLine[ia].Item.SellersItemIdentification != null && invoiceLine[ia].Item.SellersItemIdentification.Id != null)
                        algor.SqlAddParameterT<string>("item_sellersitemidentification_id", invoiceLine[ia].Item.SellersItemIdentification.Id.Id);
                    else
                        algor.SqlAddParameterT<string>("item_sellersitemidentification_id", null);

                    if (invoiceLine[ia].Item != null && invoiceLine[ia].Item.StandardItemIdentification != null && invoiceLine[ia].Item.StandardItemIdentification.Id != null)
                        algor.SqlAddParameterT<string>("item_standarditemidentification_id", invoiceLine[ia].Item.StandardItemIdentification.Id.Id);
                    else
                        algor.SqlAddParameterT<string>("item_standarditemidentification_id", null);

                    // The country code column takes IdentificationCode.Code, not an Id object as
                    // the identifier columns do.
                    if (invoiceLine[ia].Item != null && invoiceLine[ia].Item.OriginCountry != null && invoiceLine[ia].Item.OriginCountry.IdentificationCode != null)
                        algor.SqlAddParameterT<string>("item_origincountry_identificationcode", invoiceLine[ia].Item.OriginCountry.IdentificationCode.Code);
                    else
                        algor.SqlAddParameterT<string>("item_origincountry_identificationcode", null);

                    // Inside this branch the tax percent is always bound from the category. The
                    // category id and the tax scheme id each have their own null checks.
                    if (invoiceLine[ia].Item != null && invoiceLine[ia].Item.ClassifiedTaxCategory != null)
                    {
                        if (invoiceLine[ia].Item.ClassifiedTaxCategory.Id != null)
                            algor.SqlAddParameterT<string>("classifiedtaxcategory_id", invoiceLine[ia].Item.ClassifiedTaxCategory.Id.Id);
                        else
                            algor.SqlAddParameterT<string>("classifiedtaxcategory_id", null);
                        algor.SqlAddParameterT<decimal>("classifiedtaxcategory_percent", invoiceLine[ia].Item.ClassifiedTaxCategory.Percent);
                        // The tax scheme id needs both the TaxScheme object and its Id to be
                        // present.
                        if (invoiceLine[ia].Item.ClassifiedTaxCategory.TaxScheme != null && invoiceLine[ia].Item.ClassifiedTaxCategory.TaxScheme.Id != null)
                            algor.SqlAddParameterT<string>("classifiedtaxcategory_taxscheme_id", invoiceLine[ia].Item.ClassifiedTaxCategory.TaxScheme.Id.Id);
                        else
                            algor.SqlAddParameterT<string>("classifiedtaxcategory_taxscheme_id", null);
                    }
                    else
                    {
                        algor.SqlAddParameterT<string>("classifiedtaxcategory_id", null);
                        algor.SqlAddParameterT<decimal>("classifiedtaxcategory_percent", null);
                        algor.SqlAddParameterT<string>("classifiedtaxcategory_taxscheme_id", null);
                    }

                    // Price amount and price currency are taken from Price.PriceAmount. They are
                    // null if either Price or PriceAmount is missing.
                    if (invoiceLine[ia].Price != null && invoiceLine[ia].Price.PriceAmount != null)
                    {
                        algor.SqlAddParameterT<string>("priceamount_currencyid", invoiceLine[ia].Price.PriceAmount.CurrencyId);
                        algor.SqlAddParameterT<decimal>("priceamount_quote", invoiceLine[ia].Price.PriceAmount.Quote);
                    }
                    else
                    {
                        algor.SqlAddParameterT<string>("priceamount_currencyid", null);
                        algor.SqlAddParameterT<decimal>("priceamount_quote", null);
                    }

                    // The base quantity lives under Price as well. It is tested separately, so a
                    // price can have an amount without a base quantity, or the other way round.
                    if (invoiceLine[ia].Price != null && invoiceLine[ia].Price.BaseQuantity != null)
                    {
                        algor.SqlAddParameterT<string>("basequantity_unitcode", invoiceLine[ia].Price.BaseQuantity.UnitCode);
                        algor.SqlAddParameterT<string>("basequantity_unitcodelistid", invoiceLine[ia].Price.BaseQuantity.UnitCodeListId);
                        algor.SqlAddParameterT<decimal>("basequantity_amount", invoiceLine[ia].Price.BaseQuantity.Amount);
                    }
                    else
                    {
                        algor.SqlAddParameterT<string>("basequantity_unitcode", null);
                        algor.SqlAddParameterT<string>("basequantity_unitcodelistid", null);
                        algor.SqlAddParameterT<decimal>("basequantity_amount", null);
                    }
                    // The sign argument is stored on every row exactly as given, including null
                    // when the caller passed none.
                    algor.SqlAddParameterT<int>("sign", sign);
                    // Runs the insert for this line. All parameters above must be bound before
                    // this call.
                    algor.SqlOpenDml();

                    // Called once per line, after that line's insert has run. The child rows use
                    // "id_invoiceline" as their parent key column and the key just taken from the
                    // sequence as its value. The same sign is passed on, so child rows carry the
                    // same sign as their line.
                    AllowanceChargeToSQL2(algor, invoiceLine[ia].AllowanceCharge, "id_invoiceline", id_invoiceline, sign);
                }
            }
        }

    }
}
