/*
 * Creates orders in bulk and adjusts which columns the PRO01ZAM20 grid shows. A01 sends the
 * selected PRO01 row, or the PRO01 panel id if no row is selected, to a database function, then
 * refreshes both order grids and recomputes columns through A44. A44 reads two comma-separated
 * column lists from the database. A06 blocks edits once a status is present. A41 repeats A01's
 * database call without any refresh.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.M1.MelvaRia
{
    public class PRO01ZAM10 : AlgorBase
    {

        //grupowe tworzenie zamówień

        public void A01()
        {
            AnyUserPanel("PRO01ZAM10");
            T = (object[])ReadFieldPanel("PRO01", "id");
            // If no grid row is selected, the id read from the PRO01 panel is used instead.
            st = GridSelRow("PRO01");
            if (IsEmpty(st))
                st = T[0];

            // The second argument is fixed at 0, and the function's result is not read back.
            SqlSetCommand(@" SELECT produkcja.create_zamowienie_istniejace(:st::text,0::int) ");
            SqlAddParameterT<string>("st", st);

            SqlOpenDml();

            GridRefresh("PRO01ZAM10");
            GridRefresh("PRO01ZAM20");
            // A44 runs after both refreshes, so column visibility is set on the reloaded grids.
            A44();
        }

        // ODSWIEZENIE

        public void A03()
        {
            A44();
        }

        // KONTROLA WARTOSCI POL -- ZEBY NIE ZMIENIAC PASUJACYCH

        public void A06()
        {
            T = (object[])ReadFieldPanel("PRO01ZAM10", "status");
            if (!IsEmpty(T[0]))
            {
                ShowM("Zapisanych zamówień nie można już tutaj poprawiać", "Komunikat", 0, 2);
                // Result is set to false only when status is non-empty; otherwise it is left
                // unchanged.
                result = false;
            }
        }

        // KOLUMNY W GRIDZIE ZAM20

        public void A44()
        {
            var rejestr = GetToolStripValue("PRO01ZAM10", "PRO01ZAM10_id_mg_zam_rejestry");
            TRP = (object[])ReadField("id_mg_zam_rejestry", "id", "id_mg_zam_obce_column");
            // Both columns call the same function and take array elements 1 and 2; coalesce turns
            // a missing element into an empty string.
            SqlSetCommand(@" SELECT coalesce((zam.columny_grid(''::text,:_id::bigint,:_r::bigint,null::bigint))[1],''),coalesce((zam.columny_grid(''::text,:_id::bigint,:_r::bigint,null::bigint))[2],'') ");
            SqlAddParameterT<long>("_id", TRP[1]);

            SqlAddParameterT<long>("_r", rejestr);

            SqlOpenQuery();
            TK = (object[])ReadSelect();

            c = ",";

            // For example, "a,b" splits into the two names a and b.
            TName1 = SplitToTabl(TK[0], c);

            TName2 = SplitToTabl(TK[1], c);
            // The first list is passed with true and the second with false.
            HideColumnPanel("PRO01ZAM20", true, TName1);
            HideColumnPanel("PRO01ZAM20", false, TName2);
        }

        //PRO01CZK_BR_Click_START
        public void A41()
        {
            T = (object[])ReadFieldPanel("PRO01", "id");
            st = GridSelRow("PRO01");
            if (IsEmpty(st))
                st = T[0];
            // A01 makes the same call, but this method refreshes no grids and does not call A44.
            SqlSetCommand("select produkcja.create_zamowienie_istniejace(:st::text,0::int)");
            SqlAddParameterT<string>("st", st);
            SqlOpenDml();
        }
        //PRO01CZK_BR_Click_END
    }
}
