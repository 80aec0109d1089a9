/*
 * A03 does nothing when kasowanie is set; otherwise it runs A01, reads "id" into Tid and, for a
 * non-empty first id, fills Tpoz from "Rpoz" before A40. A06 is empty.
 */
namespace QualaTro.Algor.N1.AvNarzedziownia
{
    using QualaTro.Algor.N1.AvNarzedziownia;

    /// <summary>
    /// Slowiki
    /// </summary>
    public partial class NR01SPEC : QualaTro.Algor.AlgorBase
    {
        public void A03()
        {
            if (!this.kasowanie)
            {
                this.A01();              // przy kasowanie numer pozycji nie jest usuwany z tablicy
                this.Tid = this.ReadField(new string[] { "id" });

                // An empty first id leaves Tpoz unchanged and skips A40.
                if (!this.IsEmpty(this.Tid[0]))
                {
                    this.Tpoz = this.DTVTabl("Rpoz", this.ToString(this.Tid[0]));
                    this.A40();                 // przenum
                }
            }

        }

        public void A06()
        {

        }
    }
}
