/*
 * Configures the declaration-generation grid based on the declaration type read from the view. A00
 * runs after load and hides person columns and some buttons for VAT, JPK, PIT-4R and PIT-8AR
 * types. A01 runs on the function button: it reloads the version combo, reads the type and
 * version, and calls a database function with them before refreshing the grid.
 */
namespace QualaTro.Algor.P1.EDeklaracje
{
    using System;
    using Eden.Algor.P1;          // AlgorBase

    /// <summary>Grid E_DEKLARACJE złożenie deklaracji </summary>
    public class E_DEKLARACJE_GENERUJ : AlgorBase
    {
        /// <summary>Supla po OnLoad</summary>
        public void A00()
        {
            this.typ     = "";
            // Only the first value returned by the view is used as the type.
            this.TYP0    = this.ReadView(":typ_deklaracji");
            this.typ     = this.ToString(this.TYP0[0]);

            // Any of these four types shows company rows, so person fields are hidden and the
            // surname column is relabelled as company name.
            if (this.Contains(this.typ, "VAT") ||
                this.Contains(this.typ, "JPK") ||
                this.Contains(this.typ, "PIT-4R") ||
                this.Contains(this.typ, "PIT-8AR"))
            {
                this.HideColumn("zlepr",      true);
                this.HideColumn("numer",      true);
                this.HideColumn("kategoria",  true);
                this.HideColumn("grupa_st",   true);
                this.HideColumn("dzial",      true);
                this.HideColumn("pit_blokada",true);
                this.HideColumn("pesel",      true);
                this.HideColumn("imie",       true);
                this.TextColumn("nazwisko",   "Nazwa firmy");

                this.HideButton("B_E_DEKLARACJE_GENERUJ_FUNKCJE", true);
                this.HideButton("B_E_DEKLARACJE_PRINT_KSIA", true);
            }
            // JPK also matched the check above, so it loses both of those buttons and the print
            // button too.
            if (this.Contains(this.typ, "JPK"))
            {
                this.HideButton("B_E_DEKLARACJE_GENERUJ_DRUKUJ", true);
            }
        }

        /// <summary>Supla po przyciśnieciu funkcyjnego</summary>
        public void A01()
        {
            // The combo is reloaded before its value is read below.
            this.ReloadComboData("E_DEKLARACJE_GENERUJ", "CB_E_DEKLARACJE_WERSJA");
            this.TN = this.ReadFieldPanel("E_DEKLARACJE", "nazwa");

            this.typ     = "";
            this.TYP0    = this.ReadView(":typ_deklaracji");
            this.typ     = this.ToString(this.TYP0[0]);
            this.wersja  = this.GetToolStripValue("E_DEKLARACJE_GENERUJ", "CB_E_DEKLARACJE_WERSJA");

            // The type and version are bound below; the select calls place.e_pit_wybor with type,
            // kind, version, year and month.
            this.SqlSetCommand(" select place.e_pit_wybor( ':typ_deklaracji',':rodzaj_deklaracji',:wersja, :rokKal :: int,:mcKal :: int)", 0);
            this.SqlAddParameterT<string>("typ_deklaracji", this.typ);
            this.SqlAddParameterT<string>("wersja", this.wersja);

            this.SqlOpenDml();
            // The grid is refreshed after the call so it shows what the function produced.
            this.GridRefresh("E_DEKLARACJE_GENERUJ");
        }
    }
}
