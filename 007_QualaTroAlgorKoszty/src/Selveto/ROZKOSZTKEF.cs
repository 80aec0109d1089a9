/*
 * Runs the steps of a cost-settlement report on ReportBase helpers. A00 converts the period fields
 * to integers and stops with a message if the book month is archived; otherwise it stores the
 * user-month id and document date and starts the algorithm selected by r. A01 and A10 call
 * database cost functions, while A40 deletes cost documents by symbol. A01 and A40 read aaa, which
 * A00 sets.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Selveto
{
  public class ROZKOSZTKEF : ReportBase
  {
    public void A00()
    {
      this._rok = (object) this.ToInt(this.rokKal);
      this._mc = (object) this.ToInt(this.mcKal);
      this._r = (object) this.ToInt(this.rok);
      this._m = (object) this.ToInt(this.mc);
      // A true result from RMArchiw for the book year and month blocks any settlement for that
      // period.
      this.TN = this.RMArchiw("F1", this._r, this._m);
      if (this.TN)
      {
        this.ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Komunikat", 0);
      }
      else
      {
        // aaa is kept for A01 and A40, which pass it to ZSINIT and ZSDELSD.
        this.aaa = (object) this.id_users_mc;
        this.d_ksi = (object) this.Data();
        this.ZSINIT("d_dowodu", this.d_ksi);
        // r is converted to an integer here, and that number decides which algorithm runs.
        this.RunAlgor(this.ToInt(this.r));
      }
    }

    public void A01()
    {
      this.ProgressStart();
      this.ZSINIT(this.aaa);
      this.ZSINIT("id_ks_oddzial", this.o);
      this.ZSINIT("sdowo", (object) "KOS");
      this.SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)", 0);
      this.SqlOpenDml();
      this.ProgressStop();
    }

    public void A10()
    {
      this.ProgressStart();
      // r and m carry the book period and rk and mk the calendar period. Parameters bind by name,
      // so the order of the calls below does not matter.
      this.SqlSetCommand(" select  koszt.roz_okresowe(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar)", 0);
      this.SqlAddParameter<short>("r", this.rok);
      this.SqlAddParameter<short>("m", this.mc);
      this.SqlAddParameter("k", this.ksiegi);
      this.SqlAddParameter<short>("mk", this.mcKal);
      this.SqlAddParameter<short>("rk", this.rokKal);
      this.SqlOpenDml();
      this.ProgressStop();
    }

    public void A40()
    {
      this.ZSINIT(this.aaa);
      this.ZSINIT("id_ks_oddzial", this.o);
      this.x = (object) "";
      this.x = this.MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", this.x, "");
      // A "Cancel" reply ends A40 without deleting anything.
      if (!(this.x == "Cancel"))
      {
        if (this.IsEmpty(this.x))
        {
          this.ProgressStart();
          // An empty symbol deletes every document with the KOS symbol.
          this.ZSDELSD(this.aaa, "KOS");
          this.ProgressStop();
          this.sm = (object) "Wszystkie dowody kosztowe zostały skasowane";
          this.ShowM(this.sm, "Komunikat", 0);
        }
        else if (!this.IsEmpty(this.x) && (this.x != "Cancel"))
        {
          this.y = this.Trim(this.x);
          // Wrapping both values in commas compares the trimmed symbol as a whole token, so a
          // fragment such as "KO" does not match KOS.
          this.g = this.Contains(",KOS,", "," + this.y + ",");
          if (this.g)
          {
            this.ProgressStart();
            this.ZSDELSD(this.aaa, this.y);
            this.ProgressStop();
            this.sm = (object) ("Dowody sd= " + this.y + " zostały skasowane");
            this.ShowM(this.sm, "Komunikat", 0);
          }
          else
          {
            this.ShowM("Kasować można tylko dokumenty kosztowe", "Komunikat", 0, 2);
          }
        }
      }
    }

    public override void Init()
    {
    }
  }
}
