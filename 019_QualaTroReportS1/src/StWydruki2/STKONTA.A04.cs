using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2
{
    public partial class STKONTA : ReportBase
    {

        /// <summary>
        /// Prints one "p06" row per entry buffered under "keyZ", sorted by key, then a "Razem" row
        /// with the two accumulated amounts.
        /// </summary>
        public void A04()
        {
            // Sortuj wg pola E
            this.DTVSort("keyZ");
            // Ilość pozycji w bufrze klucza E
            this.r = this.DTVCount("keyZ");
            // Pierwszy indeks
            var o = 1;
            while (o <= this.r)
            {
                keyV = DTVReadKeyV("keyZ", o);

                // Jeżeli jest nazwa tabeli do analizy to pobierz
                this.tap = this.DTVTabl("keyZ", this.keyV);

                // tap holds label at 1 and amounts at 2 and 3; indexing starts at 1.
                this.DruP("p06", "", "", "", tap[1], tap[2], tap[3], "");

                // Dodaj 0,5	kwota	
                kwota += tap[2];

                // 0,5	kwotar	
                kwotar += tap[3];

                //Dodaj 1 indeks
                o++;
            }

            // Tabela E
            DTVRemove("keyZ");

            // Buffer is removed first, so totals printing relies only on kwota and kwotar.
            LineMove(1, "p06");

            this.DruP("p06", "", "", "", "Razem", this.kwota, this.kwotar, "");
        }
    }
}
