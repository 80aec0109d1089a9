/*
 * Moves the selected pl_sk_ubez record between the archive and the active list. It reads the id,
 * status and name fields, builds an UPDATE that flips status and sets or clears icolor, and asks
 * the user to confirm. On confirmation it runs the update through GridAction and then shows a
 * result message.
 */
namespace QualaTro.Algor.P1.Place
{
    public class BPR05S : AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            // When RecCount returns zero or less, nothing happens.
            if (il > 0)
            {
                T = (object[])ReadField("id", "status", "nazwisko", "imie");
                // A false status leads to moving the record to the archive by setting it true. A
                // true status returns the record to the active list by setting it false.
                if (T[1] == false)
                {
                    tekst = "archiwum";
                    zmiana = "status = true, icolor = 11";
                }
                else
                {
                    tekst = "aktywnych";
                    zmiana = "status = false, icolor = null";
                }

                kom = "Zapis dla " + T[3] + " " + T[2] + " został przeniesiony do " + tekst;

                x = ShowM("Czy przenieść zapis pracownika " + T[3] + " " + T[2] + " do " + tekst + " ?", "Płace", 4, 1);
                if (x == 6)
                {
                    s1 = " UPDATE pl_sk_ubez SET " + zmiana + " WHERE id = :id ";
                    sT = Tabl(s1);
                    status = GetToolStripValue("PR05", "PR05_status");
                    // If the toolbar filter covers both statuses, GridAction gets "U" twice. Under
                    // any other filter value its first argument is "D".
                    if (status == "status=true or status = false")
                    {
                        GridAction("U", "U", s1);
                    }
                    else
                    {
                        GridAction("D", "U", s1);
                    }
                    ShowM(kom, "Płace", 0, 0);
                }
            }
        }
    }
}
