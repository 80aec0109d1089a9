/*
 * Shows the inventory number, name, type code and classification code of the record chosen in
 * field id_st_stewi on the panel, and refreshes grid TP01 when the CBRODZST combo changes. A00
 * raises open_panel_tr01 before drawing, and A13 clears it after each call, so the first A13 after
 * opening skips the refresh.
 */
#pragma warning disable 0105

namespace QualaTro.Algor.S1.AvSrodki
{
    public class TP01 : AlgorBase
    {
        public void A00()
        {
            // Set before A03 so the next A13 call, if it comes from the panel opening, does not
            // refresh the grid.
            open_panel_tr01 = true;
            A03();
        }

        public void A03()
        {
            R = ReadField("id_st_stewi");
            // With an empty id nothing is queried or drawn.
            if (!IsEmpty(R[0]))
            {
                // The coalesce calls turn nulls into empty strings, so VELSAVIK[0..3] are all drawable
                // even when the type or classification link is missing.
                s1 = @" select coalesce(nrinw,''),
                               coalesce(s.nazwa,''),
                               coalesce(r.kods,''),
                               coalesce(k.kods,'') 
                        from st_stewi s
            		    left join st_rodzs r on r.id=s.id_st_rodzs
            		    left join st_kst k on k.id=s.id_st_kst 
                        where s.id=:_id";
                SqlSetCommand(s1);
                SqlAddParameter("_id", R[0]);
                SqlOpenQuery(0);
                VELSAVIK = ReadSelect(0);

                font = Tabl("Verdana", 12, 0);
                font1 = Tabl("Courier New", 11, 0);
                font2 = Tabl("Verdana", 10, 0);
                font3 = Tabl("Verdana", 10, 1);

                color = "0;0;0";
                color1 = "0;0;139";
                color2 = "120;28;16";
                colorgr = "0;128;0";
                colored = "240;0;0";
                // Labels sit at x=380 and values at x=500, in rows 20 apart from y=40 to y=100;
                // only font1 is used.
                DrawString("Nr inw.:", "font1", color1, 380, 40);
                DrawString("Nazwa:", "font1", color1, 380, 60);
                DrawString("Rodzaj:", "font1", color1, 380, 80);
                DrawString("KŚT:", "font1", color1, 380, 100);
                DrawString(VELSAVIK[0], "font1", color, 500, 40);
                DrawString(VELSAVIK[1], "font1", color, 500, 60);
                DrawString(VELSAVIK[2], "font1", color, 500, 80);
                DrawString(VELSAVIK[3], "font1", color, 500, 100);
            }
        }

        public void A13()
        {
            // Refreshes only for the CBRODZST combo and only when the flag from A00 is already
            // cleared.
            if (open_panel_tr01 == false && Combo == "CBRODZST")
            {
                GridRefresh("TP01");
            }

            // Cleared on every call, so only one A13 call after A00 is skipped.
            open_panel_tr01 = false;
        }
    }
}
