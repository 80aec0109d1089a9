/*
 * Stores invoice lines as rows in the efaktura.invoiceline table, one parameterized insert per
 * line, using the database connection wrapped by the AlgorBase extension target. For each line a
 * new key is read from a PostgreSQL sequence, all placeholders of the insert are bound from the
 * line's nested objects (null wherever a parent object is missing), and the statement is executed.
 * The line's allowance charges are then written by AllowanceChargePlToSQL2 with the new key as
 * their parent. Command slot 0 is shared by the sequence query and the insert, so each line's key
 * must be read before the insert text is set into that slot.
 */
using System;
using System.Text.RegularExpressions;
using QualaTro.Algor;
using QualaTro.Algor.EFaktura;
using System.Xml.Serialization;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {


        #region InvoiceLinePlToSQL2

        /// <summary>
        /// The caller chooses which foreign-key column links each line to its parent row: master
        /// names the column and id_master is the value stored in it; sign is copied unchanged into
        /// every line row and into each allowance-charge call.
        /// </summary>
        public static void InvoiceLinePlToSQL2(this AlgorBase algor, InvoiceLinePl[] invoiceLine,
                                                                                 string master,
                                                                                 Int64 id_master,                                                                                 
                                                                                 int? sign
                                                                                 )
        {
            // A null array writes nothing and skips the column-name check. An empty array still
            // runs the check but inserts no rows.
            if ( invoiceLine != null)
            {
                // master is concatenated into the SQL text as a column name, so it cannot be bound
                // as a parameter; the pattern only admits a letter or underscore followed by
                // letters, digits or underscores. For example "id_invoice" passes, while "1abc" or
                // "id;x" throws before any SQL runs.
                if (master == null || !Regex.IsMatch(master, @"^[A-Za-z_][A-Za-z0-9_]*$"))
                {
                    throw new ArgumentException("Invalid column name.", "master");
                }

                // User triggers on the table are disabled just before the insert and re-enabled
                // just after it, inside the same command text. Every :name placeholder here must
                // get a matching SqlAddParameter call in the loop below, on both the present and
                // the null branch.
                String sqlInvoiceLine = @" 
 alter table efaktura.invoiceline disable trigger user;
                                           insert into efaktura.invoiceline 
                                          (  id,                  "+master+@",   invoiceline_id,  note,  invoicedquantity_unitcode,  invoicedquantity_unitcodelistid,  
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

                // Lines are handled strictly one after another, because each iteration reuses
                // command slot 0, first for the sequence query and then for the insert.
                for (int i = 0, x = invoiceLine.Length; i < x; i++)
                {


                    // Uzyskanie nowego ID
                    algor.SqlSetCommand("select nextval('efaktura.invoiceline_id_seq'::regclass) ", 0);
                    // The query is opened and its first row read back at once; the value it
                    // returns becomes both the row's id and the parent key for its allowance
                    // charges.
                    algor.SqlOpenQuery(0, null);
                    object[] qrySeq = algor.ReadSelect(0);
                    // Going through ToString lets Int64.Parse accept whatever numeric type the
                    // driver returns; for example a returned 42 becomes id_invoiceline 42.
                    Int64 id_invoiceline = Int64.Parse(qrySeq[0].ToString());


                    // Setting the insert text replaces the sequence query in slot 0, so the
                    // parameters that follow are bound to the insert.
                    algor.SqlSetCommand(sqlInvoiceLine, 0);
                    // The id comes from the sequence rather than from the table default, so the
                    // same number can be reused as the allowance charges' parent key after the row
                    // is written.
                    algor.SqlAddParameter("id_invoiceline", id_invoiceline);
                    algor.SqlAddParameter("id_master", id_master);
                    // Id is a wrapper object, so the string is read from its own Id member; a
                    // missing wrapper binds null.
                    if (invoiceLine[i].Id != null)
                    {
                        algor.SqlAddParameterT<String>("invoiceline_id", invoiceLine[i].Id.Id);
                    }
                    else { algor.SqlAddParameterT<String>("invoiceline_id", null); }

                    algor.SqlAddParameterT<String>("note", invoiceLine[i].Note);
                    // Unit code, list id and amount come from the same quantity object, so all
                    // three are bound together or all three are null.
                    if (invoiceLine[i].InvoicedQuantity != null)
                    {
                        algor.SqlAddParameterT<String>("invoicedquantity_unitcode", invoiceLine[i].InvoicedQuantity.UnitCode);
                        algor.SqlAddParameter("invoicedquantity_unitcodelistid", invoiceLine[i].InvoicedQuantity.UnitCodeListId);
                        algor.SqlAddParameterT<decimal>("invoicedquantity_amount", invoiceLine[i].InvoicedQuantity.Amount);

                    }
                    else { algor.SqlAddParameterT<String>("invoicedquantity_unitcode", null); algor.SqlAddParameter<String>("invoicedquantity_unitcodelistid", null);algor.SqlAddParameterT<decimal>("invoicedquantity_amount", null); }
                    // Currency and amount of the line total are likewise bound together or not at
                    // all.
                    if (invoiceLine[i].LineExtensionAmount != null)
                    {
                        algor.SqlAddParameterT<String>("lineextensionamount_currencyid", invoiceLine[i].LineExtensionAmount.CurrencyId);
                        algor.SqlAddParameterT<decimal>("lineextensionamount_quote", invoiceLine[i].LineExtensionAmount.Quote);

                    }
                    else { algor.SqlAddParameterT<String>("lineextensionamount_currencyid", null); algor.SqlAddParameterT<decimal>("lineextensionamount_quote", null); }
                    algor.SqlAddParameterT<String>("accountingcost", invoiceLine[i].AccountingCost);

                    // Both period dates and the description code are null when the line has no
                    // period.
                    if (invoiceLine[i].InvoicePeriod != null)
                    {
                        algor.SqlAddParameterT<DateTime>("invoiceperiod_startdate", invoiceLine[i].InvoicePeriod.StartDate);
                        algor.SqlAddParameterT<DateTime>("invoiceperiod_enddate", invoiceLine[i].InvoicePeriod.EndDate);
                        algor.SqlAddParameterT<String>("invoiceperiod_descriptioncode", invoiceLine[i].InvoicePeriod.DescriptionCode);
                    }
                    else { algor.SqlAddParameterT<DateTime>("invoiceperiod_startdate", null); algor.SqlAddParameterT<DateTime>("invoiceperiod_enddate", null); algor.SqlAddParameterT<String>("invoiceperiod_descriptioncode", null); }
                    // The document-reference values are read only inside this branch, so a line
                    // without an order-line reference stores null document-reference columns even
                    // if DocumentReference is set.
                    if (invoiceLine[i].OrderLineReference != null)
                    {
                        algor.SqlAddParameterT<String>("orderlinereference_lineid", invoiceLine[i].OrderLineReference.LineID);


                        // Each document-reference field checks its own parent chain, so a
                        // reference with only a type code still stores that code and a null id.
                        if (invoiceLine[i].DocumentReference != null && invoiceLine[i].DocumentReference.Id != null)
                        {
                            algor.SqlAddParameterT<String>("documentreference_id", invoiceLine[i].DocumentReference.Id.Id);
                        }
                        else { algor.SqlAddParameterT<String>("documentreference_id", null); }

                        if (invoiceLine[i].DocumentReference != null && invoiceLine[i].DocumentReference.DocumentTypeCode != null)
                        {
                            algor.SqlAddParameterT<int>("documentreference_documenttypecode", invoiceLine[i].DocumentReference.DocumentTypeCode.Code);
                        }
                        else { algor.SqlAddParameterT<int>("documentreference_documenttypecode", null); }

                        
                    }
                    else { 
                        // Setting every inner column to null keeps the placeholder set complete
                        // when the order-line reference is absent.
                        algor.SqlAddParameterT<String>("orderlinereference_lineid", null);
                        algor.SqlAddParameterT<String>("documentreference_id", null);
                        algor.SqlAddParameterT<String>("documentreference_shemeid", null);
                        algor.SqlAddParameterT<int>("documentreference_documenttypecode", null); 
                    }
                    // Description and name come straight from Item; the identification and origin
                    // fields below each repeat the Item null check with their own nested chain.
                    if (invoiceLine[i].Item != null)
                    {
                        algor.SqlAddParameterT<String>("item_description", invoiceLine[i].Item.Description);
                        algor.SqlAddParameterT<String>("item_name", invoiceLine[i].Item.Name);

                    }
                    else { 
                        algor.SqlAddParameterT<String>("item_description", null);
                        algor.SqlAddParameterT<String>("item_name", null);
                       
                    }

                    // Buyer, seller and standard identifications each need Item, the
                    // identification object and its Id wrapper to be present; any missing link
                    // binds null for that column alone.
                    if (invoiceLine[i].Item != null && invoiceLine[i].Item.BuyersItemIdentification != null && invoiceLine[i].Item.BuyersItemIdentification.Id != null)
                    {
                        algor.SqlAddParameterT<String>("item_buyersitemidentification_id", invoiceLine[i].Item.BuyersItemIdentification.Id.Id);
                    }
                    else { algor.SqlAddParameterT<String>("item_buyersitemidentification_id", null); }

                    if (invoiceLine[i].Item != null && invoiceLine[i].Item.SellersItemIdentification != null && invoiceLine[i].Item.SellersItemIdentification.Id != null)
                    {
                        algor.SqlAddParameterT<String>("item_sellersitemidentification_id", invoiceLine[i].Item.SellersItemIdentification.Id.Id);
                    }
                    else { algor.SqlAddParameterT<String>("item_sellersitemidentification_id", null); }

                    if (invoiceLine[i].Item != null && invoiceLine[i].Item.StandardItemIdentification != null && invoiceLine[i].Item.StandardItemIdentification.Id != null)
                    {
                        algor.SqlAddParameterT<String>("item_standarditemidentification_id", invoiceLine[i].Item.StandardItemIdentification.Id.Id);
                    }
                    else { algor.SqlAddParameterT<String>("item_standarditemidentification_id", null); }

                    // The origin country code is two levels deep: the country object, then its
                    // IdentificationCode wrapper, whose Code is stored.
                    if (invoiceLine[i].Item != null && invoiceLine[i].Item.OriginCountry != null && invoiceLine[i].Item.OriginCountry.IdentificationCode != null)
                    {
                        algor.SqlAddParameterT<String>("item_origincountry_identificationcode", invoiceLine[i].Item.OriginCountry.IdentificationCode.Code);
                    }
                    else { algor.SqlAddParameterT<String>("item_origincountry_identificationcode", null); }

                    // When the tax category exists, its id, percent and tax scheme are bound
                    // separately, so any one of them can be null on its own.
                    if (invoiceLine[i].Item != null && invoiceLine[i].Item.ClassifiedTaxCategory != null)
                    {
                        if (invoiceLine[i].Item.ClassifiedTaxCategory.Id != null)
                        {
                            algor.SqlAddParameterT<String>("classifiedtaxcategory_id", invoiceLine[i].Item.ClassifiedTaxCategory.Id.Id);
                        }
                        else { algor.SqlAddParameterT<String>("classifiedtaxcategory_id", null); }

                        // Percent is bound without a check of its own, whatever the state of the
                        // category's Id and TaxScheme.
                        algor.SqlAddParameterT<decimal>("classifiedtaxcategory_percent", invoiceLine[i].Item.ClassifiedTaxCategory.Percent);

                        if (invoiceLine[i].Item.ClassifiedTaxCategory.TaxScheme != null && invoiceLine[i].Item.ClassifiedTaxCategory.TaxScheme.Id != null)
                        {
                            algor.SqlAddParameterT<String>("classifiedtaxcategory_taxscheme_id", invoiceLine[i].Item.ClassifiedTaxCategory.TaxScheme.Id.Id);
                        }
                        else { algor.SqlAddParameterT<String>("classifiedtaxcategory_taxscheme_id", null); }
                    }
                    else { algor.SqlAddParameterT<String>("classifiedtaxcategory_id", null); algor.SqlAddParameterT<decimal>("classifiedtaxcategory_percent", null); algor.SqlAddParameterT<String>("classifiedtaxcategory_taxscheme_id", null); }


                    // Price amount needs both Price and PriceAmount; base quantity below checks
                    // Price again with its own child.
                    if (invoiceLine[i].Price != null && invoiceLine[i].Price.PriceAmount != null)
                    {
                        algor.SqlAddParameterT<String>("priceamount_currencyid", invoiceLine[i].Price.PriceAmount.CurrencyId);
                        algor.SqlAddParameterT<decimal>("priceamount_quote", invoiceLine[i].Price.PriceAmount.Quote);
                    }
                    else { algor.SqlAddParameterT<String>("priceamount_currencyid", null); algor.SqlAddParameterT<decimal>("priceamount_quote", null); }


                    // The base quantity's unit code, list id and amount are stored together, in
                    // the same way as the invoiced quantity.
                    if (invoiceLine[i].Price != null && invoiceLine[i].Price.BaseQuantity != null)
                    {
                        algor.SqlAddParameterT<String>("basequantity_unitcode", invoiceLine[i].Price.BaseQuantity.UnitCode);
                        algor.SqlAddParameterT<String>("basequantity_unitcodelistid", invoiceLine[i].Price.BaseQuantity.UnitCodeListId);
                        algor.SqlAddParameterT<decimal>("basequantity_amount", invoiceLine[i].Price.BaseQuantity.Amount);
                    }
                    else { algor.SqlAddParameterT<String>("basequantity_unitcode", null); algor.SqlAddParameterT<String>("basequantity_unitcodelistid", null); algor.SqlAddParameterT<decimal>("basequantity_amount", null); }

                    // sign is nullable, so a null argument stores NULL in every row written by
                    // this call.
                    algor.SqlAddParameterT<int>("sign", sign);

                    // The insert runs once per line, after all placeholders are bound and before
                    // the allowance charges, which reference the row just created.
                    algor.SqlOpenDml();





                    // The literal "id_invoiceline" is passed as the master column name, so the
                    // charges link to this line's new id rather than to the caller's parent row;
                    // it satisfies the same column-name pattern.
                    AllowanceChargePlToSQL2(algor, invoiceLine[i].AllowanceCharge, "id_invoiceline",id_invoiceline, sign);

                }

            }
        }
        #endregion

 

      
    }
}
