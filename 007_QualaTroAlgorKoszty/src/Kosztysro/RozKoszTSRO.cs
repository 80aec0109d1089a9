/*
 * Settles costs into accounting documents. A00 refuses an archived month; otherwise it stores the
 * user-month key in aaa and the document date, then runs the algorithm selected by r between
 * progress start and stop. A01 posts K40 documents between account masks, A10 creates K99 through
 * the koszt.zamkniecie database function, and A40 deletes those series. A01, A10 and A40 read aaa,
 * and of the shown members only A00 assigns it, so A00 should run first on the same instance.
 */
using QualaTro.Algor;
using System;
using System.Linq;
namespace QualaTro.Algor.Koszty.Kosztysro
{
    public class ROZKOSZTSRO:ReportBase
    {
        public void A00()
        {
            // Both pairs are converted: rokKal and mcKal into _rok and _mc, and rok and mc into _r
            // and _m; only _r and _m feed the archive check below.
            this._rok = ToInt(this.rokKal);
            this._mc = ToInt(this.mcKal);
            this._r = ToInt(this.rok);
            this._m = ToInt(this.mc);
            this.TN = RMArchiw("F1", this._r, this._m);
            // When RMArchiw reports the selected month as archived, a message is shown and nothing
            // is posted or run.
            if (this.TN)
            {
                {
                    this.ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Księgowość", 0);
                    return;
                }
            }
            this.aaa = this.id_users_mc;
            // The same date is stored in d_ksi and given to ZSINIT as d_dowodu, so every document
            // built afterwards carries it.
            this.d_ksi = this.Data();
            this.ZSINIT("d_dowodu", this.d_ksi);
            this.ProgressStart();
            this.RunAlgor(this.ToInt(this.r));
            this.ProgressStop();
        }
        public void A01()
        {
            this.ZSINIT(this.aaa);
            this.ZSINIT("id_ks_oddzial", this.o);
            this.ZSINIT("sdowo", "K40");
            this.ZSINIT("opis", "Rozliczenie kosztów budów");
            // Each posting sets its own opis first, so the second ZSINIT replaces the description
            // before ZSP runs; the first posting uses ZSPRT and the second ZSP with the same
            // argument layout.
            this.ZSPRT("mw", "501xxxx", "", 1, "711xx1", 2, "501xxxx99");
            this.ZSINIT("opis", "Rozliczenie kosztów zarządu");
            this.ZSP("mw", "550xx", "", 1, "715", 2, "550xx99");
        }
        public void A10()
        {
            this.ProgressStart();
            this.ZSINIT(this.aaa);
            this.ZSINIT("id_ks_oddzial", this.o);
            this.ZSINIT("sdowo", "K99");
            // The year and book come from the :rok and :ksiegi parameters, with an empty string as
            // the first argument.
            this.SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)");
            // Runs as a DML statement; no result is read back.
            this.SqlOpenDml();
            
            this.ProgressStop();
        }
        public void A40()//Kasowanie dokumentów kosztowych
        {
            this.ZSINIT(this.aaa);
            this.ZSINIT("id_ks_oddzial", this.o);
            this.x = "";
            // An empty answer means the whole K40 and K99 series are deleted. A "Cancel" result skips
            // deletion entirely.
            this.x = this.MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", this.x,"");
            if (x != "Cancel")
            {
                if (this.IsEmpty(this.x))
                {
                    this.ProgressStart();
                    this.ZSDELSD(this.aaa, "K40");
                    this.ZSDELSD(this.aaa, "K99");
                    this.ProgressStop();
                    this.sm = "Wszystkie dowody kosztowe zostały skasowane";
                    this.ShowM(this.sm,"Komunikat",0);
                }
                else if (this.x != "Cancel"||this.IsEmpty(this.x))
                {
                    this.y = this.Trim(this.x);
                    // Only symbols that pass the Contains check against K40 and K99 may be deleted. Any
                    // other symbol is refused with a message.
                    this.g = this.Contains(",K40,K99,", "," + this.y + ",");
                    if(this.g)
                    {
                        this.ProgressStart();
                        this.ZSDELSD(this.aaa, this.y);
                        this.ProgressStop();
                        this.sm = "Dowody sd= " + this.y + " zostały skasowane";
                        this.ShowM(this.sm,"Komunikat",0);
                    }
                    else
                    {
                        this.ShowM("Kasować można tylko dokumenty kosztowe", "Księgowość", 0, 2);
                    }
                }
            }
            // The grid refresh runs on every path, including Cancel and a refused symbol.
            this.GridRefreshForm("Księgowość","KR01");
        }
        ///<summary>
        ///Inicjalizacja klasy ROZKOSZTSRO
        ///</summary>
        public override void Init()
        {
        }
    }
}
