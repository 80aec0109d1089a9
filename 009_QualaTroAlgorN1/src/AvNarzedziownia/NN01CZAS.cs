/*
 * Event handlers for the NN01CZAS grid. Two of them refresh the grid. The other three stop adding,
 * editing or deleting rows once the master's id_mg_sprzedaz value, read at TNap[1], is positive;
 * they warn the user and set result to false.
 */
using QualaTro.Algor;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace QualaTro.Algor.N1.AvNarzedziownia
{
    // === AlgorName : NN01CZAS

    public class NN01CZAS : AlgorBase
    {
        public void A01()
        {
            // === POCZĄTEK
            GridRefresh("NN01CZAS");
            // === KONIEC
        }

        public void A04()
        {
            // === POCZĄTEK
            TNap = ReadFieldMaster2("id", "id_mg_sprzedaz");

            // A value above zero, such as 5, blocks the add. Zero or below leaves result
            // unchanged, so the operation goes ahead.
            if (TNap[1] > 0)
            {
                ShowM("Po wystawieniu faktury sprzedaży nie można dodawać!", "Narzędziownia", 0, 3);

                result = false;
            }
            // === KONIEC
        }

        public void A06()
        {
            // === POCZĄTEK
            TNap = ReadFieldMaster2("id", "id_mg_sprzedaz");

            if (TNap[1] > 0)
            {
                ShowM("Po wystawieniu faktury sprzedaży nie można poprawiać!", "Narzędziownia", 0, 3);

                result = false;
            }
            // === KONIEC
        }

        public void A10()
        {
            // === POCZĄTEK
            GridRefresh("NN01CZAS");
            // === KONIEC
        }

        public void A11()
        {
            // === POCZĄTEK
            TNap = ReadFieldMaster2("id", "id_mg_sprzedaz");

            // This is the same check as in A04 and A06, so the three guards must be kept in step.
            if (TNap[1] > 0)
            {
                ShowM("Po wystawieniu faktury sprzedaży nie można kasować!", "Narzędziownia", 0, 3);

                result = false;
            }
            // === KONIEC
        }
    }
}
