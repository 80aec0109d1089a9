/*
 * Takes the selected register id from panel PRO01ZAM1, the id from panel PRO01 and a project value
 * from the PRO01ZAM2 toolbar, asks for a quantity, then passes all four to
 * produkcja.wiazki_mat_to_zam, refreshes grid PRO01ZAM2 and shows any text the function returns.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO01ZAM2P : AlgorBase
    {
        #region auto

        public void A00()
        {
            T = (object[])ReadFieldPanel("PRO01ZAM1", "id_mg_zam_rejestry");
            TK = (object[])ReadFieldPanel("PRO01", "id");
            projektw = GetToolStripValue("PRO01ZAM2", "PRO01ZAM2_projektw");
            if (IsEmpty(projektw))
            {
                ShowM("Nie wybrano projektu", "Komunikat");
                return;
            }
            ilosc = 1;
            // The box is prefilled with 1; "Cancel" or an empty answer stops before any SQL runs.
            ilosc = MyInputBox("Currency", "Podaj ilość elementów",ilosc.ToString(), "");
            if(ilosc=="Cancel" || IsEmpty(ilosc))
                return;

            SqlSetCommand("select produkcja.wiazki_mat_to_zam(:_ilosc::text,:projektw::text,:idr::bigint,:id_kosztorys::bigint)", 0);
            // Parameters are bound by name, so the order of these calls need not match the
            // placeholders.
            SqlAddParameterT<string>("projektw", projektw);
            SqlAddParameterT<long>("idr", T[0]);
            SqlAddParameterT<long>("id_kosztorys", TK[0]);
            SqlAddParameterT<string>("_ilosc", ilosc);
            SqlOpenQuery();
            KOM = (object[])ReadSelect();
            GridRefresh("PRO01ZAM2");
            // An empty first column of the result means there is nothing to show.
            if (KOM[0] != "")
                ShowM(KOM[0], "Komunikat", 0, 2);
        }
        #endregion auto
    }
}
