/*
 * Asks the user for a target year, month, note date and minimum amount, then runs the database
 * function notaods_utworz for the selected grid rows or the current record. The year and month are
 * prefilled from the calendar, or from the database date when unset. Cancelling stops before any
 * database change. Afterwards it shows the returned message and refreshes the FP13 and FR04 grids.
 */
using System;
using System.Linq;
using System.Windows.Forms;



namespace QualaTro.Algor.F1.Finanse
{
  public class BFP13A : AlgorBase
  {
    public decimal min_kwota;

    public void A00 ()
    {
      panelName = PanelName();
      T = ReadField("id");
      min_kwota = 0.00m;

      rr = rokKal;
      mm = mcKal;

      // A negative calendar month makes the code take the year and month from the database's
      // current date instead.
      if (mm < 0)
      {
        SqlSetCommand(" SELECT extract(year from now()::date)::int2,extract(month from now()::date)::int2 ");
        SqlOpenQuery();
        T2 = ReadSelect (0);
        rr = T2[0];
        mm = T2[1];
      }

      // Builds the month's last date from the year, the zero-padded month and whatever
      // place.maxday returns.
      SqlSetCommand(" SELECT (:_rok||'-'||lpad(:_mc::text,2,'0')||'-'||place.maxday(:_rok::int2,:_mc::int2))::date ");
      SqlAddParameterT<short> ("_rok",rr);
      SqlAddParameterT<short> ("_mc",mm);

      SqlOpenQuery();
      TNow = ReadSelect (0);
      data = TNow[0];

      def = ToString(rr) + "|@|" + ToString(PadLeft(ToString(mm),2,"0")) + "|@|" + ToString(data) + "|@|8.70";
      sel1 = "SELECT wartosc as v, wartosc as k FROM iksys.sl_literalny WHERE kods='ROK' and wartosc::integer >= (SELECT rok_kal FROM iksys.moduly where modul='F1') ORDER BY wartosc DESC";
      sel2 = "SELECT wartosc::int as v,wartosc||' '||opis as k FROM iksys.sl_literalny WHERE kods='MC' ORDER BY v";
      sel = sel1 + " |@| " + sel2 + "|@|" + "|@|";

      KmC = MyInputBox ("ComboBox|@|ComboBox|@|DateTimePicker|@|Currency","Przepisz na rok|@|Przepisz na M-c|@|Data noty|@|Kwota min.",def,sel);

      c = "|@|";
      if (KmC != "Cancel")
      {
        KmC = Replace (KmC,c,"«");
        TKmC = SplitToTabl(KmC,"«");
        _rok = ToInt(TKmC[0]);
        _miesiac = ToInt(TKmC[1]);
        data = ToDate(TKmC[2]);
        // An empty amount means no minimum, and an amount that fails to parse also leaves 0, since
        // TryParse writes 0 on failure.
        if (IsEmpty(TKmC[3])) min_kwota = 0;
        else decimal.TryParse(TKmC[3].ToString(), out min_kwota);
      }
      else
      {
        return ;
      }

      st = GridSelRow();
      // With no grid selection, the current record's id is used instead.
      if (IsEmpty(st)) st = ToString(T[0]);
      if (!IsEmpty(st))
      {
        SqlSetCommand(" SELECT notaods_utworz(:_st::text,:_rok :: int,:_mc::int,:_min_kwota::numeric,:_data ::date ) ");
        SqlAddParameter ("_st",st);
        SqlAddParameterT<short> ("_rok",_rok);
        SqlAddParameterT<short> ("_mc",_miesiac);
        SqlAddParameterT<decimal> ("_min_kwota",min_kwota);
        SqlAddParameterT<DateTime> ("_data",data);

        SqlOpenQuery();
        KOM  = ReadSelect (0);
        ShowM (KOM[0],"Komunikat",0,2);
        GridRefresh ("FP13");
        GridRefreshForm ("Finanse","FR04");
      }
    }

  }

}
