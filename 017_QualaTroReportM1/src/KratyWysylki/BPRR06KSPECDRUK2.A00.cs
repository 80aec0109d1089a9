/*
 * Asks the user for the report's language version and four header and signature switches, loads
 * that language's field labels into LANG, then runs the short report algorithm with selection on.
 * Cancelling the dialog keeps "PL+ANG" with every switch on. Position and mass counters are zeroed
 * before table t is sorted.
 */
using QualaTro.Algor;
using System;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06KSPECDRUK2 : ReportBase
    {
        public void A00()
        {
            // Five defaults joined by "|@|", one per dialog field: the language combo, then the
            // four checkboxes set to 1.
            this.def = (dynamic)(this.ToString("PL+ANG") + "|@|" + this.ToString(1) + "|@|" + this.ToString(1) + "|@|" + this.ToString(1) + "|@|" + this.ToString(1));
            // Only the combo gets a query, listing language codes with their names; the four
            // checkbox slots stay empty.
            this.sel = "SELECT lang as v, lang||' '||coalesce(nazwa,'') as k FROM kraty.lang_znaczniki WHERE pismo = 'DD' ORDER BY k |@| |@| |@| |@|";
            this.KmC = this.MyInputBox("ComboBox|@|CheckBox|@|CheckBox|@|CheckBox|@|CheckBox", "Wersja językowa|@|Nagłówek Kraty|@|Nagłówek zlecenie|@|Nagłówek informacje|@|Podpisy", this.def, this.sel);
            this.c = "|@|";
            if (this.KmC != "Cancel")
            {
                // Swaps the three-character separator for the single "«" that SplitToTabl is
                // given, so the five answers land in TKmC[0] to TKmC[4].
                this.KmC = this.Replace(this.KmC, this.c, "«");
                this.TKmC = this.SplitToTabl(this.KmC, "«");
                this.wersja = this.TKmC[0];
                this.nagl1 = this.TKmC[1];
                this.nagl2 = this.TKmC[2];
                this.nagl3 = this.TKmC[3];
                this.podpisy = this.TKmC[4];
            }
            else
            {
                this.wersja = "PL+ANG";
                this.nagl1 = true;
                this.nagl2 = true;
                this.nagl3 = true;
                this.podpisy = true;
            }
            // Rows come in lporz order; _wersja is bound on the next line.
            this.SqlSetCommand(" SELECT s.pole, s.opis FROM kraty.lang_znaczniki_spec s JOIN kraty.lang_znaczniki z ON z.id = s.id_lang_znaczniki WHERE z.lang = :_wersja and pismo = 'DD' ORDER BY lporz ");
            this.SqlAddParameter("_wersja", this.wersja);
            this.SqlOpenQuery();
            this.DTVSqlLoad("LANG");
            this.selekcja = true;
            this.RunAlgor(this.raportShort, 90);
            this.lp = (dynamic)0;
            this.x = (dynamic)0;
            this.y = (dynamic)0;
            this.y1 = (dynamic)0;
            this.y2 = (dynamic)0;
            this.masa_p = (dynamic)0;
            this.idzlec = (dynamic)0;
            // Counters and t2 are zeroed before sorting t with empty order and cumulation tables.
            this.t2 = this.SqlZerujT(this.t2);
            this.TOrder = this.Tabl(0);
            this.TKumul = this.Tabl(0);
            this.SqlSorti("t", this.TOrder, this.TKumul);
        }
    }
}
