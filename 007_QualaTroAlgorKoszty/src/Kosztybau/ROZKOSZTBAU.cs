/*
 * Runs cost-settlement steps for a bookkeeping report, with each public method doing one action.
 * A00 stops in an archived month; otherwise it sets aaa, which A01, A10 and A40 pass to ZSINIT or
 * ZSDELSD. A01 posts K90 documents, A10 and A88 call database functions, and A40 deletes K90 or
 * KOS documents.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.Koszty.Kosztybau
{
  public class ROZKOSZTBAU : ReportBase
  {
    public void A00()
    {
      _rok = ToInt(rokKal);
      _mc = ToInt(mcKal);
      _r = ToInt(rok);
      _m = ToInt(mc);

      // The archive check uses the book year and month (_r, _m), not the calendar ones.
      TN = RMArchiw("F1", _r, _m);

      if (TN)
      {
        ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Księgowość", 0);
        return;
      }

      aaa = id_users_mc;
      d_ksi = Data();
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
      ll = ZSO("sw", "521", "");
      x1 = ZSO("mw", "500", "");
      lm = x1;
      // wsp comes from the two values read just above.
      wsp = ZSWSP(ll, lm);
      z1 = ll;
      ZSN("mw", "500xxx", "", 1, "500xxx09", 2, "52190", true, true);
      ZSP("sw", "555x", "", 1, "725", 2, "555x90");
      ZSPRT("sw", "500xxx", "", 1, "710xxx", 2, "500xxx90");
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
      // Parameters bind by name, so they need not follow the order of the placeholders.
      SqlAddParameter("r", rok);
      SqlAddParameter("m", mc);
      SqlAddParameter("k", ksiegi);
      SqlAddParameter("mk", mcKal);
      SqlAddParameter("rk", rokKal);
      SqlOpenDml();
      ProgressStop();
    }

    public void A40()
    {
      ZSINIT(aaa);
      ZSINIT("id_ks_oddzial", o);
      x = "";
      x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
      // The prompt result "Cancel" skips all deletion, but the grid is still refreshed at the end.
      if (x != "Cancel")
      { 
        if (IsEmpty(x))
        {
          ProgressStart();
          ZSDELSD(aaa,"K90");
          ZSDELSD(aaa,"KOS");
          ProgressStop();
          sm = "Wszystkie dowody kosztowe zostały skasowane";
          ShowM(sm, "Komunikat", 0);
        } 
        else
        { 
          if ((x == "Cancel") || IsEmpty(x))
            {}
          else   
          {
            y = Trim(x);
            // Wrapping the symbol in commas allows only an exact match: input K9 becomes ",K9,",
            // which is not found in ",KOS,K90,".
            g = Contains(",KOS,K90,", "," + y + ",");
            if (g)      
            { 
              ProgressStart();
              ZSDELSD(aaa,y);
              ProgressStop();
              sm = "Dowody sd= " + y + " zostały skasowane";
              ShowM(sm, "Komunikat", 0);
            }
            else
             ShowM("Kasować można tylko dokumenty kosztowe", "Księgowość", 0, 2);
          }
        }
      }
      GridRefreshForm("Księgowość", "KR01");
    }
    public override void Init()
    {
    }

  }
}
