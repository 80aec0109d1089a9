/*
 * Adds the current row t2 to state shared across calls: a row counter, account fields, two
 * accumulators of t2[3] and an invoice list, then saves a copy of the row in t.
 */
namespace QualaTro.Algor.BankRenmeVex.BankExpMeritumElixir
{
    public partial class EXPMERITUMW : AlgorBase
    {
        public void A01()
        {
            // The two branches differ only in the account marker: "&" when company setting 8 is
            // "WELBELOR", "$" otherwise.
            if (TFirma[8] == "WELBELOR")
            {
                lp++;
                id_bank = t2[0];
                kontr = t2[18];

                nr_banku = ToInt(Substring(t2[17], 2, 8));

                konto = "&" + t2[5] + "&";

                kwota += t2[3];

                suma += t2[3];

                // Each call puts a comma before the value, so the list starts with one: two rows
                // with A and B give ",A,B".
                nr_fak += "," + t2[12];
            }
            else
            {
                lp++;
                id_bank = t2[0];
                kontr = t2[18];
                nr_banku = ToInt(Substring(t2[17], 2, 8));
                konto = "$" + t2[5] + "$";
                kwota += t2[3];
                suma += t2[3];
                nr_fak += "," + t2[12];
            }
            // This runs after either branch, so t always holds the last row added.
            t = TablCopy(t2);


        } // A01

    }
}
