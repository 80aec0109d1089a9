/*
 * Loads the monetary totals of one e-invoice document from efaktura.legalmonetarytotal and maps
 * them onto a LegalMonetaryTotal with eight currency amounts. The caller names the key column in
 * master and gives its value in id_master. The query is set, its parameters are bound, it is
 * opened and one row is read, in that order, through the AlgorBase SQL helpers. Null is returned
 * when id_master is not positive, the column name is rejected or no row matches.
 */
using System.Linq;
using System.Text.RegularExpressions;
using QualaTro.Algor;
using QualaTro.Algor.EFaktura;
namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        public static LegalMonetaryTotal LegalMonetaryTotalToPEF2(this AlgorBase algor, string master, long id_master, string kodwal, int? sign = null)
        {
            LegalMonetaryTotal res = null;
            // master is spliced into the SQL text rather than bound, so it must start with a
            // letter or underscore and then use only letters, digits, underscores or dots. For
            // example, "doc.id" passes, while "id;x" and null do not.
            if (id_master > 0 && Regex.IsMatch(master ?? "", @"^[A-Za-z_][A-Za-z0-9_\.]*$"))
            {
                // Each currency falls back to kodwal and then to an empty string, and each quote
                // falls back to 0.0. A null sign on either side counts as 1, so sign = null
                // matches rows whose sign is 1 or null.
                string s = "" +
                  @" Select id,  coalesce(lineextensionamount_currencyid,:kodwal,''), coalesce(lineextensionamount_quote,0.0), 
                                coalesce(taxexclusiveamount_currencyid,:kodwal,''), coalesce(taxexclusiveamount_quote,0.0),
                                coalesce(taxinclusiveamount_currencyid,:kodwal,''), coalesce(taxinclusiveamount_quote,0.0), 
                                coalesce(allowancetotalamount_currencyid,:kodwal,''), coalesce(allowancetotalamount_quote,0.0), 
                                coalesce(chargetotalamount_currencyid,:kodwal,''), coalesce(chargetotalamount_quote,0.0), 
                                coalesce(prepaidamount_currencyid,:kodwal,''), coalesce(prepaidamount_quote,0.0), 
                                coalesce(payableroundingamount_currencyid,:kodwal,''), coalesce(payableroundingamount_quote,0.0), 
                                coalesce(payableamount_currencyid,:kodwal,''), coalesce(payableamount_quote,0.0) 
                    from efaktura.legalmonetarytotal 
                    where  coalesce(sign,1)=coalesce(:sign,1) and " + master + "=:id_master ";
                algor.SqlSetCommand(s);
                algor.SqlAddParameter("id_master", id_master);
                algor.SqlAddParameter("kodwal", kodwal);
                algor.SqlAddParameterT<int>("sign", sign);
                algor.SqlOpenQuery();
                // Only the first row is read, and any further matches are ignored.
                var row = algor.ReadSelect();
                if (algor.IsSelect)
                {
                    // Columns are read by position. Index 0 (id) is unused, and the amounts take
                    // the pairs 1-2 through 15-16 in SELECT order.
                    res = new LegalMonetaryTotal()
                    {
                        LineExtensionAmount = new Amount() { CurrencyId = E(row[1]), Quote = row[2] },
                        TaxExclusiveAmount = new Amount() { CurrencyId = E(row[3]), Quote = row[4] },
                        TaxInclusiveAmount = new Amount() { CurrencyId = E(row[5]), Quote = row[6] },
                        AllowanceTotalAmount = new Amount() { CurrencyId = E(row[7]), Quote = row[8] },
                        ChargeTotalAmount = new Amount() { CurrencyId = E(row[9]), Quote = row[10] },
                        PrepaidAmount = new Amount() { CurrencyId = E(row[11]), Quote = row[12] },
                        PayableRoundingAmount = new Amount() { CurrencyId = E(row[13]), Quote = row[14] },
                        PayableAmount = new Amount() { CurrencyId = E(row[15]), Quote = row[16] }
                    };
                }
            }
            return res;
        }
    }
}
