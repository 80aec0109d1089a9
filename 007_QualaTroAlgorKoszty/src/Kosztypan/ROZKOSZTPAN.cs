/*
 * Cost settlement for the working month. A00 turns the calendar and working year and month into
 * integers and refuses to run when `RMArchiw` reports the month as archived; otherwise it saves
 * `id_users_mc` in `aaa`, sets the document date and calls `RunAlgor`. A01, A10 and A40 read
 * `aaa`, which only A00 assigns. A10 and A88 call database functions. A40 deletes KOS or KO1
 * documents after asking the user.
 */
using System;

namespace QualaTro.Algor.Koszty.Kosztypan
{
  public class ROZKOSZTPAN : ReportBase
  {
    //Rozliczanie kosztów
    public void A00()
    {
      _rok = ToInt(rokKal); _mc = ToInt(mcKal); _r = ToInt(rok); _m = ToInt(mc);
      // The check uses the working year and month (`_r`, `_m`), not the calendar ones.
      TN = RMArchiw("F1", _r, _m);
      if (TN)
        ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Komunikat");
      else
      {
        aaa = id_users_mc;
        // The current date becomes the default `d_dowodu` for the documents that follow.
        d_ksi = Data();
        ZSINIT("d_dowodu", d_ksi);
        ProgressStart();
        RunAlgor(ToInt(r));
        ProgressStop();
      }
    }

    public void A01()
    {
      ZSINIT(aaa);
      ZSINIT("id_ks_oddzial", o);
      ZSINIT("sdowo", "KO1");
      ZSINIT("opis", "Rozliczenie kosztów 550");
      ZSP("mw", "550xx", "", 1, "64002", 2, "550xx");
    }

    public void A10()
    {
      ProgressStart();
      ZSINIT(aaa);
      ZSINIT("id_ks_oddzial", o);
      ZSINIT("sdowo", "KOS");
      SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)", false);
      SqlOpenDml();
      ProgressStop();
    }

    public void A88()
    {
      ProgressStart();
      SqlSetCommand(" select  modulf1.rmk(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar,null::bigint)", false);
      SqlAddParameter("r", rok);
      SqlAddParameter("m", mc);
      SqlAddParameter("k", ksiegi);
      // Parameters bind by name, so their order here need not match the SQL text.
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
      x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) " + "", x, "");
      // The input box returns the literal "Cancel" when dismissed, so that case does nothing.
      if (Convert.ToString(x) != "Cancel")
      {
        // Empty input deletes both cost symbols, KOS and KO1, together.
        if (Convert.ToBoolean(IsEmpty(x)))
        {
          ProgressStart();
          ZSDELSD(aaa, "KOS");
          ZSDELSD(aaa, "KO1");
          ProgressStop();

          sm = "Wszystkie dowody kosztowe zostały skasowane" ;
          ShowM(sm, "Komunikat");
        }
        else if (Convert.ToBoolean(!Convert.ToBoolean(IsEmpty(x)) && ((Convert.ToString(x) != "Cancel"))))
        {
          y = Trim(x);
          // Both strings get commas around them so that only whole symbols match: "KO1" becomes
          // ",KO1,", which is found, while "KO" becomes ",KO,", which is not.
          g = Contains(",KOS,KO1,", "," + y + ",");
          if (Convert.ToBoolean(g))
          {
            ProgressStart();
            ZSDELSD(aaa, y);
            ProgressStop();
            sm = "Dowody sd= " + y + " zostały skasowane";
            ShowM(sm, "Komunikat");
          }
          else
            ShowM("Kasować można tylko dokumenty kosztowe", "Komunikat", 0, 2);
        }
      }
    }


    public override void Init()
    {
    }
  }
}
