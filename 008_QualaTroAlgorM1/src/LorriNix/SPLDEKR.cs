/*
 * Passes three form fields and a netto_brutto value to a database function, then draws its first
 * returned value as black text; A03 just reruns A01.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LorriNix
{
    public class SPLDEKR : AlgorBase
    {
        #region "ALGORYTMY"

        public void A01()
        {
            T = ReadField2("tdekr", "ldekr", "modul");
            // The netto_brutto value comes from the master panel when that panel is SR01,
            // otherwise from the SR01NB view.
            if (MasterPanelName() == "SR01")
                NB = ReadFieldMaster("netto_brutto");
            else
                NB = ReadView("SR01NB");

            font = Tabl("Courier New", 8, 0);
            color = "0;0;0";
            colorR = "125;0;0";
            // Nothing is queried or drawn unless tdekr and ldekr are both non-empty; modul is not
            // checked.
            if (!IsEmpty(T[0]) && !IsEmpty(T[1]))
            {
                SqlSetCommand("SELECT iksys.ks_dekre_wizual_sp(:_tdekr::text, :_ldekr::text, :_modul::text,:_nb::text)");
                SqlAddParameterT("_tdekr", T[0]);
                SqlAddParameterT("_ldekr", T[1]);
                SqlAddParameterT("_modul", T[2]);
                SqlAddParameterT("_nb", NB[0]);
                SqlOpenQuery();
                TREJ = ReadSelect();
                DrawString(TREJ[0], "font", color, 340, 20);
            }
        }

        public void A03()
        {
            A01();
        }
        #endregion

    }

}
