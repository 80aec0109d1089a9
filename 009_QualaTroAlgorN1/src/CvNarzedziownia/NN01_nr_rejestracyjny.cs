/*
 * Copies vehicle and customer details from the newest repair order with the entered registration
 * number into the current fields, running the query only when registration number and make are
 * both filled in.
 */
using QualaTro.Algor;
using QualaTro.Algor.N1;

namespace QualaTro.Algor.N1.CvNarzedziownia
{
    public class NN01_nr_rejestracyjny : AlgorBase
    {
        public void A03()
        {
            TNr = ReadField(new[] { "nr_rejestracyjny", "marka" });
            if (!IsEmpty(TNr[0]) && !IsEmpty(TNr[1]))
            {   
                // ORDER BY id DESC with LIMIT 1 keeps only the highest-id order when a vehicle has
                // several.
                s1 = @"
            				SELECT zlepr, id_kontr_perso, marka, kierowca, id_mg_spzap, dni_termp, vin, pojemnosc, ladownosc, rok_produkcji, moc, kontakt
            				FROM na_zlec_naprawy
            				WHERE nr_rejestracyjny = :nrr
            				ORDER BY id DESC
            				LIMIT 1
            			";
                SqlSetCommand(s1);
                SqlAddParameter("nrr", TNr[0]);
                SqlOpenQuery();
                TDane = ReadSelect();
                // No match leaves the fields untouched; TDane indexes follow the SELECT column
                // order, so edit both together.
                if (IsSelect)
                    SaveField(
                        "zlepr", TDane[0], 
                        "id_kontr_perso", TDane[1], 
                        "marka", TDane[2], 
                        "kierowca", TDane[3], 
                        "id_mg_spzap", TDane[4], 
                        "dni_termp", TDane[5], 
                        "vin", TDane[6], 
                        "pojemnosc", TDane[7], 
                        "ladownosc", TDane[8], 
                        "rok_produkcji", TDane[9], 
                        "moc", TDane[10], 
                        "kontakt", TDane[11]);
            }
        }
    }
}
