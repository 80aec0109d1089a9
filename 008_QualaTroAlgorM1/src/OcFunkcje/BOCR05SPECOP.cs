/*
 * Builds release lines from selected intake positions through a database function, but only after
 * the panel status is not 1 and the user confirms; it then shows the returned message and
 * refreshes the views.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.OcFunkcje
{
    public class BOCR05SPECOP : AlgorBase
    {  
      public void A00()
      {
        T = ReadFieldPanel(new string[] { "OCR05", "id", "status" });

        if (T[1] == 1)  //wydanie zatwierdzone
        {
          ShowM("Wydanie towaru zatwierdzone - nie można już dopisywać bez cofnięcia zatwierdzenia", "Komunikat", 0, 2);
          return;
        }

        Gr = ReadField(new string[] { "id" }); //nagłowek wydania

        st = GridSelRow("OCR05SPECO");  //zaznaczone pozycje przyjęcia
        // With nothing selected in the grid, the id read from the form is used instead, passed as
        // text.
        if (IsEmpty(st)) st = ToString(Gr[0]);

        if (!IsEmpty(st))
        {
          k = ShowM("Czy chcesz utworzyć wydanie z zaznaczonych pozycji przyjęcia ?", "Ocynkownia", 4, 1);

          // Only a ShowM result of 6 runs the database call; any other answer changes nothing.
          if (k == 6)
          {
            SqlSetCommand(" SELECT ocynk.oc_wydanie_from_przyjecie( :_id_oc_wydanie :: bigint, :_id_oc_przyjecie_spec :: text); ", 0);

            SqlAddParameterT<long>("_id_oc_wydanie", T[0]);

            SqlAddParameter("_id_oc_przyjecie_spec", st);

            SqlOpenQuery();

            KOM = ReadSelect();

            // Shows the first value the database function returned.
            ShowM(KOM[0], "Komunikat", 0);

            // Counters and both grids are refreshed so they show what the function wrote.
            RefreshCounters("OCR05");
            GridRefresh("OCR05SPECO");
            GridRefresh("OCR05SPEC");
          }
        }
      }
    }
}
