
/*
 * Form handlers keep the field ilosc no larger than an available amount: A09 caps it by the stan
 * of the chosen id_mg_kpr row, and A17 caps it by the ilosc read from a panel.
 */
namespace QualaTro.Algor.M1.AvZamowienia
{
    public class OR02REZ2 : AlgorBase
    {
        public void A01()
        {
            ReloadComboData("OR02REZ2_id_mg_kpr");
            GridSetComboSelectMyForm("OR02REZ2", "id_mg_kpr");
        }

        public void A09()
        {
            T = ReadField("ilosc", "id_mg_kpr");

            // A null stan counts as 0, so any positive ilosc is then cut to 0.
            SqlSetCommand( " SELECT coalesce(stan,0) FROM v_kpr WHERE id = :_id " );
            SqlAddParameterT<long>( "_id", T[1] );
            SqlOpenQuery();

            TS = ReadSelect();

            if (TS[0] < T[0])
                SaveField("ilosc", TS[0]);
        }

        public void A17()
        {
            T = ReadField("ilosc");

            if (KropkiField == "id_mg_kpr")
            {
                TR = ReadFieldPanel("SKPRKROPKI4", "ilosc", "cena0", "nr_seryjny");
                il = T[0];
                // Example: typed 10, panel 4, saved 4.
                if (T[0] > TR[0])
                   il = TR[0];
                
                SaveField("ilosc", il, "cena0", TR[1], "nr_seryjny", TR[2]);
            }
        }
    }
}
