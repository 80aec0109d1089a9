/*
 * Reads the tax summary rows linked to one parent record from efaktura.taxtotal and turns them
 * into the PEF TaxTotal structure. The query is built and run through the AlgorBase SQL calls, and
 * its result is loaded into the in-memory table TAXTOT. Each row of that table becomes one
 * TaxSubtotal under a single TaxTotal, whose amount is the sum of the rows' tax amounts.
 */
using QualaTro.Algor.EFaktura;
using System.Text.RegularExpressions;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        /// <summary>
        /// Odczytuje podsumowanie podatku dokumentu do struktury PEF
        /// </summary>
        /// <param name="master">Nazwa kolumny z identyfikatorem tabeli rodzica</param>
        /// <param name="id_master">Id tabeli rodzica</param>
        public static TaxTotal[] TaxTotalToPEF2(this AlgorBase algor, string master, long id_master, string kodwal, int? sign = null)
        {
            // Stays null when the parent id is not positive or the column name is null or fails
            // the pattern, so callers get null rather than an array.
            TaxTotal[] ret = null;
            // The column name is put into the SQL text instead of being passed as a parameter, so
            // the pattern admits only letters, digits, underscores and dots, starting with a
            // letter or underscore.
            if (id_master > 0 && master != null && Regex.IsMatch(master, @"^[A-Za-z_][A-Za-z0-9_.]*$"))
            {
                // Missing currencies fall back to kodwal and missing amounts to zero. The sign
                // filter treats NULL on either side as 1, so sign = null selects rows whose sign
                // is 1 or NULL, while sign = -1 selects only rows stored with -1.
                string x =
                   $@" 
                   Select id, coalesce(taxamount_currencyid,:kodwal,''), coalesce(taxamount_quote,0.0), 
                          coalesce(taxsubtotal_taxableamount_currencyid,taxamount_currencyid,:kodwal),  coalesce(taxsubtotal_taxableamount_quote,0.0),  
                          coalesce(taxsubtotal_taxamount_currencyid,taxamount_currencyid,:kodwal), coalesce(taxsubtotal_taxamount_quote,0.0), 
                          coalesce(taxsubtotal_taxcategory_id,''), coalesce(taxsubtotal_taxcategory_percent,0.0),
                          coalesce(taxsubtotal_taxcategory_taxexemptionreasoncode,''), coalesce(taxsubtotal_taxcategory_taxexemptionreason,''),
                          coalesce(taxsubtotal_taxcategory_taxscheme_id,'VAT') 
                   from efaktura.taxtotal 
                   where coalesce(sign,1)=coalesce(:sign,1) and  {master}=:id_master ";
                algor.SqlSetCommand(x);
                algor.SqlAddParameter("id_master", id_master);
                algor.SqlAddParameter("kodwal", kodwal);
                algor.SqlAddParameterT<int>("sign", sign);
                // The command and all three parameters must be set before the query is opened, and
                // the query must be open before DTVSqlLoad reads it.
                algor.SqlOpenQuery();
                algor.DTVRemove("TAXTOT");
                algor.DTVSqlLoad("TAXTOT");
                int ilekl = algor.DTVCount("TAXTOT");
                // With zero rows the array still has length one, but its element stays null.
                ret = new TaxTotal[1]; //Zawsze tylko jeden element
                if (ilekl > 0)
                {
                    // The PLN currency is overwritten by every row read, so the last row's value
                    // remains. The quote starts at zero and accumulates.
                    ret[0] = new TaxTotal()
                    {
                        TaxAmount = new Amount() { Quote = 0.0m, CurrencyId = "PLN" },
                        TaxSubtotal = new TaxSubtotal[ilekl]
                    };
                    // Table rows are read by 1-based position, while subtotals fill the array from
                    // index 0.
                    for (int i = 1; i <= ilekl; i++)
                    {
                        string kk = algor.DTVReadKeyV("TAXTOT", i);
                        dynamic dr = algor.DTVTabl("TAXTOT", kk);
                        ret[0].TaxAmount.CurrencyId = dr[3];
                        // The value used as this subtotal's tax quote is added to the total, so
                        // rows with 23.00 and 8.00 give 31.00.
                        ret[0].TaxAmount.Quote += dr[8];
                        ret[0].TaxSubtotal[i - 1] = new TaxSubtotal()
                        {
                            TaxableAmount = new Amount()
                            {
                                Quote = dr[6],
                                CurrencyId = E(dr[5])
                            },
                            TaxAmount = new Amount()
                            {
                                Quote = dr[8],
                                CurrencyId = E(dr[7])
                            },
                            TaxCategory = new TaxCategory()
                            {
                                Id = new ItemIdentification() { Id = E(dr[9]) },
                                Percent = dr[10],
                                TaxExemptionReasonCode = E(dr[11]),
                                TaxExemptionReason = E(dr[12]),
                                TaxScheme = new TaxScheme()
                                {
                                    Id = new ItemIdentification() { Id = E(dr[13]) }
                                }
                            }
                        };
                    }
                }
            }
            return ret;
        }
    }
}
