/*
 * Cost-settlement report actions. A00 converts the year and month fields, stops on an archived
 * month, and stores the user-month id and document date before calling RunAlgor with r. A01 and
 * A10 call database functions in the koszt schema, and A40 deletes KOS documents. A01 and A40 use
 * aaa, which only A00 sets, so they rely on A00 having run first.
 */
namespace QualaTro.Algor.Koszty.Kosztykez
{
  public class ROZKOSZTKEZ : ReportBase
  {
    public override void Init()
    {
    }

    public void A00()
    {
            _rok = ToInt(rokKal);
      _mc = ToInt(mcKal);
      _r = ToInt(rok);
      _m = ToInt(mc);
      // When RMArchiw for F1 returns true, the method returns before aaa, d_ksi and RunAlgor are
      // reached.
      TN = RMArchiw("F1", _r, _m);
      if (TN)
      {
        ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Komunikat", 0);
        return;
      }
      aaa = id_users_mc;
      d_ksi = Data();
      ZSINIT("d_dowodu", d_ksi);
      RunAlgor(ToInt(r));
    }

    public void A01()
    {
      ProgressStart();
      ZSINIT(aaa);
      ZSINIT("id_ks_oddzial", o);
      ZSINIT("sdowo", "KOS");
      SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)", 0);
      SqlOpenDml();
      ProgressStop();
    }

    public void A10()
    {
      ProgressStart();
      SqlSetCommand(" select  koszt.roz_okresowe(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar)", 0);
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
      // A "Cancel" result ends the method without deleting anything.
      if (x == "Cancel")
        return;
      // Empty input deletes every KOS document for aaa.
      if (IsEmpty(x))
      {
        ProgressStart();
        ZSDELSD(aaa, "KOS");
        ProgressStop();
        sm = "Wszystkie dowody kosztowe zostały skasowane";
        ShowM(sm, "Komunikat", 0);
      }
      else
      {
        if (!IsEmpty(x) && x != "Cancel")
        {
          y = Trim(x);
          // Wrapping y in commas makes only the exact symbol KOS pass, so "KO" is rejected.
          g = Contains(",KOS,", "," + y + ",");
          if (g)
          {
            ProgressStart();
            ZSDELSD(aaa, y);
            ProgressStop();
            sm = "Dowody sd= " + y + " zostały skasowane";
            ShowM(sm, "Komunikat", 0);
          }
          else
            ShowM("Kasować można tylko dokumenty kosztowe", "Komunikat", 0, 2);
        }
      }
    }
  }
}
