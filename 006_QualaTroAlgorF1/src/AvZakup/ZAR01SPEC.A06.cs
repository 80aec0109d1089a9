/*
 * When the row's konto_wn is filled, a database function decides how the konto_ma column is
 * edited, then the master record's id selects a ks_faz row whose bloka_dekr and d_ksieg values can
 * refuse the edit.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvZakup
{
    public partial class ZAR01SPEC : AlgorBase
    {

        //pozycje faktur zakupu - ustaw konto Ma i zablokuj poprawianie faktur zadekretowanych
        public void A06()
        {
            RunAlgor("COMBOSUB", 21);
            T = ReadField(new string[] { "konto_wn", "rok", "ksiegi" });
            // An empty konto_wn skips the lookup, leaving the konto_ma column class as it was.
            if (!IsEmpty(T[0]))
            {
                SqlSetCommand(" SELECT modulf1.pk_500(:_konto::text,:_rok::int2,:_ksiegi::int2) ", 0);
                SqlAddParameterT<string>("_konto", T[0]);
                SqlAddParameterT<string>("_rok", T[1]);
                SqlAddParameterT<short>("_ksiegi", T[2]);
                SqlOpenQuery(0);
                R = ReadSelect(0);
                if (!IsEmpty(R[0]))
                {
                    // A non-empty result other than "0" becomes the combo selection, while "0" or
                    // an empty result falls back to the Konto class.
                    if (R[0] != "0")
                    {
                        GridSetComboSelect("konto_ma", R[0]);
                        GridSetColClass("konto_ma", "ComboBox");
                    }
                    else
                    {
                        GridSetColClass("konto_ma", "Konto");
                    }
                }
                else
                {
                    GridSetColClass("konto_ma", "Konto");
                }
            }
            DN1 = ReadFieldMaster(new string[] { "id" });
            SqlSetCommand(" SELECT bloka_dekr, d_ksieg FROM ks_faz WHERE id=:_id_ks_faz ", 0);
            SqlAddParameter("_id_ks_faz", DN1[0]);
            SqlOpenQuery(0);
            TBlok = ReadSelect(0);
            // a is 1 only when d_ksieg is non-empty and bloka_dekr is true.
            a = (!IsEmpty(TBlok[1]) && TBlok[0] == true ? 1 : 0);
            if (a == 1)
            {
                ShowM("Nie można poprawiać pozycji faktur zadekretowanych.", "Nota korygująca", 0, 2);
                // Setting result to false after the message reports the refusal to the caller.
                result = false;
            }
        }
    }
}
