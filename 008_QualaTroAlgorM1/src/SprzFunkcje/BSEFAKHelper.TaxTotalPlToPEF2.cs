/*
 * Reads the tax rows of one e-invoice record from efaktura.taxtotal and turns them into a single
 * TaxTotalPl with one TaxSubtotalPl per row. TaxTotalPlToPEF2 runs the query through the algor SQL
 * helpers, loads the result into the in-memory table TAXTOT and then reads it back row by row.
 * TAXTOT is left loaded after the call.
 */
using System.Text.RegularExpressions;
using QualaTro.Algor;
using QualaTro.Algor.EFaktura;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        // ########################################################################################
        // ## BASE
        // ##

        static public TaxTotalPl[] TaxTotalPlToPEF2(this AlgorBase algor, string master, long id_master, string kodwal, int sign)
        {
            //0:id, 1:taxamount_currencyid, 2:taxamount_quote, 3:taxsubtotal_taxableamount_currencyid
            //4:taxsubtotal_taxableamount_quote, 5:taxsubtotal_taxamount_currencyid, 6:taxsubtotal_taxamount_quote, 7:taxsubtotal_taxcategory_id
            //8:taxsubtotal_taxcategory_percent, 9:taxsubtotal_taxcategory_taxexemptionreasoncode,10:taxsubtotal_taxcategory_taxexemptionreason
            //11:taxsubtotal_taxcategory_taxscheme_id
            TaxTotalPl[] taxtotalpl=null;
            // The master column name is concatenated into the SQL text, so it must match the
            // identifier pattern: a letter or underscore first, then letters, digits, underscores
            // or dots. If this check fails, or id_master is zero or less, the method returns null.
            if (id_master > 0 && master != null && Regex.IsMatch(master, @"^[A-Za-z_][A-Za-z0-9_\.]*$"))
            {
                // The coalesce calls fill gaps in the data. A missing currency falls back to the
                // header currency and then to kodwal, a missing scheme becomes 'VAT', and missing
                // amounts become 0.0.
                var sqlstr =
                   @" 
                   Select id, coalesce(taxamount_currencyid,:kodwal,''), coalesce(taxamount_quote,0.0), 
                          coalesce(taxsubtotal_taxableamount_currencyid,taxamount_currencyid,:kodwal),  coalesce(taxsubtotal_taxableamount_quote,0.0),  
                          coalesce(taxsubtotal_taxamount_currencyid,taxamount_currencyid,:kodwal), coalesce(taxsubtotal_taxamount_quote,0.0), 
                          coalesce(taxsubtotal_taxcategory_id,''), coalesce(taxsubtotal_taxcategory_percent,0.0),
                          coalesce(taxsubtotal_taxcategory_taxexemptionreasoncode,''), coalesce(taxsubtotal_taxcategory_taxexemptionreason,''),
                          coalesce(taxsubtotal_taxcategory_taxscheme_id,'VAT') 
                   from efaktura.taxtotal 
                   where sign=:sign and " + master + "=:id_master ";
                // The command must be set before its parameters are added and the query is opened.
                algor.SqlSetCommand(sqlstr);
                algor.SqlAddParameter("id_master", id_master);
                algor.SqlAddParameter("kodwal", kodwal);
                algor.SqlAddParameterT<int>("sign", sign);
                algor.SqlOpenQuery();
                // Drops any TAXTOT table left from an earlier call before this query's rows are
                // loaded.
                algor.DTVRemove("TAXTOT");
                algor.DTVSqlLoad("TAXTOT");
                var ncuraw = algor.DTVCount("TAXTOT");
                // Once the query has run, the result always has one element. If there are no rows,
                // that element stays null.
                taxtotalpl = new TaxTotalPl[1];
                if (ncuraw > 0)
                {
                    // The total starts at 0 in PLN. Each row then overwrites the currency and adds
                    // to the amount.
                    taxtotalpl[0] = new TaxTotalPl() { TaxAmount = new Amount { Quote = 0, CurrencyId = "PLN" }, TaxSubtotal = new TaxSubtotalPl[ncuraw] };
                    // Rows are read by positions 1 to ncuraw. Each row is stored at index i-1 of
                    // TaxSubtotal.
                    for (int i = 1; i <= ncuraw; i++)
                    {
                        var key = algor.DTVReadKeyV("TAXTOT", i);
                        dynamic dr = algor.DTVTabl("TAXTOT", key);
                        // The last row's currency wins.
                        taxtotalpl[0].TaxAmount.CurrencyId = dr[3];
                        // The total is the sum of each row's subtotal tax quote. For example, rows
                        // of 23.00 and 8.00 give a TaxAmount of 31.00.
                        taxtotalpl[0].TaxAmount.Quote += dr[8];
                        taxtotalpl[0].TaxSubtotal[i - 1] = new TaxSubtotalPl()
                        {
                            TaxableAmount = new Amount { Quote = dr[6], CurrencyId = E(dr[5]) },
                            TaxAmount = new Amount { Quote = dr[8], CurrencyId = E(dr[7]) },
                            TaxCategory = new TaxCategoryPl
                            {
                                Id = new ItemIdentification { Id = E(dr[9]) },
                                Percent = dr[10],
                                TaxExemptionReasonCode = E(dr[11]),
                                TaxExemptionReason = E(dr[12]),
                                TaxScheme = new TaxSchemePl { Id = new ItemIdentification { Id = E(dr[13])}}
                            }
                        };
                    }
                }
            }
            // Returns null, a one-element array holding null, or a filled total.
            return taxtotalpl;
        }

    } // public static partial class BSEFAKHelper
} // namespace QualaTro.Algor.M1.SprzFunkcje
