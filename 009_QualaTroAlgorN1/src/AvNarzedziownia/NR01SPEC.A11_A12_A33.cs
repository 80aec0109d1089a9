/*
 * Handles deleting a position: A11 reads the row's fields and refuses when id_na_slin_zestaw is
 * filled, A12 removes it, recomputes Rnarz and reloads the current row, and A33 passes on to A03.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.N1.AvNarzedziownia
{
    public partial class NR01SPEC : AlgorBase
    {
        public void A11()
        {
            this.Rpoz = (object[])this.ReadField(new string[]{ "id","id_na_velsavik","opera","id_na_slin","id_na_slin_zestaw"});
            // Index 4 is id_na_slin_zestaw and index 2 is opera, following the order of the field
            // list above.
            if (!this.IsEmpty(this.Rpoz[4]) && this.Rpoz[2] != "1")
            {
                this.ShowM("Pozycja utworzona automatycznie - nie można kasować!","Komunikat",0,2);
                this.result=false;
            }
            // Set even when refused; A12 clears it again.
            this.kasowanie=true;
        }
        public void A12()
        {
            this.DTVRemove("Rpoz",this.ToString(this.Rpoz[0]));
            this.DTVSum("Rpoz","Rnarz","narzedziownia");
            // A result of -1 means no row is current, so Tpoz is then built for key "-1".
            this.iRec=this.PosCP(0);
            if (this.iRec > -1)
            {
                this.Rpoz=(object[])this.ReadField(new string[]{ "id"});
                this.Tpoz=this.DTVTabl("Rpoz",this.ToString(this.Rpoz[0]));
            }
            else
                this.Tpoz=this.DTVTabl("Rpoz","-1");
            this.Tnarz=this.DTVTabl("Rnarz","narzedziownia");
            // A40 runs only when the reloaded position has rows.
            if (this.TablCount(this.Tpoz) > 0)
            {
                this.A40();
            }
            this.kasowanie=false;
        }
        public void A33()
        {
            this.A03();
        }
    }
}
