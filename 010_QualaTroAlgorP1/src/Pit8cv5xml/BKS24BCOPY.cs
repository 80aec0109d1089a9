/*
 * Asks the user to confirm copying the selected declaration, copies it by id through a database
 * function, then reloads the KS24B grid.
 */
namespace QualaTro.Algor.P1.Pit8cv5xml
{
    public class BKS24BCOPY : AlgorBase {
        public void A00()
        {
            il = RecCount();
            // With no records nothing is read or asked.
            if ((il > 0))
            {
                TGr = (object[])ReadField(new string[] { "id", "status", "nr_kontr", "nazwisko", "imie", "korekta" });
                k = ShowM("Czy skopiować deklarację " + ToString(TGr[2]) + " " + TGr[3] + " " + TGr[4] + ", wersję " + ToString(TGr[5]) + " ?", "Księgowość", 4);
                // The copy runs only when ShowM returns 6; any other answer changes nothing.
                if (k == 6)
                {
                    s1 = "select replic.copy_record('pl_deklaracja'::character varying, id, array[korekta]::character varying[], array[0]::character varying[])\r\n            \t  from  pl_deklaracja\r\n            \t  where id=:idd";
                    SqlSetCommand(s1);
                    SqlAddParameter("idd", TGr[0]);
                    SqlOpenDml();
                    // The refresh comes after the DML so the grid shows the new copy.
                    GridRefresh("KS24B");
                }
            }
        }
    }
}
