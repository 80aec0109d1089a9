/*
 * Keeps the OR02RW2 form's quantity within stock. It refreshes two combo lists, lowers ilosc to
 * the summed stan of the chosen id_mg_kpr, and copies price and serial from the SKPRKROPKI4 panel.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.AvZamowienia
{
    public class OR02RW2: AlgorBase
    {
        public void A01()
        {
            ReloadComboData("OR02RW2_id_mg_kpr");
            GridSetComboSelectMyForm("OR02RW2","id_mg_kpr");

            ReloadComboData("OR02RW2_id_mg_zam_obce_poz");
            GridSetComboSelectMyForm("OR02RW2","id_mg_zam_obce_poz");
        }

        public void A09()
        {
            T = ReadField2("ilosc", "id_mg_kpr");

            // coalesce turns no matching rows into 0, so an id with no stock rows lowers any
            // positive ilosc to 0.
            SqlSetCommand(" SELECT coalesce(sum(stan),0) FROM v_kpr WHERE id = :_id ");
            SqlAddParameterT<long>("_id", T[1]);
            SqlOpenQuery();
            TS = ReadSelect();
            // This only ever lowers the quantity: ilosc 10 with stock 6 saves 6, while ilosc 4 is
            // kept.
            if(TS[0] < T[0])
            {
                SaveField("ilosc", TS[0]);
            }
        }

        public void A17()
        {
            T = ReadField2("ilosc");
            
            if(KropkiField == "id_mg_kpr")
            {
                TR = ReadFieldPanel("SKPRKROPKI4", "ilosc", "cena0", "nr_seryjny");

                il = T[0];

                // The saved quantity is the smaller of the entered and panel ilosc, so 8 entered
                // with 5 in the panel saves 5. cena0 and nr_seryjny are copied from the panel
                // either way.
                if(T[0] > TR[0])
                    il = TR[0];

                SaveField("ilosc", il, "cena0", TR[1], "nr_seryjny", TR[2]);
            }
        }
    }
}
