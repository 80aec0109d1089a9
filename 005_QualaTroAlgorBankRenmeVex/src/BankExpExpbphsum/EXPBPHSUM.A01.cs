/*
 * Folds row t2 into running fields: counts it, takes its bank, contractor and account values, adds
 * column 3 to kwota and suma, and stores a copy in t.
 */
namespace QualaTro.Algor.BankRenmeVex.BankExpExpbphsum
{
    public partial class EXPBPHSUM : AlgorBase
    {

        public void A01()
        {
            // TFirma[8] decides whether nr_banku comes from column 17 or 16 and whether nr_fak is
            // extended.
            if (this.TFirma[8] == "KEF" || this.TFirma[8] == "KEZ")
            {
                lp += 1;
                id_bank = t2[0];
                kontr = t2[18];
                nr_banku = ToInt(Substring(t2[17], 2, 8));
                konto = "$" + t2[5] + "$";
                kwota += t2[3];
                suma += t2[3];
                // Each value is followed by a comma, so nr_fak ends with one.
                nr_fak = nr_fak + t2[12] + ",";
                t = TablCopy(t2);
            }
            else
            {
                lp += 1;
                id_bank = t2[0];
                kontr = t2[18];
                nr_banku = ToInt(Substring(t2[16], 2, 8));
                konto = "$" + t2[5] + "$";
                kwota += t2[3];
                suma += t2[3];
                t = TablCopy(t2);
            }
        }
    }
}
