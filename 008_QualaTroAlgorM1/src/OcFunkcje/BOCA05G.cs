/*
 * Asks a yes/no question and, on Yes, imports a semicolon-separated CSV file into my_tabela, then
 * refreshes the OCA05 grid.
 */
using System.Windows.Forms;


namespace QualaTro.Algor.M1.OcFunkcje
{
    public class BOCA05G : AlgorBase
    {
        public void A00()
        {
            sciezka = "";
            y = ShowM("Czy wczytać plik z meldunkiem ?", "Ocynkownia", MB.YesNo, MBI.Question);
            // 6 is the Windows Forms Yes result, so No does nothing.
            if (y == 6)
            {
                T = Tabl("my_tabela");
                x = CsvToPgLine(sciezka,";","my_tabela","yyyy-MM-dd",4,true, "T");
                // -1 means no file was chosen; returning early skips the refresh.
                if(x == -1)
                {
                    ShowM("Brak wybranego pliku do importu.", "Komunikat", MB.Ok, MBI.Warning);
                    return;
                }
                GridRefresh("OCA05");
            }
        }
    }
}
