/*
 * Copies the current row t2 into t; when TFirma[8] is "CHM" it first counts the row in lp and
 * folds its fields into running state kept across calls.
 */
namespace QualaTro.Algor.BankRenmeVex.BankExpExpbre
{
    public partial class EXPBRE : QualaTro.Algor.AlgorBase
    {
        
        public void A01()
        {
            if (this.TFirma[8] == "CHM")
            {
                this.lp = this.lp + 1;
                this.id_bank = this.t2[0];
                this.kontr = this.t2[18];
                // Takes 8 characters from index 2 of t2[17]; shorter text makes Substring throw.
                this.nr_banku = (this.ToInt(this.t2[17].Substring(2, 8)));
                this.kwota += this.t2[3];
                this.suma += this.t2[3];
                // Each call appends t2[12] and a comma, e.g. "A," then "A,B,".
                this.nr_fak = (this.nr_fak + this.t2[12]) + ",";
                this.t = this.TablCopy(this.t2);
                this.kontr = this.t2[18];
            }
            else
            {
                this.t = this.TablCopy(this.t2);
            }
        }
    }
}
