/*
 * Reads one payment-means row from the efaktura.paymentmeans table and turns it into a
 * PaymentMeans object graph. The row is chosen by a caller-named key column and an id. Columns are
 * read by position and grouped into optional parts: the payment means code, card account, payee
 * account with its branch, and payment mandate with its payer account. A part is built only when
 * its leading column passes E.
 */
using QualaTro.Algor.EFaktura;
using System.Linq;
using System.Text.RegularExpressions;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
        /// <summary>
        /// Returns null when id_master is not positive, when master does not match the name
        /// pattern, or when algor.IsSelect is false after reading. Otherwise it returns a
        /// PaymentMeans built from the values of a single ReadSelect call.
        /// </summary>
        public static PaymentMeans PaymentMeansToPEF2(this AlgorBase algor, string master, long id_master)
        {
            PaymentMeans res = null;
            // The master text is spliced into the SQL rather than passed as a parameter, so it
            // must start with a letter or underscore and contain only letters, digits, underscores
            // and dots. For example "id_invoice" or "t.id_invoice" pass, while "id invoice" or
            // "id;x" fail and skip the query.
            if (id_master > 0 && Regex.IsMatch(master ?? "", @"^[A-Za-z_][A-Za-z0-9_\.]*$"))
            {
                // coalesce replaces NULL with 0 or '' before reading. The select order fixes the
                // vals indexes used below: 1 code, 2 name, 3 payment id, 4-6 card, 7-9 payee
                // account, 10-11 mandate.
                string sic = @"  
                     Select id,coalesce(paymentmeanscode,0), coalesce(_name,''), coalesce(paymentid,''), 
                            coalesce(cardaccount_primaryaccountnumberid,''), coalesce(cardaccount_networkid,''), coalesce(cardaccount_holdername,''), 
                            coalesce(payeefinancialaccount_id,''), coalesce(payeefinancialaccount_name,''), coalesce(payeefinancialaccount_financialinstitutionbranch_id,''),
                            coalesce(paymentmandate_id,''), coalesce(paymentmandate_payerfinancialaccount_id,'') 
                     from efaktura.paymentmeans 
                     where " + master + @"=:id_master ";

                // The command must be set before the parameter is added, and both before the query
                // is opened and read.
                algor.SqlSetCommand(sic);
                algor.SqlAddParameter("id_master", id_master);
                algor.SqlOpenQuery();
                dynamic[] vals = algor.ReadSelect();
                if (algor.IsSelect)
                {
                    CardAccount card = null;
                    // Only the card number column decides whether a card exists. Network id and
                    // holder name are then copied as E returns them.
                    if (E(vals[4]) != null)
                    {
                        card = new CardAccount();
                        card.PrimaryAccountNumberID = (string)E(vals[4]);
                        card.NetworkID = (string)E(vals[5]);
                        card.HolderName = (string)E(vals[6]);
                    }
                    PayeeFinancialAccount pfa = null;
                    if (E(vals[7]) != null)
                    {
                        FinancialInstitutionBranch fib = null;
                        // The branch hangs off the payee account, so it is built only inside the
                        // payee check, and only if its own column passes E.
                        if (E(vals[9]) != null)
                        { 
                            fib = new FinancialInstitutionBranch(); 
                            fib.Id = new ItemIdentification() { Id = (string)E(vals[9]) }; 
                        }
                        pfa= new PayeeFinancialAccount() 
                        { 
                            Id = new ItemIdentification() { Id = (string)E(vals[7]) }, 
                            Name = (string)E(vals[8]), 
                            FinancialInstitutionBranch = fib 
                        };
                    }
                    
                    PaymentMandate pm = null;
                    if (E(vals[10]) != null)
                    {
                        PayerFinancialAccount par = null;
                        // The payer account is attached only to an existing mandate.
                        if (E(vals[11]) != null)
                        {
                            par = new PayerFinancialAccount() { 
                                Id = new ItemIdentification() { Id = (string)E(vals[11])} };
                        }

                        pm = new PaymentMandate() { 
                            Id = new ItemIdentification() { Id = (string)E(vals[10]) },
                            PayerFinancialAccount = par };
                    }

                    PaymentMeansCode pmc = null;
                    if (E(vals[1]) != null)
                    {
                        // The code column is numeric, so it is turned into text with ToString
                        // instead of a cast; for example, 42 becomes "42".
                        pmc = new PaymentMeansCode() { Id = vals[1].ToString(), Name = (string)E(vals[2]) };
                    }

                    // Parts whose checks failed stay null in the result.
                    res = new PaymentMeans() 
                    { 
                        PaymentMeansCode = pmc, 
                        PaymentID = (string)E(vals[3]), 
                        CardAccount = card, 
                        PayeeFinancialAccount = pfa, 
                        PaymentMandate = pm 
                    };
                }
            }

            return res;
        }

    }
}
