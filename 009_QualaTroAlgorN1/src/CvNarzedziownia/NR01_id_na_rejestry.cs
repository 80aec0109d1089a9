/*
 * A07 passes the fixed key "NR01_id_na_dowody" to inherited ReloadComboData.
 */
namespace QualaTro.Algor.N1.CvNarzedziownia
{
    public class NR01_id_na_rejestry : AlgorBase
    {
        public void A07()
        {
            this.ReloadComboData("NR01_id_na_dowody");
        }
    }
}
