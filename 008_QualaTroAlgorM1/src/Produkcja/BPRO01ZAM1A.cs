/*
 * Runs the database function produkcja.create_zamowienie through query slot 0, shows its first
 * returned value as a message when not empty, then refreshes two grids.
 */
namespace QualaTro.Algor.M1.Produkcja {
    using System.Runtime.CompilerServices;
    using Microsoft.CSharp.RuntimeBinder;
    public class BPRO01ZAM1A : AlgorBase {
        public void A00() {
            this.SqlSetCommand(@" SELECT produkcja.create_zamowienie(''::text,1)", 0);
            this.SqlOpenQuery(0);
            this.KOM = ((object[])this.ReadSelect(0));
            if (this.KOM[0] != "") {
                this.ShowM(this.KOM[0], "Komunikat", 0, 2);
            }
            // The refresh comes after the call, so both grids show the data the function left
            // behind.
            this.GridRefresh("PRO01");
            this.GridRefresh("PRO01ZAM1");
        }
    }
}
