/*
 * Runs the database function produkcja.dopisz_kontrola_czytnik and refreshes the DF03 and PRO10
 * grids, only when RecCount reports rows and ShowM returns 6.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.M1.Produkcja {
    public class DF03DOP : AlgorBase {
        public void A00 () {
            this.il = this.RecCount();
            // With zero rows the prompt is skipped, so nothing runs or refreshes.
            if ((this.il>0)) {
                this.y = this.ShowM(@"Czy chcesz dopisać zaimportowane dane z kontroli do kart pracy ?", @"Produkcja", 4, 1L);
                if ((this.y==6)) {
                    this.SqlSetCommand(@" SELECT produkcja.dopisz_kontrola_czytnik() ", 0);
                    this.SqlOpenDml();
                    this.GridRefresh(@"DF03");
                    this.GridRefresh(@"PRO10");
                }
            }
        }
    }
}
