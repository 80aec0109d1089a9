/*
 * Builds the line items of an electronic invoice for one master record. It reads the
 * efaktura.invoiceline rows whose chosen master column equals id_master and whose sign matches,
 * loads them into the Algor in-memory table INLINE, and maps each row into an InvoiceLinePl.
 * Nested parts are created only when their key column has a value, so missing data stays null
 * instead of becoming empty elements. Additional item properties and line-level allowances or
 * charges come from AdditionalItemPropertyPlToPEF2 and AllowanceChargePlToPEF2, keyed by each
 * row's id. The Algor calls must run in this order: set the command, add the parameters, open the
 * query, then load INLINE.
 */
using System;
using System.Linq;
using QualaTro.Algor;
using QualaTro.Algor.EFaktura;

#pragma warning disable CS0219 // Variable is assigned but its value is never used


namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        /// <summary>
        /// Extension on AlgorBase that returns one InvoiceLinePl per matching database row. master
        /// names the foreign-key column, id_master is its value, kodwal is the fallback currency
        /// and sign filters the rows.
        /// </summary>
        public static QualaTro.Algor.EFaktura.InvoiceLinePl[] InvoiceLinePlToPEF(this AlgorBase algor, string master, long id_master, string kodwal, int? sign)
        {
            // r stays null when the inputs fail validation or the query finds no rows, so callers
            // get null rather than an empty array.
            QualaTro.Algor.EFaktura.InvoiceLinePl[] r = null;

            string sql;
            int i;
            dynamic dr;
            long id;
            DateTime startDate = default(DateTime), endDate = default(DateTime);

            // master is spliced into the SQL text as a column name rather than bound as a
            // parameter, so it is restricted to letters, digits and underscores. A non-positive
            // id_master or an empty master skips the query entirely.
            if (id_master > 0 && !string.IsNullOrEmpty(master) && master.All(c => char.IsLetterOrDigit(c) || c == '_'))
            {
                // Text columns coalesce to '' and numeric columns to 0.0, so the checks below test
                // for emptiness or zero rather than for database nulls. Currency columns fall back
                // first to :kodwal and then to ''; for example, a null priceamount_currencyid with
                // kodwal "PLN" yields "PLN".
                sql =
                    @" Select id, 
                           coalesce(invoiceline_id,''), coalesce(note,''), 
                           coalesce(invoicedquantity_unitcode,''), coalesce(invoicedquantity_unitcodelistid,''), coalesce(invoicedquantity_amount,0.0), 
                           coalesce(lineextensionamount_currencyid,:kodwal,''), coalesce(lineextensionamount_quote,0.0),
                           coalesce(accountingcost,''), 
                           invoiceperiod_startdate, invoiceperiod_enddate, invoiceperiod_descriptioncode, 
                           coalesce(orderlinereference_lineid,''), 
                           coalesce(documentreference_id,''), coalesce(documentreference_shemeid,''), coalesce(documentreference_documenttypecode,0), 
                           coalesce(item_description,''), coalesce(item_name,''), 
                           coalesce(item_buyersitemidentification_id,''), coalesce(item_buyersitemidentification_shemeid,''), 
                           coalesce(item_sellersitemidentification_id,''), coalesce(item_sellersitemidentification_shemeid,''), 
                           coalesce(item_standarditemidentification_id,''), coalesce(item_standarditemidentification_shemeid,''), 
                           coalesce(item_origincountry_identificationcode,''), 
                           coalesce(item_commodityclassification_code,''), coalesce(item_commodityclassification_listid,''), coalesce(item_commodityclassification_listversionid,''), 
                           coalesce(classifiedtaxcategory_id,''), coalesce(classifiedtaxcategory_percent,0.0), coalesce(classifiedtaxcategory_taxscheme_id,''), 
                           coalesce(priceamount_currencyid,:kodwal,''), coalesce(priceamount_quote,0.0), 
                           coalesce(basequantity_unitcode,''), coalesce(basequantity_unitcodelistid,''),  coalesce(basequantity_amount,0.0), 
                           coalesce(allowancecharge_chargeindicator,false), coalesce(allowancecharge_ammount_CurrencyId,:kodwal,''), coalesce(allowancecharge_amount,0.0),  coalesce(allowancecharge_baseamount_CurrencyId,:kodwal,''),  coalesce(allowancecharge_baseamount,0.0) 
                         from efaktura.invoiceline                       
                         where sign=:sign and " + master + @" =:id_master  ";

                // The command must be set before parameters are added and the query opened,
                // because the parameters attach to the current command.
                algor.SqlSetCommand(sql);

                algor.SqlAddParameter("id_master", id_master);

                algor.SqlAddParameter("kodwal", kodwal);
                // sign is bound with the generic typed call, which takes the nullable int
                // directly.
                algor.SqlAddParameterT<int>("sign", sign);

                algor.SqlOpenQuery();

                // Drops any earlier INLINE table before loading this query's result under the same
                // name.
                algor.DTVRemove("INLINE");
                algor.DTVSqlLoad("INLINE");

                // With zero rows the array is never allocated and the method returns null.
                var cnt = algor.DTVCount("INLINE");
                if (cnt > 0)
                {
                    r = new QualaTro.Algor.EFaktura.InvoiceLinePl[cnt];
                    // INLINE keys are read by 1-based position while the result array is 0-based,
                    // hence r[i - 1]. For example, cnt = 3 visits i = 1, 2, 3 and fills r[0],
                    // r[1], r[2].
                    for (i = 1; i <= cnt; i++)
                    {
                        var key = algor.DTVReadKeyV("INLINE", i);
                        dr = algor.DTVTabl("INLINE", key);

                        // The row's first selected column, id, sits at index 2, so each select
                        // column n is read from dr[n + 1]. For example, invoiceline_id (column 2)
                        // is dr[3] and the final allowance base amount (column 41) is dr[42].
                        id = dr[2];

                        // Both child lookups are keyed by this row's id through the id_invoiceline
                        // column, so each line gets only its own properties and allowances.
                        QualaTro.Algor.EFaktura.AdditionalItemPropertyPl[] tabAddidionalItemPropertyPl = AdditionalItemPropertyPlToPEF2(algor, "id_invoiceline", id);
                        QualaTro.Algor.EFaktura.AllowanceChargePl[] tabAllowanceChargePl = AllowanceChargePlToPEF2(algor, "id_invoiceline", id, kodwal, 1); // A_DODATEK, B_UPUST

                        QualaTro.Algor.EFaktura.OrderLineReference orderLineReference = null;

                        // An order line reference is created only when orderlinereference_lineid
                        // has a value.
                        if (E(dr[14]) != null)
                        {
                            orderLineReference = new QualaTro.Algor.EFaktura.OrderLineReference();
                            orderLineReference.LineID = E(dr[14]);
                        }

                        QualaTro.Algor.EFaktura.DocumentReference documentReference = null;

                        // A document reference is built from documentreference_id, with its scheme
                        // id and its document type code (which coalesces to 0) taken from the next
                        // two columns.
                        if (E(dr[15]) != null)
                        {
                            documentReference = new QualaTro.Algor.EFaktura.DocumentReference();

                            QualaTro.Algor.EFaktura.ItemIdentification itemIdentification;

                            itemIdentification = new QualaTro.Algor.EFaktura.ItemIdentification();
                            itemIdentification.Id = E(dr[15]);
                            itemIdentification.SchemeId = E(dr[16]);

                            documentReference.Id = itemIdentification;

                            QualaTro.Algor.EFaktura.DocumentTypeCode documentTypeCode = new QualaTro.Algor.EFaktura.DocumentTypeCode();

                            documentTypeCode.Code = E(dr[17]);

                            documentReference.DocumentTypeCode = documentTypeCode;

                        }

                        QualaTro.Algor.EFaktura.BuyersItemIdentificationPl buyersItemIdentificationPl = null;

                        // The buyer's identification carries only an Id; the buyer scheme column
                        // at dr[21] is not copied. The seller's block below works the same way.
                        if (E(dr[20]) != null)
                        {
                            buyersItemIdentificationPl = new QualaTro.Algor.EFaktura.BuyersItemIdentificationPl();
                            QualaTro.Algor.EFaktura.ItemIdentification itemIdentification;

                            itemIdentification = new QualaTro.Algor.EFaktura.ItemIdentification();
                            itemIdentification.Id = E(dr[20]);

                            buyersItemIdentificationPl.Id = itemIdentification;
                        }

                        QualaTro.Algor.EFaktura.SellersItemIdentificationPl sellersItemIdentificationPl = null;

                        if (E(dr[22]) != null)
                        {
                            sellersItemIdentificationPl = new QualaTro.Algor.EFaktura.SellersItemIdentificationPl();
                            QualaTro.Algor.EFaktura.ItemIdentification itemIdentification;

                            itemIdentification = new QualaTro.Algor.EFaktura.ItemIdentification();
                            itemIdentification.Id = E(dr[22]);

                            sellersItemIdentificationPl.Id = itemIdentification;

                        }

                        QualaTro.Algor.EFaktura.StandardItemIdentificationPl standardItemIdentificationPl = null;

                        // The standard item identification copies both the id and its scheme id.
                        if (E(dr[24]) != null)
                        {
                            standardItemIdentificationPl = new QualaTro.Algor.EFaktura.StandardItemIdentificationPl();
                            QualaTro.Algor.EFaktura.ItemIdentification itemIdentification;

                            itemIdentification = new QualaTro.Algor.EFaktura.ItemIdentification();
                            itemIdentification.Id = E(dr[24]);
                            itemIdentification.SchemeId = E(dr[25]);

                            standardItemIdentificationPl.Id = itemIdentification;
                        }

                        QualaTro.Algor.EFaktura.CountryPl countryPl = null;

                        if (E(dr[26]) != null)
                        {
                            countryPl = new QualaTro.Algor.EFaktura.CountryPl();
                            QualaTro.Algor.EFaktura.IdentificationCode identificationCode = new QualaTro.Algor.EFaktura.IdentificationCode();

                            identificationCode.Code = E(dr[26]);

                            countryPl.IdentificationCode = identificationCode;
                        }

                        QualaTro.Algor.EFaktura.CommodityClassificationPl commodityClassificationPl = null;

                        // The commodity classification needs a code; its list id and list version
                        // id are copied alongside it.
                        if (E(dr[27]) != null)
                        {
                            commodityClassificationPl = new QualaTro.Algor.EFaktura.CommodityClassificationPl();
                            QualaTro.Algor.EFaktura.ItemClassificationCode itemClassificationCode = new QualaTro.Algor.EFaktura.ItemClassificationCode();

                            itemClassificationCode.Code = E(dr[27]);
                            itemClassificationCode.ListID = E(dr[28]);
                            itemClassificationCode.ListVersionID = E(dr[29]);

                            commodityClassificationPl.ItemClassificationCode = itemClassificationCode;
                        }

                        QualaTro.Algor.EFaktura.TaxCategoryPl taxCategoryPl = null;

                        // A tax category needs classifiedtaxcategory_id. Its tax scheme is always
                        // built from dr[32], even when that column is empty.
                        if (E(dr[30]) != null)
                        {
                            taxCategoryPl = new QualaTro.Algor.EFaktura.TaxCategoryPl();
                            QualaTro.Algor.EFaktura.ItemIdentification itemIdentification;

                            itemIdentification = new QualaTro.Algor.EFaktura.ItemIdentification();
                            itemIdentification.Id = E(dr[30]);

                            taxCategoryPl.Id = itemIdentification;

                            QualaTro.Algor.EFaktura.TaxSchemePl taxSchemePl;
                            taxSchemePl = new QualaTro.Algor.EFaktura.TaxSchemePl();
                            itemIdentification = new QualaTro.Algor.EFaktura.ItemIdentification();
                            itemIdentification.Id = E(dr[32]);

                            taxSchemePl.Id = itemIdentification;
                            taxCategoryPl.TaxScheme = taxSchemePl;

                            // Every category except "O" takes its percent from
                            // classifiedtaxcategory_percent, which is 0.0 when the column was
                            // null.
                            if (E(dr[30]) != "O")
                            {
                                taxCategoryPl.Percent = dr[31];
                            }
                            else
                            {
                                taxCategoryPl.Percent = decimal.MinValue; // Brak w pliku
                            }
                        }

                        QualaTro.Algor.EFaktura.Amount priceAmount = null;

                        // The price amount exists whenever its currency resolves, which includes
                        // the kodwal fallback. A zero quote still produces an amount.
                        if (E(dr[33]) != null)
                        {
                            priceAmount = new QualaTro.Algor.EFaktura.Amount();
                            priceAmount.Quote = dr[34];
                            priceAmount.CurrencyId = E(dr[33]);
                        }

                        QualaTro.Algor.EFaktura.Quantity baseQauntity = null;

                        // basequantity_amount coalesces to 0.0, so a null or zero base quantity
                        // leaves BaseQuantity null.
                        if (dr[37] != 0)
                        {
                            baseQauntity = new QualaTro.Algor.EFaktura.Quantity();
                            baseQauntity.Amount = dr[37];
                            baseQauntity.UnitCode = E(dr[35]);
                        }

                        QualaTro.Algor.EFaktura.AllowanceChargePl allowanceChargePl_prize;

                        allowanceChargePl_prize = null;

                        QualaTro.Algor.EFaktura.Amount allowanceAmount = null;

                        // The price-level allowance amount needs both a currency and a non-zero
                        // value.
                        if (E(dr[39]) != null && dr[40] != 0m)
                        {
                            allowanceAmount = new QualaTro.Algor.EFaktura.Amount();
                            allowanceAmount.Quote = dr[40];
                            allowanceAmount.CurrencyId = E(dr[39]);
                        }

                        QualaTro.Algor.EFaktura.Amount allowanceBaseAmount = null;

                        if (E(dr[41]) != null && dr[42] != 0m)
                        {
                            allowanceBaseAmount = new QualaTro.Algor.EFaktura.Amount();
                            allowanceBaseAmount.Quote = dr[42];
                            allowanceBaseAmount.CurrencyId = E(dr[41]);
                        }

                        // The price allowance exists only when its amount does. Its BaseAmount may
                        // still be null if the base currency or value was missing.
                        if (allowanceAmount != null)
                        {
                            allowanceChargePl_prize = new QualaTro.Algor.EFaktura.AllowanceChargePl();
                            allowanceChargePl_prize.ChargeIndicator = dr[38];
                            allowanceChargePl_prize.Amount = allowanceAmount;
                            allowanceChargePl_prize.BaseAmount = allowanceBaseAmount;
                        }

                        QualaTro.Algor.EFaktura.InvoicePeriod invoicePeriod = null;

                        // Null dates become empty strings, which fail to parse and leave
                        // default(DateTime) with year 1. Each call overwrites the variable, so a
                        // previous row's date never carries over.
                        DateTime.TryParse(dr[11].ToString(), out startDate);
                        DateTime.TryParse(dr[12].ToString(), out endDate);

                        // Both dates must parse to a year after 2000. A row with only a start
                        // date, or a null end date (year 1), gets no InvoicePeriod.
                        if (startDate.Year > 2000 && endDate.Year > 2000)
                        {
                            invoicePeriod = new QualaTro.Algor.EFaktura.InvoicePeriod();
                            invoicePeriod.StartDate = startDate;
                            invoicePeriod.EndDate = endDate;
                            invoicePeriod.DescriptionCode = E(dr[13]);
                        }

                        // Unlike the conditional parts above, Id, Note, InvoicedQuantity,
                        // LineExtensionAmount, Price and Item are always created, with empty or
                        // zero values when the columns were null.
                        r[i - 1] = new QualaTro.Algor.EFaktura.InvoiceLinePl();

                        r[i - 1].Id = new QualaTro.Algor.EFaktura.ItemIdentification() { Id = E(dr[3]) };

                        r[i - 1].Note = E(dr[4]);
                        // Invoiced quantity maps amount (dr[7]), unit code (dr[5]) and unit code
                        // list id (dr[6]) from three consecutive select columns.
                        r[i - 1].InvoicedQuantity = new QualaTro.Algor.EFaktura.Quantity()
                        {
                            Amount = dr[7],
                            UnitCode = E(dr[5]),
                            UnitCodeListId = E(dr[6])
                        };

                        r[i - 1].LineExtensionAmount = new QualaTro.Algor.EFaktura.Amount() { Quote = dr[9], CurrencyId = E(dr[8]) };

                        // Price is always present, even when all three of its parts are null.
                        r[i - 1].Price = new QualaTro.Algor.EFaktura.PricePl() { PriceAmount = priceAmount, BaseQuantity = baseQauntity, AllowanceCharge = allowanceChargePl_prize };

                        r[i - 1].AccountingCost = E(dr[10]);

                        r[i - 1].InvoicePeriod = invoicePeriod;

                        r[i - 1].OrderLineReference = orderLineReference;

                        r[i - 1].DocumentReference = documentReference;

                        r[i - 1].Item = new ItemPl();

                        r[i - 1].Item.Description = E(dr[18]);
                        r[i - 1].Item.Name = E(dr[19]);

                        r[i - 1].Item.BuyersItemIdentification = buyersItemIdentificationPl;

                        r[i - 1].Item.SellersItemIdentification = sellersItemIdentificationPl;

                        r[i - 1].Item.StandardItemIdentification = standardItemIdentificationPl;

                        r[i - 1].Item.OriginCountry = countryPl;

                        // CommodityClassification is always a one-element array, whose single
                        // entry is null when no classification code was stored.
                        r[i - 1].Item.CommodityClassification = new QualaTro.Algor.EFaktura.CommodityClassificationPl[] { commodityClassificationPl };

                        r[i - 1].Item.ClassifiedTaxCategory = taxCategoryPl;

                        r[i - 1].Item.AdditionalItemProperty = tabAddidionalItemPropertyPl;

                        // Line-level allowances come from the separate child query, unlike the
                        // single price allowance built from this row's own columns.
                        r[i - 1].AllowanceCharge = tabAllowanceChargePl;
                    }
                }
            }

            // Returns null unless a valid master produced at least one row; otherwise returns one
            // filled entry per INLINE row.
            return r;
        }
        
    }
}
