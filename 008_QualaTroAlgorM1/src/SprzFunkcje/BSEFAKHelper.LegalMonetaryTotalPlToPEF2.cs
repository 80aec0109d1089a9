/*
 * Loads one monetary-totals row from efaktura.legalmonetarytotal, chosen by sign and by a
 * caller-named key column equal to id_master, and maps it into a LegalMonetaryTotalPl of eight
 * Amount values. A missing currency falls back to kodwal and then to an empty string, and a
 * missing quote falls back to 0.0.
 */
using System.Linq;
using System.Text.RegularExpressions;
using QualaTro.Algor;
using QualaTro.Algor.M1.SprzFunkcje;
using QualaTro.Algor.EFaktura;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        public static LegalMonetaryTotalPl LegalMonetaryTotalPlToPEF2(this AlgorBase algor, string master, long id_master, string kodwal, int sign)
        {
            LegalMonetaryTotalPl mtotal = null;
            // master is pasted into the SQL text as a column name, so it must look like an
            // identifier (letter or underscore first, then letters, digits, underscores or dots).
            // For example, "id_faktura" passes, but a value with a space does not. A non-positive
            // id_master also skips the query.
            if (id_master > 0 && master != null && Regex.IsMatch(master, @"^[A-Za-z_][A-Za-z0-9_\.]*$")) {
                // Column 0 is id and is not mapped. After it, each amount takes a pair of columns:
                // currency at the odd index, quote at the next even index.
                algor.SqlSetCommand(@" Select id,  coalesce(lineextensionamount_currencyid,:kodwal,''), coalesce(lineextensionamount_quote,0.0), 
                                coalesce(taxexclusiveamount_currencyid,:kodwal,''), coalesce(taxexclusiveamount_quote,0.0),
                                coalesce(taxinclusiveamount_currencyid,:kodwal,''), coalesce(taxinclusiveamount_quote,0.0), 
                                coalesce(allowancetotalamount_currencyid,:kodwal,''), coalesce(allowancetotalamount_quote,0.0), 
                                coalesce(chargetotalamount_currencyid,:kodwal,''), coalesce(chargetotalamount_quote,0.0), 
                                coalesce(prepaidamount_currencyid,:kodwal,''), coalesce(prepaidamount_quote,0.0), 
                                coalesce(payableroundingamount_currencyid,:kodwal,''), coalesce(payableroundingamount_quote,0.0), 
                                coalesce(payableamount_currencyid,:kodwal,''), coalesce(payableamount_quote,0.0) 
                    from efaktura.legalmonetarytotal 
                    where sign=:sign and " + master + "=:id_master "); 
                algor.SqlAddParameter("id_master", id_master);
                algor.SqlAddParameter("kodwal", kodwal);
                algor.SqlAddParameterT<int>("sign", sign);
                algor.SqlOpenQuery();
                dynamic[] flds = algor.ReadSelect();
                // The result is built only when IsSelect is true after the read. Otherwise mtotal
                // stays null.
                if (algor.IsSelect) {
                    mtotal = new LegalMonetaryTotalPl()
                    {
                        LineExtensionAmount = new Amount { Quote = flds[2], CurrencyId = E(flds[1]) },
                        TaxExclusiveAmount = new Amount() { Quote = flds[4], CurrencyId = E(flds[3]) },
                        TaxInclusiveAmount = new Amount() { Quote = flds[6], CurrencyId = E(flds[5]) },
                        AllowanceTotalAmount = new Amount() { Quote = flds[8], CurrencyId = E(flds[7]) },
                        ChargeTotalAmount = new Amount() { Quote = flds[10], CurrencyId = E(flds[9]) },
                        PrepaidAmount = new Amount() { Quote = flds[12], CurrencyId = E(flds[11]) },
                        PayableRoundingAmount = new Amount() { Quote = flds[14], CurrencyId = E(flds[13]) },
                        PayableAmount = new Amount() { Quote = flds[16], CurrencyId = E(flds[15]) }
                    };
                }
            }
            // null means a rejected argument or no matching row.
            return mtotal;
        }
    
    }
}
