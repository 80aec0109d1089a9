/*
 * Loads a comma-separated file into my_tabela_kontrola through CsvToPg, then runs
 * produkcja.import_kontrola_czytnik and refreshes DF03, only after ShowM returns 6.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.M1.Produkcja {
    public class DF03IMP : AlgorBase {
        public void A00 () {
            this.T = this.Tabl(new object[] {@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C",@"C"});
            this.y = this.ShowM(@"Czy chcesz uruchomić import z czytnika?", @"Produkcja", 4, 1L);
            if ((this.y==6)) {
                // The last argument names T by string, so T must be built first.
                this.x = this.CsvToPg(@"", @",", @"my_tabela_kontrola", @"yyyy-MM-dd", 0, false, @"T");
                // Only -1 counts as failure, reported as no file chosen; any other result runs the
                // import.
                if ((this.x==-1)) {
                    this.ShowM(@"Brak wybranego pliku do importu.", @"Komunikat", 0, 2L);
                } else {
                    this.SqlSetCommand(@" SELECT produkcja.import_kontrola_czytnik() ", 0);
                    this.SqlOpenDml();
                    this.GridRefresh(@"DF03");
                }
            }
        }
    }
}
