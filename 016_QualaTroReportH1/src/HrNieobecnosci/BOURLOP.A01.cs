/*
 * Processes one record in t: it prints a row chosen by the type in t[5] and adds the record to
 * running sums, t2 for type A, t3 for type B and t4 for every record.
 */
using System.Dynamic;

namespace QualaTro.Report.H1.HrNieobecnosci
{
    public partial class BOURLOP
    {
        public void A01()
        {
            if (this.idfirm == "ZUP")
            {
                // For idfirm ZUP, the value printed from t[4] is taken from t[16].
                this.t[4] = this.t[16];
            }
            this.typ = this.t[5];                   //rodzaj pracownika
            if (this.typ == "A")                    //pracownik
            {
                this.LineMin(1, "p02");
                // p counts only type A rows and numbers each printed row.
                this.p = this.p + 1;
                this.DruP("p01", this.p, this.t[0], this.t[1] + " " + this.t[2], this.t[3], this.t[4], "P", this.t[ 6], this.t[ 7], this.t[ 8], this.t[ 9], this.t[10], this.t[11], this.t[12], this.t[13], this.t[14]);
                this.t2 = this.TablSum(this.t2, this.t);
            }
            else if (this.typ == "B")           //wykonawca
            {
                this.DruP("p02", "", "", "", "", "", "F", this.t[6], this.t[7], this.t[8], this.t[9], this.t[10], this.t[11], this.t[12], this.t[13], this.t[14]);
                this.t3 = this.TablSum(this.t3, this.t);
                this.fl_b = true;
            }

            // Runs for any typ, including values other than A or B.
            this.t4 = this.TablSum(this.t4, this.t);
        }
    }
}
