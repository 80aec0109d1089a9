/*
 * Reads one row of invoice monetary totals from the efaktura.anticipatedmonetarytotal table,
 * matching the column named by master against id_master, and maps it to an
 * AnticipatedMonetaryTotal of eight Amount values. Each missing currency falls back to kodwal,
 * then to an empty string, and each missing quote falls back to 0.0. It returns null when the
 * arguments are rejected or no row is found.
 */
using System.Linq;
using System.Text.RegularExpressions;

using QualaTro.Algor.EFaktura;


namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        public static AnticipatedMonetaryTotal AnticipatedMonetaryTotalToPEF2(this AlgorBase algor,
            string master, long id_master, string kodwal)
        {
            AnticipatedMonetaryTotal result = null;
            // The column name in master is concatenated into the SQL text, not bound as a
            // parameter, so it must look like an identifier, for example "id_faktura" or
            // "t.id_faktura". A zero or negative id also skips the query.
            if (id_master > 0 && master != null && Regex.IsMatch(master, @"^[A-Za-z_][A-Za-z0-9_.]*$"))
            {
                // Column 0 is id and is not used. After it, each amount is a pair of columns:
                // currency at the odd index and quote at the even index that follows.
                string sql =
                    @" Select id,  coalesce(lineextensionamount_currencyid,:kodwal,''), coalesce(lineextensionamount_quote,0.0), 
                                coalesce(taxexclusiveamount_currencyid,:kodwal,''), coalesce(taxexclusiveamount_quote,0.0),
                                coalesce(taxinclusiveamount_currencyid,:kodwal,''), coalesce(taxinclusiveamount_quote,0.0), 
                                coalesce(allowancetotalamount_currencyid,:kodwal,''), coalesce(allowancetotalamount_quote,0.0), 
                                coalesce(chargetotalamount_currencyid,:kodwal,''), coalesce(chargetotalamount_quote,0.0), 
                                coalesce(prepaidamount_currencyid,:kodwal,''), coalesce(prepaidamount_quote,0.0), 
                                coalesce(payableroundingamount_currencyid,:kodwal,''), coalesce(payableroundingamount_quote,0.0), 
                                coalesce(payableamount_currencyid,:kodwal,''), coalesce(payableamount_quote,0.0) 
                    from efaktura.anticipatedmonetarytotal 
                    where " + master + "=:id_master ";
                algor.SqlSetCommand(sql);
                algor.SqlAddParameter(@"id_master", id_master);
                algor.SqlAddParameter(@"kodwal", kodwal);

                algor.SqlOpenQuery();
                var loAMT = algor.ReadSelect();
                // Only the first row is mapped. If the query returns no row, result stays null.
                if (algor.IsSelect)
                {
                    // Pairs map by index, so LineExtensionAmount takes loAMT[2] as its quote and
                    // loAMT[1] as its currency.
                    AnticipatedMonetaryTotal amt = new AnticipatedMonetaryTotal()
                    {
                        LineExtensionAmount = new Amount() { Quote = loAMT[2], CurrencyId = E(loAMT[1]) },
                        TaxExclusiveAmount = new Amount() { Quote = loAMT[4], CurrencyId = E(loAMT[3]) },
                        TaxInclusiveAmount = new Amount() { Quote = loAMT[6], CurrencyId = E(loAMT[5]) },
                        AllowanceTotalAmount = new Amount() { Quote = loAMT[8], CurrencyId = E(loAMT[7]) },
                        ChargeTotalAmount = new Amount() { Quote = loAMT[10], CurrencyId = E(loAMT[9]) },
                        PrepaidAmount = new Amount() { Quote = loAMT[12], CurrencyId = E(loAMT[11]) },
                        PayableRoundingAmount = new Amount() { Quote = loAMT[14], CurrencyId = E(loAMT[13]) },
                        PayableAmount = new Amount() { Quote = loAMT[16], CurrencyId = E(loAMT[15]) }
                    };
                    result = amt;
                }
            }
            return result;
        }
    }

}
