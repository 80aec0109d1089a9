/*
 * Settles costs for a chosen period. A00 refuses archival months; otherwise it stores id_users_mc
 * in aaa and the posting date in d_ksi, then runs the algorithm between progress calls. A01 and
 * A10 seed entries from aaa with the document symbols K90 and KOS. A88 runs modulf1.rmk for the
 * working and calendar periods, and A40 deletes the K90 and KOS documents. A01, A10 and A40 read
 * aaa, so they depend on A00 having assigned it first.
 */
using System.CodeDom.Compiler;
using System.Windows.Forms;
using QualaTro.Algor.Utils;

#nullable disable

namespace QualaTro.Algor.Koszty.Kosztymkg;
public class ROZKOSZTMKG : Algor.ReportBase
{
    
    // za archiwalne miesiące nie naliczam kosztów
    public void A00()
    {
        this._rok = ToInt(rokKal);
        _mc = ToInt(mcKal);
        this._r = ToInt(rok);
        this._m = ToInt(mc);
        // The archival check uses the working period in _r and _m, not the calendar period in _rok
        // and _mc.
        TN = RMArchiw("F1", _r, _m);
        if (TN) 
        {
            ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Księgowość", 0);
            // Returning here, before ProgressStart, leaves no progress indicator open and skips
            // RunAlgor entirely.
            return;
        }
        
        this.aaa = id_users_mc;
        this.d_ksi = Data();

        ZSINIT("d_dowodu", d_ksi);
        ProgressStart();
        RunAlgor(ToInt(r));
        ProgressStop();
    }

    public void A01()
    {

        ZSINIT(aaa);
        ZSINIT("id_ks_oddzial", o);
        ZSINIT("sdowo", "K90");
        ZSINIT("opis", "Rozl. kosztow");

        ll = ZSO(KR.D13, "sw","521",0,"",0);


        x1 = ZSO(KR.D13, "mw", "500", 0, "", 0);
        lm = x1;
        // wsp is derived from the "521" result held in ll and the "500" result copied into lm from
        // x1.
        wsp = ZSWSP(ll, lm);

        z1 = ll;

        ZSN( KR.D13,"mw","500xxx",0,"","",-1,1,"500xxx09",2,"","",0,0,"52190",true,true);
        ZSP( KR.D13,"sw","555x",0,"","",-1,1,"725",2,"","",0,0,"555x90");
        ZSPRT( KR.D13,"sw","500xxx",0,"","",-1,1,"710xxx",2,"","",0,0,"500xxx90");

    }
    public void A10()
    {
        ProgressStart();
        ZSINIT(aaa);
        ZSINIT("id_ks_oddzial", o);
        ZSINIT("sdowo", "KOS");
    
        SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)");
        SqlOpenDml();
        ProgressStop();

    }

    public void A88()
    {
        ProgressStart();
        SqlSetCommand(" select  modulf1.rmk(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar,null::bigint)");
        SqlAddParameter("r", rok);
        SqlAddParameter("m", mc);
        SqlAddParameter("k", ksiegi);
        SqlAddParameter("mk", mcKal);
        SqlAddParameter("rk", rokKal);

        this.SqlOpenDml();

        ProgressStop();

    }



    

    public void A40()
    {
        ZSINIT(aaa);
        ZSINIT("id_ks_oddzial", o);

        x = "";
        x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
        // Only the literal text Cancel stops here; an empty answer goes on to delete both the K90
        // and KOS documents.
        if (x != "Cancel")
        {
            if (IsEmpty(x))
            {
                ProgressStart();
                ZSDELSD(aaa, "K90");
                ZSDELSD(aaa, "KOS");
                ProgressStop();
                sm = "Wszystkie dowody kosztowe zostały skasowane";
                ShowM(sm, "Komunikat", 0);
            }
            else if (!IsEmpty(x) && x != "Cancel")
            {
                y = Trim(x);
                // Wrapping the symbol in commas matches only whole list entries, so KOS becomes
                // ,KOS, and matches, while K9 becomes ,K9, and is rejected.
                g = Contains(",KOS,K90,", "," + y + ",");
                if (g)
                {
                    ProgressStart();
                    ZSDELSD(aaa, y);

                    ProgressStop();
                    sm = "Dowody sd= " + y + " zostały skasowane";
                    ShowM(sm, "Komunikat", 0);
                }
                else
                {
                    ShowM("Kasować można tylko dokumenty kosztowe", "Księgowość", 0, 2);

                }
            }
        }

        // The grid is refreshed on every path, including after Cancel.
        GridRefreshForm("Księgowość", "KR01");
    }

    public override void Init()
    {
    }
}
