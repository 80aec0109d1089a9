/*
 * Validates working-time fields. A02 reads two time strings and sets result to false when a
 * non-empty one fails ValidateTime. A03 reads duty start and end times plus a duty-hours value,
 * asks the database whether start follows end and whether the hours match, and shows messages.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05BZC_d_g_do : AlgorBase
    {
        public void A02()//28
        {
            TG = ReadFieldToString("g_od", "g_do"); //2013.02.12 dane do podstawowego godzin pracy wnoisz do rejestracji pracy 
            g1 = ToString(TG[0]);
            g2 = ToString(TG[1]);
            // Empty values pass, and result is only ever lowered here, never set back to true.
            if (!IsEmpty(g1) && !ValidateTime(g1)) {
                result = false;
            }
            if (!IsEmpty(g2) && !ValidateTime(g2)) {
                result = false;
            }
        }
        //-------------------------------------------------A03
        public void A03()//29
        {
            TG = ReadFieldToString("d_g_od", "d_g_do"); //2013.02.12 dane do podstawowego godzin pracy wnoisz do rejestracji pracy 
            T1 = ReadField("g_dyzur");


            // A missing duty value becomes 0, so the mismatch message below is skipped.
            T1[0] = Coalesce(T1[0], 0);

            if (!IsEmpty(TG[0]) && !IsEmpty(TG[1])) {
                // Duration is hours plus minutes times 0.01, so 08:00 to 10:30 gives 2.30, and a
                // duty value of 2.5 counts as a mismatch.
                SqlSetCommand(
                  @" select  :czas1::time>:czas2::time,coalesce(:dyz,0)<>coalesce(extract(hour from :czas2::time-:czas1::time)+extract(minute from :czas2::time-:czas1::time)*0.01,0),coalesce(extract(hour from :czas2::time-:czas1::time)+extract(minute from :czas2::time-:czas1::time)*0.01,0)"); // 2012.07.02 podstawowe godziny są ok
                SqlAddParameterT<string>("czas1", TG[0]); //godzina od 2012.20.06 przy pracach dyzurowych
                SqlAddParameterT<string>("czas2", TG[1]); //godzina do 
                SqlAddParameterT<decimal>("dyz", T1[0]); //godzina do 2012.20.06 przy pracach dyzurowych
                SqlOpenQuery();
                TT = ReadSelect();
                if (TT[0]) {
                    ShowM("Godzin rozpoczęcia jest większa niż zakończenia", "Komunikat");
                }
                if (T1[0] != 0 && !IsEmpty(TG[0]) && TT[1]) {
                    ShowM("Ilość godzin dyżuru i czas się niezgadzają \nCzas z  godzin=" + ToString(TT[2]), "Komunikat");
                }
            }
        }
    }
}
