/*
 * Records the end of a cutting job for a worker and a cut list read from the fields "pracownik"
 * and "ciecie". A0 first checks that produkcja.projekt_praca holds an open start row for that
 * pair. It then asks in one dialog for a material, a quantity and remarks. The quantity is checked
 * against the sum of ilosc_1 for the order, then by valid_integer, then for sign, with one
 * re-entry allowed at each check. Finally it calls produkcja.czas_ciecie with 'E' and either shows
 * the text it returns or refreshes PRO16, PRO16P and PRO10.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO16STOP : AlgorBase
    {
        public void A00()
        {
            this.TGr = this.ReadField(new string[]
            {
                "pracownik",
                "ciecie"
            });
            // Both values must be non-empty to go on; otherwise the else branch lists which code
            // is missing.
            dynamic obj = !this.IsEmpty(this.TGr[0]) && !this.IsEmpty(this.TGr[1]);
            if (obj)
            {
                // A start row counts only when its start time is set, its end time is still null,
                // it has no order position and osoba is null.
                this.s2 = (object) (" SELECT 1\r\n            \t\t\tFROM produkcja.projekt_praca\r\n            \t\t\tWHERE id_ka_perso = :_id_pracownik AND id_mg_zam_obce_poz is null AND id_mg_zam_obce = :_id_zam AND perso_godz_min_od is not null AND perso_godz_min_do is null AND osoba is null");
                this.SqlSetCommand((string) this.s2);
                this.SqlAddParameterT<long>("_id_pracownik", this.TGr[0]);
                this.SqlAddParameterT<long>("_id_zam", this.TGr[1]);
                this.SqlOpenQuery(0, null);
                this.TW = (object) this.ReadSelect(0);
                // When the query returns no row, the method stops here, before the dialog and
                // without reaching OpenSpec.
                if (!this.IsSelect)
                {
                    this.ShowM((dynamic)"Dla podanych danych brak zapisu startowego", (dynamic)"Komunikat",(dynamic)0,(dynamic)2);
                    return;
                }

                this.ShowM("", "Komunikat", 0, 2);
                // The order id is stored under ":ZAMOBCE" before the dialog is opened.
                this.SaveView(":ZAMOBCE", this.TGr[1]);
                // The first union row gives a null value and label, and "nulls first" keeps that
                // blank choice at the top of the combo list.
                this.sel = (object)"select null::text as v, null::text as k\r\n            \t\t\tunion\r\n            \t\t\tselect p.kods::text as v, p.opis as k\r\n            \t\t\tfrom firma_slownik s\r\n            \t\t\tjoin firma_slownik_poz p on p.id_firma_slownik = s.id\r\n            \t\t\twhere s.kods='MATERIAL'\r\n            \t\t\torder by k nulls first";
                // Defaults and queries are both passed as three "|@|"-separated segments, one for
                // each control in the dialog: the combo query, then " " and "" for the two other
                // inputs.
                this.def = (object)"|@||@||@|";
                this.sel = this.sel + " |@| " ;
                this.sel = this.sel + "|@|";
                this.KmC = this.MyInputBox((dynamic)"ComboBox|@|Currency|@|TextBox", (dynamic)"Wybierz z listy materiał jaki ciąłeś|@|Podaj wykonaną ilość|@|Podaj ewentualne uwagi", this.def, this.sel);
                this.c = (object)"|@|";
                if (this.KmC != "Cancel")
                {
                    // The multi-character separator is turned into a single « before splitting, so
                    // TKmC[0] is the material, TKmC[1] the quantity and TKmC[2] the remarks.
                    this.KmC = this.Replace(this.KmC, this.c, "«");
                    dynamic obj2  = this.SplitToTabl(this.KmC, (dynamic)"«");
                    this.TKmC = obj2;
                    this._ilosc = this.TKmC[1];
                    this._uwagi = this.TKmC[2];
                    this.SqlSetCommand((dynamic)" SELECT sum(ilosc_1) FROM mg_zam_obce_poz WHERE id_mg_zam_obce = :_id_zam ");
                    this.SqlAddParameterT<long>("_id_zam", this.TGr[1]);
                    this.SqlOpenQuery(0, null);
                    dynamic _iloscZam = this.ReadSelect(0);
                    // The check is skipped when the order has no positions, because the sum is
                    // then empty. For example, with a sum of 100 and 120 entered, the user is
                    // asked again and may keep 120; the re-entered value is not compared again.
                    if (!this.IsEmpty(_iloscZam[0]) && this.ToInt(this._ilosc) > _iloscZam[0])
                    {
                        this._ilosc = this.MyInputBox("Currency", 
                                    "Uwaga !! Podałeś ilość wykonaną większą niż na liście cięć !! \nMożesz ją poprawić lub zaakceptować", 
                                  this._ilosc, "");
                        if (this._ilosc == "Cancel" || this.IsEmpty(this._ilosc))
                        {
                            this.ShowM("Zapis zakończenia anulowano", "Panel", 0, 2);
                            return;
                        }
                    }
                    //Sprawdzam czy podana ilość jest liczbą
                    this.SqlSetCommand(" SELECT valid_integer(:_il::text, '-1'::text) ", 0);
                    // The quantity is sent as text, so a value the user typed that is not a number
                    // still reaches the check.
                    this.SqlAddParameterT<string>("_il", this._ilosc);
                    this.SqlOpenQuery(0, null);
                    this.VAL = this.ReadSelect(0);
                    if (this.VAL[0] == -1 || this.IsEmpty(this._ilosc))
                    {
                        this.ShowM("Podałeś zdecydowanie za dużą ilość - Popraw", "Panel", 0, 2);
                        this._ilosc = this.MyInputBox("Currency",
                            "Uwaga !! Podałeś ilość wykonaną większą niż na liscie cięć !! \nMożesz ją poprawić lub zaakceptować",
                            this._ilosc, "");
                        if (this._ilosc == "Cancel" || this.IsEmpty(this._ilosc))
                        {
                            this.ShowM("Zapis zakończenia anulowano", "Panel", 0, 2);
                            return;
                        }

                        //Sprawdzam ponownie czy podana ilość jest liczbą
                        this.SqlSetCommand(" SELECT valid_integer(:_il::text, '-1'::text) ", 0);
                        this.SqlAddParameterT<string>("_il", this._ilosc);
                        this.SqlOpenQuery(0, null);
                        this.VAL = this.ReadSelect(0);
                        if (this.VAL[0] == -1 || this.IsEmpty(this._ilosc))
                        {
                            this.ShowM("Podałeś zdecydowanie za dużą ilość - Zapis anulowano", "Panel", 0, 2);
                            return;
                        }

                    }
                    // The sign check runs after the integer check; a value re-entered here is
                    // validated again both as an integer and for sign.
                    if (this.ToInt(this._ilosc) < 0)
                    {
                        // A negative quantity gets one correction. The new value is checked again
                        // as an integer and for sign, and either failure cancels the save.
                        this.ShowM("Podałeś ujemną ilość - Popraw", "Panel", 0, 2);
                        this._ilosc = this.MyInputBox("Currency", "Uwaga !! Podałeś ujemną ilość !! \nPopraw", this._ilosc, "");
                        if (this._ilosc == "Cancel" || this.IsEmpty(this._ilosc))
                        {
                            this.ShowM("Zapis zakończenia anulowano", "Panel", 0, 2);
                            return;
                        }

                        //Sprawdzam ponownie czy podana ilość jest liczbą
                        this.SqlSetCommand(" SELECT valid_integer(:_il::text, '-1'::text) ", 0);
                        this.SqlAddParameterT<string>("_il", this._ilosc);
                        this.SqlOpenQuery(0, null);
                        this.VAL = this.ReadSelect(0);
                        if (this.VAL[0] == -1 || this.IsEmpty(this._ilosc))
                        {
                            this.ShowM("Podałeś zdecydowanie za dużą ilość - Zapis anulowano", "Panel", 0, 2);
                            return;
                        }
                        if (this.ToInt(this._ilosc) < 0)
                        {
                            this.ShowM("Podałeś ujemną ilość - Zapis anulowano", "Panel", 0, 2);
                            return;
                        }

                    }

                    // The quantity bound here is _ilosc, which may be a re-entered value rather
                    // than TKmC[1], and SQL casts it to integer. The material is the combo's kods
                    // value.
                    this.SqlSetCommand("SELECT produkcja.czas_ciecie(:_id_pracownik::bigint, :_id_zam::bigint, :_material::text, :_il::integer, :_uwagi::text, 'E'::text)", 0);
                    this.SqlAddParameterT<long>("_id_pracownik", this.TGr[0]);
                    this.SqlAddParameterT<long>("_id_zam", this.TGr[1]);
                    this.SqlAddParameter("_material", this.TKmC[0]);
                    this.SqlAddParameter("_il", this._ilosc);
                    this.SqlAddParameter("_uwagi", this._uwagi);
                    this.SqlOpenQuery(0, null);
                    // Only the first column is used; an empty string means success, and any other
                    // text is shown to the user.
                    this.KOM = (object)(object[])this.ReadSelect(0);
                    if (this.KOM[0] != "")
                    {
                        this.ShowM(this.KOM[0], "Komunikat", 0, 2);
                    }
                    else
                    {
                        // The grids are refreshed only on success, so the views show the saved
                        // end.
                        this.GridRefresh("PRO16");
                        this.GridRefresh("PRO16P");
                        this.GridRefreshMyForm((dynamic)"PRO10");
                    }
                }
                else
                {
                    // Cancel on the three-field dialog returns early, so OpenSpec is not called.
                    this.ShowM((dynamic)"Zapis zakończenia anulowano", "Panel", 0, 2);
                    return;
                }
            }
            else
            {
                // Each missing code adds its own line, so when both are empty the message names
                // both of them.
                this.opis = (object)((this.IsEmpty(this.TGr[0]) ? "Brak zczytanego kodu dla pracownika! \n" : "") + " " + (this.IsEmpty(this.TGr[1]) ? "Brak zczytanego kodu dla listy cięcia! \n" : ""));
                this.opis = this.opis + "\n Zapis do bazy nie nastąpi!!!";
                this.ShowM(this.opis, "Panel", 0, 2);
            }
            // This is reached after the czas_ciecie result has been handled, or after the
            // missing-code message; every early return skips it.
            this.OpenSpec((object) "PRO16M|PRO16M");
        }
    }
}
