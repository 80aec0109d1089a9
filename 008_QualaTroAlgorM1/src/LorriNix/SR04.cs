/*
 * Vetoes operations on a "Polecenie wydania" record: each method reads fields, and when a rule is
 * broken it shows a message and sets result to false; no method sets it to true.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LorriNix
{
    public class SR04 : AlgorBase
    {

        public void A06()
        {
            TGr1 = (object[])ReadField("id_mg_sprzedaz");
            if (TGr1[0] > 0)
            {
                ShowM("Po utworzeniu faktury sprzedaży nie można poprawiać!", "Polecenie wydania", 0, 3);
                result = false;
            }
        }

        public void A09()
        {
            TGr2 = (object[])ReadField("d_od", "d_do");
            // Values come back in the order the fields are named, so index 1 is d_do; a d_do
            // earlier than d_od is refused, and equal dates pass.
            if (TGr2[1] < TGr2[0])
            {
                ShowM("'Data do' nie może być wcześniejsza od 'daty od'", "Polecenie wydania", 0, 3);
                result = false;
            }
        }

        public void A11()
        {
            dynamic[] fields = ReadField("id_mg_sprzedaz");
            if (fields[0] > 0)
            {
                ShowM("Po utworzeniu faktury nie można kasować!", "Polecenie wydania", 0, 3);
                result = false;
            }
        }
    }
}
