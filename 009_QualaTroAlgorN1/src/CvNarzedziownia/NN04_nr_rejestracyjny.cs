/*
 * Fills form fields from the newest earlier repair order with the same registration number, once
 * registration number and make are both entered.
 */
namespace QualaTro.Algor.N1.CvNarzedziownia
{
    public class NN04_nr_rejestracyjny : AlgorBase
    {
        public void A03()
        {
            TNr = ReadField("nr_rejestracyjny", "marka"); // Wstaw wartości pól do TNr zdefiniowanych jako: nr_rejestracyjny,marka
            // Make is only checked for emptiness; the query filters by registration number alone.
            if (!IsEmpty(TNr[0]))
                if (!IsEmpty(TNr[1]))
                {
                    // ORDER BY id DESC with LIMIT 1 picks the highest-id matching order.
                    s1 = @"
            				SELECT
            				zlepr, id_kontr_perso, marka, kierowca, id_mg_spzap, dni_termp, vin, pojemnosc,
            				ladownosc, rok_produkcji
            				FROM na_zlec_naprawy
            				WHERE nr_rejestracyjny = :nrr
            				ORDER BY id DESC
            				LIMIT 1
            			"; SqlSetCommand(s1);
                    SqlAddParameter("nrr", TNr[0]);
                    SqlOpenQuery();
                    TDane = ReadSelect();
                    // TDane indexes follow the SELECT column order, so any column change must be
                    // mirrored here.
                    if (IsSelect)
                        SaveField("zlepr", TDane[0], "id_kontr_perso", TDane[1], "marka", TDane[2], "kierowca", TDane[3], "id_mg_spzap", TDane[4], "dni_termp", TDane[5],
                            "vin", TDane[6], "pojemnosc", TDane[7], "ladownosc", TDane[8], "rok_produkcji", TDane[9]
                        );
                }
        }
    }
}
