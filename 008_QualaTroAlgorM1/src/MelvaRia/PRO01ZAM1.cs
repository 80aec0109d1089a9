/*
 * Creates an order from a PRO01 record through the database function produkcja.create_zamowienie,
 * then checks and guards its saved state. A01 calls the function in mode 0 and refreshes two
 * grids. A02 reads status from temp_zam; when it is 0, it asks the user and may call the function
 * in mode 1 or set result to false. A06 sets result to false when the panel status is non-empty.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MelvaRia
{
    public class PRO01ZAM1 : AlgorBase
    {
        public void A01()
        {
            AnyUserPanel("PRO01ZAM1");
            T = ((object[])ReadFieldPanel(new string[2] { "PRO01", "id" }))!;
            // The selected grid row wins; the panel's id, the first value read, is used only when
            // no row is selected.
            st = GridSelRow("PRO01");
            if (IsEmpty(st))
            {
                st = T![0];
            }
            // Mode 0 passes the chosen id; both PRO01ZAM grids are refreshed afterwards to show
            // what the function produced.
            SqlSetCommand(" SELECT produkcja.create_zamowienie(:st::text,0::int) ");
            SqlAddParameterT<string>("st", st);
            SqlOpenDml();
            GridRefresh("PRO01ZAM1");
            GridRefresh("PRO01ZAM2");
        }

        public void A02()
        {
            SqlSetCommand(" SELECT coalesce(status,0) FROM temp_zam LIMIT 1");
            SqlOpenQuery();
            S = ((object[])ReadSelect())!;
            // The prompt appears only when temp_zam returns a row whose status, with null read as
            // 0, is 0.
            if (IsSelect && S![0] == 0)
            {
                k = (dynamic)ShowM("Zamówienie nie zostało zapisane czy zapisać ?", "Komunikat", 3, 2);
                if (k == 6)
                {
                    // Mode 1 gets an empty id text; a non-empty first returned value is shown to
                    // the user.
                    SqlSetCommand("select produkcja.create_zamowienie(''::text,1)");
                    SqlOpenQuery();
                    KOM = ((object[])ReadSelect())!;
                    if (KOM![0] != "")
                    {
                        ShowM(KOM[0], "Komunikat");
                    }
                    GridRefresh("PRO01");
                }
                else if (k == 2)
                {
                    // Answers other than 6 or 2 leave result unchanged.
                    result = false;
                }
            }
        }

        public void A06()
        {
            T = ((object[])ReadFieldPanel(new string[2] { "PRO01ZAM1", "status" }))!;
            if (!IsEmpty(T![0]))
            {
                ShowM("Zapisanych zamówień nie można już tutaj poprawiać", "Komunikat");
                result = false;
            }
        }
    }
}
