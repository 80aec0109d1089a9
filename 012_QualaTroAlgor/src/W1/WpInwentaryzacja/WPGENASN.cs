using System.Data.OracleClient;
using Microsoft.Win32;

namespace QualaTro.Algor.W1.WpInwentaryzacja
{
    public class WPGENASN : AlgorBase
    {
        /// <summary>
        /// Does nothing when the record count is zero, so a group is only read when at least one
        /// record exists.
        /// </summary>
        public void A00()
        {
            // Obliczamy <Oblicz> 
            this.il = base.RecCount();
            // If <Sprawdź warunek> il > "0"
            if (((bool)(il > 0)))
            {
                // Przypisujemy <Przypisz wartość> Pola
                TGr = ((object[])ReadField(new string[] {"id",
                        "grupa"}));
                // Komunikat <Komunikat_ABC> Msg Czy wygenerować arkusze spisowe dla grupy & Pola[1] ? title Wyposażenie Buttons YesNo DefaultButton 2 Icon 1
                this.k = ShowM(("Czy wygenerować arkusze spisowe dla grupy " + TGr[1]), "Wyposażenie", 4, 1);
                // IfElse <Sprawdź warunek> k == DialogResult.Yes
                if (((bool)(k == 6)))
                {
                    // Pierwsza ramka a.
                    base.SqlSetCommand(" SELECT count(*) FROM wp_arkusze_inw WHERE id_wp_grupy_inw=:id_gr ");
                    // TGr[0] is the group id read from the "id" field; the count of existing
                    // sheets for it decides whether the user is asked again before regenerating.
                    SqlAddParameter("id_gr", TGr[0]);
                    // Test 
                    base.SqlOpenQuery();
                    // Generate 
                    this.TIl = ((object[])ReadSelect());
                    // IfElse <Warunek> 
                    if (((bool)(TIl[0] > 0)))
                    {
                        // Komunikat <Komunikat_ABC> Msg "Arkusze już były wygenerowane. Wygenerować ponownie?" Title "Wyposażenie" Buttons "YesNo" DefaultButton "1" 
                        this.p = ShowM(@"Arkusze już były wygenerowane. Wygenerować ponownie?", "Wyposażenie", 4, 1);
                        // IfElse <Sprawdź warunek> p == DialogResult.Yes
                        if (((bool)(p == 6)))
                        {
                            // Pierwsza ramka 2a.
                            base.SqlSetCommand(" SELECT wyp.wp_asn(:idd::BIGINT) ");
                            // Regeneration for an existing group calls the same wp_asn function as
                            // first-time generation; the only difference is the extra confirmation
                            // above.
                            SqlAddParameter("idd", TGr[0]);
                            // Test 
                            base.SqlOpenQuery();
                            // Generate 
                            this.TWynik = ((object[])ReadSelect());
                            // GridRefreshForm1 <Odśwież widok> FormName Wyposażenie FindCaption && SaveSelect
                            base.GridRefreshForm("Wyposażenie", "WI02");
                            // Both WI02 and WI02SPEC are refreshed so that the two equipment views
                            // show the newly generated sheets.
                            base.GridRefreshForm("Wyposażenie", "WI02SPEC");
                        }
                        else
                        {
                            // Komunikat <Komunikat_ABC> "Generowanie przerwane." title "Wyposażenie" Buttons OK
                            ShowM("Generowanie przerwane.", "Wyposażenie", 0, 2);
                            // Returning here skips the final result message, so a cancelled run
                            // only reports "Generowanie przerwane.".
                            return;
                        }
                    }
                    else
                    {
                        // No sheets exist yet for this group, so generation runs without a second
                        // prompt.
                        base.SqlSetCommand(" SELECT wyp.wp_asn(:idd::BIGINT) ");
                        SqlAddParameter("idd", TGr[0]);
                        // Test 
                        base.SqlOpenQuery();
                        // Generate 
                        this.TWynik = ((object[])ReadSelect());
                        base.GridRefreshForm("Wyposażenie", "WI02");
                        base.GridRefreshForm("Wyposażenie", "WI02SPEC");
                    }
                    // Both paths that reach this line have just run the generation, so TWynik
                    // holds its result; the cancel branch returns before this point, so it never
                    // shows a stale or unset result.
                    ShowM(this.TWynik[0], "Wyposażenie", 0, 0);
                }
            }
        }
    }
}
