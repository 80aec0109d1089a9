/*
 * Shows the kod_kreskowy column only when the na_rejestry row whose id is TGr[0] has b_kody set; a
 * null b_kody counts as false and hides the column.
 */
namespace QualaTro.Algor.N1.AvNarzedziownia
{
    using QualaTro.Algor;



    public class NI04SPEC : AlgorBase
    {
        public void A01()
        {
            TGr = ReadFieldMaster2("id_na_rejestry");

            SqlSetCommand(" SELECT coalesce(b_kody,false) FROM na_rejestry WHERE id = :id_d ");
            SqlAddParameter("id_d", TGr[0]);
            SqlOpenQuery(0);
            TRej = ReadSelect(0);

            if (TRej[0])
            {
                HideColumn("kod_kreskowy", false);
            }
            else
            {
                HideColumn("kod_kreskowy", true);
            }
        }
    }
}
