/*
 * Reduces a reservation by an entered quantity, offering the database maximum for the current id
 * as default, then calls a database function with the selected row key, refreshes grid MP10 and
 * reports the returned value.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MgFunkcje
{
    public class BMP10REZKAS : AlgorBase
    {
        public void A00()

        { T1 = ReadFieldPanel("MP10", "id");
          T  = ReadField("id", "ilosc");

          SqlSetCommand("select mg.zwrot_do_zamowienia_ilosc_max(:_id::bigint) ");
          SqlAddParameterT<long>("_id", T[0]);
          SqlOpenQuery();
          ILOSC = ReadSelect();
          st = GridSelRow();
          // Falls back to the current record id as text when no grid row is selected.
          if (IsEmpty(st)) st = ToString(T[0]);

          if (IsEmpty(st)) return;

          ilosc = ILOSC[0];
          ilosc = MyInputBox("Currency","Wprowadź ilość do zmniejszenia rezerwacji",ToString(ilosc),".");
          if ((ilosc == "Cancel") || IsEmpty(ilosc)) 
             return;

          ilosc = ToDecimal(ilosc);
          // A zero quantity stops before the database is changed.
          if (ilosc == 0) return;

          SqlSetCommand(" SELECT zam.zam_obce_rezerwacja_zmniejsz(:st::text,:ilosc::numeric)");
          SqlAddParameterT<string>("st"   ,st);
          SqlAddParameterT<decimal>("ilosc",ilosc);
          SqlOpenQuery();
          KOM = ReadSelect();

          GridRefresh("MP10");

          ShowM(KOM[0],"Zmniejszono rezerwacje o "+ToString(KOM[0]),0,2);


        }
    }
}
