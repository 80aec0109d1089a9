/*
 * Asks the user to confirm, then copies exchange rates from table 1 into table 2 for the KS04S
 * toolstrip date range, using the database function przepisz_kursy_okres, then refreshes the KS04S
 * grid.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class KS04SCOPY2 : AlgorBase
    {
        public void A00()
        {
            data1 = GetToolStripValue("KS04S", "data1");
            data2 = GetToolStripValue("KS04S", "data2");
            nr_tabeli = 2;

            y = ShowM("Czy przepisać kursy walut z tabeli 1 od dnia " + ToString(data1) + " do dnia " + ToString(data2) + " do tabeli nr " + ToString(nr_tabeli) + "  ?", "Komunikat", 4, 1);

            // Only a ShowM result of 6 runs the copy; any other answer changes nothing.
            if (y == 6)
            {
                ProgressStart();
                SqlSetCommand(" SELECT przepisz_kursy_okres(:data1::date, :data2::date, :nr_tabeli::smallint) ");
                SqlAddParameter("data1", data1);
                SqlAddParameter("data2", data2);
                // The SQL casts nr_tabeli to smallint, so it is bound as Int16.
                SqlAddParameterT<Int16>("nr_tabeli", nr_tabeli);

                SqlOpenDml();
                ProgressStop();
                GridRefresh("KS04S");

                ShowM("Przepisanie kursów zakończone.", "Księgowość", 0, 0);
            }
        }
    }
}
