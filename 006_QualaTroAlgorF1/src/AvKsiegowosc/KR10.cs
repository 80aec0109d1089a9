/*
 * Hides the koszty_badania_rozwoj columns when the settings leave that value null, and rejects
 * saving a row linked to id_ks_faz or id_mg_sprzedaz or with all seven value fields empty.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KR10 : AlgorBase
    {

        public void A00()
        {
            // Only the first settings row with sprzedaz_rodzaj set is checked, and the select
            // returns a boolean that is false when koszty_badania_rozwoj is null.
            SqlSetCommand(" SELECT koszty_badania_rozwoj is not null FROM ksiega_ustawienia WHERE sprzedaz_rodzaj is not null limit 1 ");
            SqlOpenQuery(0);
            TBR = ReadSelect();
            
                if (IsSelect)
                {
                    if (TBR[0]==false)
                    {
                        HideColumn("koszty_badania_rozwoj_opis", true);
                        HideColumn("koszty_badania_rozwoj", true);
                    }
                }
            
        }

        public void A09()
        {
            T = ReadField("id_ks_faz", "id_mg_sprzedaz", "towary_uslugi", "poz_przychody", "zakup", "uboczne", "wynagrodzenia", "poz_wydatki", "koszty_badania_rozwoj");
            if ((!IsEmpty(T[0])) || (!IsEmpty(T[1])))
            {
                ShowM("Pozycje przepisane z zakupu lub sprzedaży nie można poprawiać", "Komunikat", 0, 2);
                result = false;
            }
            // This check runs even when the first has failed, so both messages can show; this
            // method only ever sets result to false.
            if (IsEmpty(T[2]) && IsEmpty(T[3]) && IsEmpty(T[4]) && IsEmpty(T[5]) && IsEmpty(T[6]) && IsEmpty(T[7]) && IsEmpty(T[8]))
            {
                ShowM("Nie można zapisać dokumentu bez wartości ", "Komunikat", 0, 2);
                result = false;
            }
           
        }


    }
}
