namespace QualaTro.Algor.P1.Place
{
    public class BPR04S : AlgorBase
    {
        public void A00()
        {
            // Nothing happens when the record count is zero or less.
            il = RecCount();
            if (il > 0)
            {
                // The values come back in the order the fields are named, so index 0 is id, index
                // 1 is status and index 2 is k_zadluzenia, and the code below relies on that
                // order.
                T = (object[])ReadField("id", "status", "k_zadluzenia");
                // The id from the current record is bound as the query parameter, and the first
                // two selected columns are put into the confirmation question.
                SqlSetCommand(" SELECT nazwisko, imie FROM place.v_pl_pozyczki WHERE id = :_id ");
                SqlAddParameter("_id", T[0]);
                SqlOpenQuery();
                TGrid = (object[])ReadSelect();
                k = ShowM("Czy zmienić status pożyczki dla " + TGrid[0] + " " + TGrid[1] + " ?", "Płace", 4, 1);
                // Only a reply of 6 goes on to the update, and any other reply leaves the record
                // unchanged.
                if (k == 6)
                {
                    // The stored status is inverted: a true status is set to false here, and a
                    // false one is set to true in the else branch.
                    if (T[1])
                    {
                        s1 = " UPDATE ka_pozyczki SET status = false WHERE id = :id ";
                        sT = Tabl(s1);
                        status = GetToolStripValue("PR04", "PR04_status");
                        // GridAction gets "U" as its first argument only when the PR04_status
                        // toolbar value exactly equals the filter that matches both statuses, and
                        // "D" otherwise.
                        if (status == "status=true or status = false")
                        {
                            GridAction("U", "U", s1);
                        }
                        else
                        {
                            GridAction("D", "U", s1);
                        }
                        ShowM("Status zmieniony", "Płace");
                    }
                    else
                    {
                        // A nonzero k_zadluzenia value asks for a second confirmation before the
                        // status is set to true, and a reply of 7 returns without any update.
                        if (T[2] != 0m)
                        {
                            k = ShowM("Kwota zadłużenia nie jest równa 0 - kontynuować ?", "Płace", 4, 2);
                            if (k == 7)
                            {
                                return;
                            }                            
                        }
                        s1 = " UPDATE ka_pozyczki SET status = TRUE WHERE id=:id ";
                        sT = Tabl(s1);
                        status = GetToolStripValue("PR04", "PR04_status");
                        if (status == "status=true or status = false")
                        {
                            GridAction("U", "U", s1);
                        }
                        else
                        {
                            GridAction("D", "U", s1);
                        }
                        ShowM("Status zmieniony", "Płace");
                    }
                }
            }
        }
    }
}
