/*
 * Cost-settlement actions on a report form. A00 reads the calendar and book year and month, stops
 * with a message when RMArchiw reports the month archived, and stores id_users_mc in aaa. Unless r
 * is 40, it asks for a document date before calling RunAlgor(r). A01, A10 and A40 pass aaa to
 * ZSINIT, so they rely on the value A00 stored there. A88 and A10 run database functions, and A40
 * deletes "KOS" documents.
 */
using System.Windows.Forms;
using System.Data.Common;
namespace QualaTro.Algor.Koszty.Kosztyzup
{
public class ROZKOSZTZUP : ReportBase
{
  public void A00() {
    _rok = ToInt(rokKal);
    _mc = ToInt(mcKal);
    _r = ToInt(rok);
    _m = ToInt(mc);
    // A true result ends the method after the warning, before any date prompt or algorithm run.
    TN = RMArchiw("F1",_r,_m);
    if (TN) {ShowM("W miesiącu archiwalnym nie można rozliczać kosztów","Księgowość",0,2);
     return;}
    aaa = id_users_mc;
    // Code 40 skips the date prompt and runs RunAlgor directly.
    if (ToInt(r) != 40) {
      SqlSetCommand(" SELECT now()::date ");
      SqlOpenQuery();
      // The first field of the first row is the server's current date, which becomes the picker's
      // default.
      TNow = ReadSelect();
      d_ksi = TNow[0];
      d_ksi = MyInputBox("DateTimePicker","Podaj datę dowodu",ToString(d_ksi),"");
      // Both cancelling and clearing the date abort without running the algorithm.
      if (d_ksi == "Cancel" || IsEmpty(d_ksi)) return;
      ZSINIT("d_dowodu",d_ksi);
    }
    RunAlgor(ToInt(r));
  }

  public void A01() {
    ZSINIT(aaa);
    ZSINIT("id_ks_oddzial",o);
    ZSINIT("sdowo","KOS");
    ZSINIT("opis","Koszty handlowe");
    // Each "opis" value is set just before its call, so each call runs with the label above it;
    // keep the pairs together when reordering.
    ZSP("sw","513","",1,"73701",2,"513");
    ZSINIT("opis","Koszty wydz. Łokietka");
    ZSP("sw","52107","",1,"50001",2,"52107");
    ZSINIT("opis","Koszty wydz. parkingi");
    ZSK("sw","52108","","mw","508yy","",1,"508xx",2,"52108");
    ZSINIT("opis","Koszty wydz. inne");
    ZSK("sw","521xx","","mw","501xxyyyy","",1,"501xxxxxx",2,"521xx");
    ZSINIT("opis","Koszty bezp. Łokietka");
    ZSP("hw","50001","",1,"710",2,"50001");
    ZSINIT("opis","Koszty bezp. inne");
    ZSP("hw","501xxxxxxxx","",1,"711xxxxxxxx",2,"501xxxxxxxx");
    ZSINIT("opis","Koszty dzierżaw");
    ZSP("hw","504xxxx","",1,"714xxxx",2,"504xxxx");
    ZSINIT("opis","Koszty kasy biletowe");
    ZSP("hw","506xx","",1,"716xx",2,"506xx");
    ZSINIT("opis","Koszty strefy");
    ZSP("hw","507xx","",1,"717xx",2,"507xx");
    ZSINIT("opis","Koszty");
    ZSP("hw","508xx","",1,"718xx",2,"508xx");
    ZSINIT("opis","Koszty socjalne");
    ZSP("hw","540","",1,"768",2,"540");
    ZSINIT("opis","Koszty ogólnozakładowe");
    ZSP("sw","550xxxx","",1,"725",2,"550xxxx");
    ZSINIT("opis","Koszty sortowni");
    ZSP("sw","503","",1,"713",2,"503");
    ZSINIT("opis","Rozlicz. kosztów Zremb");
    ZSP("sw","52113","",1,"712",2,"52113");
  }

  public void A10() {
    ProgressStart();
    ZSINIT(aaa);
    ZSINIT("id_ks_oddzial",o);
    ZSINIT("sdowo","KOS");
    SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)");
    SqlOpenDml();
    ProgressStop();
  }

  public void A88() {
    ProgressStart();
    // The first three values are the book year, month and books, and the next two are the calendar
    // year and month, followed by the fixed 'PK' and a null bigint.
    SqlSetCommand(" SELECT modulf1.rmk(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar,null::bigint)");
    SqlAddParameter("r",rok);
    SqlAddParameter("m",mc);
    SqlAddParameter("k",ksiegi); 
    SqlAddParameter("mk",mcKal); 
    SqlAddParameter("rk",rokKal);
    SqlOpenDml();
    ProgressStop();
  }

  public void A40() {
    ZSINIT(aaa);
    ZSINIT("id_ks_oddzial",o);
    x = "";
    // An empty answer deletes every "KOS" document, while "Cancel" deletes nothing.
    x = MyInputBox("TextBox","Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ",x,"");
    if (x != "Cancel") {
      if (IsEmpty(x)) {
        ProgressStart();
        ZSDELSD(aaa,"KOS");
        ProgressStop();
        ShowM("Wszystkie dowody kosztowe zostały skasowane","Komunikat",0,0);
      } else if (!IsEmpty(x) && x != "Cancel") {
        y = Trim(x);
        // Only the symbol "KOS" may be deleted, so a typed symbol cannot remove non-cost
        // documents.
        g = (y == "KOS");
        if (g) {
          ProgressStart();
          ZSDELSD(aaa,y);
          ProgressStop();
          sm = "Dowody sd= " + y + " zostały skasowane";
          ShowM(sm,"Komunikat",0);
        } else {
          ShowM("Kasować można tylko dokumenty kosztowe","Księgowość",0,2);
        }
      }
    }
    // The grid is refreshed on every path, including cancel and refusal.
    GridRefreshForm("Księgowość","KR01");
  }

  /// <summary>
  /// No setup is done here.
  /// </summary>
  public override void Init() {
  }
}
}
