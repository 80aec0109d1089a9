/*
 * Checks that the entered date lies in the year chosen in the combo, and stores its year, month
 * and day separately; A03 reuses T and TDATA filled by A02, so A02 must run first.
 */
using System.Linq;

namespace QualaTro.Algor.P1.IxbeNia
{
    //A: Edytowanie daty
    public class HR11E1A_data : AlgorBase
    {
        public void A02() //sprawdzenie zgodności roku zakładki z rokiem daty
        {

            r = ReadCombo("CBROK");
            T = ReadField(new[] { "data" }); //odczyt daty w polu

            if (!IsEmpty(T[0]))
            {
            // Parts are cast to text so the year compares directly with the combo string;
            // 2024-03-05 gives 2024, 3, 5.
            SqlSetCommand(" SELECT extract(year from :_d_od::date)::text, extract(month from :_d_od::date)::text, extract(day from :_d_od::date)::text ");
            SqlAddParameter("_d_od", T[0]);
            SqlOpenQuery();
            TDATA = ReadSelect(); //rok, miesiąc, dzień

                if (r != TDATA[0])
                {
                    ShowM("Rok zakładki (" + r + ") i rok z daty rcp (" + TDATA[0] + ") jest niezgodny", "Komunikat", 0, 2);
                    result = false;
                }
            }
        }

        public void A03() //Zapisz dane
        {
            if (!IsEmpty(T[0]))
            {
                SaveField("rok", TDATA[0]);
                SaveField("mc", TDATA[1]);
                SaveField("dzien", TDATA[2]);
            }
        }
    }
}
