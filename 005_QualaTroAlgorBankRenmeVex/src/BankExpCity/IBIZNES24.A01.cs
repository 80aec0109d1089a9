/*
 * Folds one row of t2 into running totals and passes a record built from a copy of that row to
 * DTVAdd.
 */
namespace QualaTro.Algor.BankRenmeVex.BankExpCity
{
    public partial class IBIZNES24 : global::QualaTro.Algor.AlgorBase
    {
		public void A01()
		{
            this.lp = this.lp + 1;
            this.id_bank = this.t2[0];
            // kwota grows on every call and is what DTVAdd receives, so with rows of 100 then 50
            // the second call passes 150, not 50.
            this.kwota = this.kwota + this.ToDecimal(this.t2[3]);
            this.suma = this.suma + this.ToDecimal(this.t2[3]);
            // A space is added before each value, so nr_fak collects t2[10] from every row,
            // separated by spaces.
            this.nr_fak = this.nr_fak + " " + this.t2[10];
            this.t = this.TablCopy(this.t2);
            this.in2 = this.ToString(this.t[2]);
            // Several columns are joined into single fields, and one field holds the first two
            // characters of t[16].
            this.DTVAdd("P", this.in2, "", "", this.ToString(this.t[18]) + "???" + this.ToString(this.t[21]) + "???" + this.ToString(this.t[23]) + " " + this.ToString(this.t[22]), this.ToString(this.t[16]), "", this.ToString(this.kwota), "", this.t[28], "", "", this.ToString(this.t[14]), "", "N", "B", "/IDC/" + this.ToString(this.t[31]) + "/TXT/" + this.ToString(this.t[7]) + "/INV/" + this.ToString(this.t[10]) + "???" + "$" + this.ToString(this.t[2]) + "$", "", this.Substring(this.t[16], 0, 2), this.ToString(this.t[29]), "", "", "", "\"" + this.ToString(this.t[9]) + "\"", "", "");
		}
    }
}
