/*
 * The class turns period values into integers and stops with a message when RMArchiw reports true
 * for that period. Otherwise it sets a document date and hands control to RunAlgor. Steps A01 to
 * A03 each set "id_ks_oddzial" and a "sdowo" code, then run one database function between
 * ProgressStart and ProgressStop.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using System.Data.Common;
using QualaTro.Algor;
//--
namespace QualaTro.Algor.Koszty.Kosztyodg {
  public class ROZKOSZTODG: ReportBase {
    /// <summary>
    /// Later checks and SQL parameters read the underscore fields converted here, not the raw
    /// values.
    /// </summary>
    public void A00(){       this._rok=(object)ToInt(this.rokKal);
      this._mc=(object)ToInt(this.mcKal);
      this._r=(object)ToInt(this.rok);
      this._m=(object)ToInt(this.mc);
      this.TN=this.RMArchiw("F1",this._r,this._m);
      // When true, the message is shown and RunAlgor never runs.
      if(this.TN) {
        this.ShowM("W miesiącu archiwalnym nie można rozliczać kosztów",
            "Komunikat",0);
        return;}
      this.aaa=(object)this.id_users_mc;
      this.d_ksi=(object)this.Data();
      this.ZSINIT("d_dowodu",this.d_ksi);
      this.RunAlgor(this.ToInt(this.r));
    }
    //--
    public void A40(){
      this.ZSINIT(this.aaa);
      this.ZSINIT("id_ks_oddzial",this.o);
      // A40 reuses the aaa value and the "KOZ" code that A01 sets as "sdowo".
      this.ZSDELSD(this.aaa,"KOZ");
      this.x=4;
    }
    //--
    public void A01(){this.ProgressStart();
        this.ZSINIT(this.aaa);
        this.ZSINIT("id_ks_oddzial",this.o);
        this.ZSINIT("sdowo",(object)"KOZ");
        this.SqlSetCommand(
            " SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)",(0));
        this.SqlOpenDml();
        this.ProgressStop();
    }
    //--
    public void A02(){
        this.ProgressStart();
        this.ZSINIT(this.aaa);
        this.ZSINIT("id_ks_oddzial",this.o);
        this.ZSINIT("sdowo",(object)"KZD");
        this.SqlSetCommand(
            "SELECT modulf1.rzgw_zadania(null::bigint, 'Z000000'::text, :_r::smallint, :_m::smallint) ",0);
        // A02 depends on A00 having already set _r and _m.
        this.SqlAddParameterT<long>("_r",this._r);
        this.SqlAddParameterT<long>("_m",this._m);
        this.SqlOpenDml();
        this.ProgressStop();
    }
   //--
    public void A03(){this.ProgressStart();
        this.ZSINIT(this.aaa);
        this.ZSINIT("id_ks_oddzial",this.o);
        // Each step sets its own "sdowo" code: KOZ, KZD or KZG.
        this.ZSINIT("sdowo",(object)"KZG");
        this.SqlSetCommand(
            "SELECT modulf1.rzgw_zadania_zaokraglenia(:_r::smallint, :_m::smallint) ",0);
        this.SqlAddParameterT<long>("_r",this._r);
        this.SqlAddParameterT<long>("_m",this._m);
        this.SqlOpenDml();
        this.ProgressStop();
    }
    //--
    public override void Init(){
    }
  }
}
