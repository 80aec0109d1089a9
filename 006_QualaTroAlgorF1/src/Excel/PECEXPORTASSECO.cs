/*
 * Runs a transaction export: it loads the row for the algorithm chosen in a toolbar combo, asks
 * the user whether the export is "C" or "P", passes that choice to a database function and shows
 * the first value it returns.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Excel
{
    public class PECEXPORTASSECO : AlgorBase 
    {
        public void A00()
        {
            id_alg = GetToolStripValue("KF10I", "KF10I_combo");
            SqlSetCommand(@" SELECT opis, algorytm FROM ks_excel_imp WHERE id=:alg ");
            SqlAddParameterT<long>("alg", id_alg);
            SqlOpenQuery();
            TAlgorytm = ReadSelect();
            wersja = "P";
            wersja = MyInputBox("ComboBox","Proszę wybrać rodzaj exportu.", wersja, @" select 'C' as v,'Całościowy' as k union select 'P' as v, 'Przyrostowy' as k ");
            // Stops on "Cancel" or an empty choice, so the database function is never called
            // without an export kind.
            if (wersja == "Cancel" || IsEmpty(wersja)) return;
            SqlSetCommand(@" select dane.pec_rozrachunki(:wersja::text) ");
            SqlAddParameterT<string>("wersja", wersja);
            SqlOpenQuery();
            PATH = ReadSelect();
            ShowM(PATH[0], "Export transakcji", 0);
        }
    }
}
