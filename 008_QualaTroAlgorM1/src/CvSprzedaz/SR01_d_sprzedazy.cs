/*
 * Reads this record's date fields and its linked mg_rejestry row, then copies d_sprzedazy into
 * d_vat when that row's d_vat is "3".
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvSprzedaz
{
    public class SR01_d_sprzedazy : AlgorBase
    {
        public void A03()
        {
            TGr = ReadField("d_dowodu", "term_p", "d_sprzedazy", "d_vat");
            SqlSetCommand(" SELECT d_dowodu, d_termin, d_sprzedazy, coalesce(d_vat,'') FROM mg_rejestry WHERE id = :SR01.id_mg_rejestry ");
            SqlOpenQuery();
            TD = ReadSelect();
            // TD[3] is the row's d_vat, with null read as empty; TGr[2] is d_sprzedazy.
            if (TD[3] == "3") SaveField("d_vat", TGr[2]);
        }
    }
}
