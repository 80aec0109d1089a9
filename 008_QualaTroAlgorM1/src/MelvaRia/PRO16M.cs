/*
 * A01 loads all columns of mg_zam_obce_poz rows for the id in view ZAMOBCE, sorted by lporz. A06
 * sets result false if the current position has nonzero quantities in mg_velsavik_pozycje.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MelvaRia
{
    public class PRO16M : AlgorBase
    {
        public void A01()
        {
            object[] vin2 = ReadView("ZAMOBCE");
            if ( IsEmpty(vin2[0]) )
            {
                // With no ZAMOBCE id the filter is the literal false, so the grid gets no rows
                // instead of every row.
                wh = " false ";
            }
            else
            {
                // For example, id 42 gives the filter "id_mg_zam_obce = 42".
                wh = ("id_mg_zam_obce = " + vin2[0]);
            }

            sel = "*";

            frm = "mg_zam_obce_poz";

            srt = "lporz";

            GridSelect(sel, frm, wh, "", "", "", srt);
        }


        public void A06()
        {
  T = ReadField("id");

  // EXISTS returns one boolean row, true when any linked row has ilosc other than zero.
  SqlSetCommand(" SELECT exists (select 1 from mg_velsavik_pozycje where id_mg_zam_obce_poz = :id_zam and ilosc <> 0) ", 0);
  SqlAddParameterT<long>("id_zam", T[0]);
  SqlOpenQuery(0, null);
  N = ReadSelect(0);

  if ( N[0] )
  {
   ShowM("Nie można poprawiać rekordu. Pozycja już jest realizowana", "Komunikat", 0, 2);
    result = false;
  }



        }



    }
}
