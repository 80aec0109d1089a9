/*
 * Copies the current record into TDane, starts a new page when nowas is set, runs algorithm 91
 * with dy reset to zero, then calls one section method chosen by the record code in TDane[0], and
 * for OT, PK or PKS also by idf and TDane[3].
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTR01DDRU : ReportBase
    {

        public  void A01() {
            TDane = TablCopy(TD);
            // Once any earlier call has finished, nowas is true, so later calls begin a new page
            // first, with flagaa94 cleared while NowaStrona runs.
            if (nowas) {
                flagaa94 = false;
                NowaStrona();
            }

            dy = 0;  RunAlgor(raport,91);
            flagaa94 = true;
            if (TDane[0] == "OT") {
                if (idf == "WPK" || idf == "DEM") {
                     A24();
                } else {
                     A20();
                }
            }
            if (TDane[0] == "PK" ||  TDane[0] == "PKS") {
                // For PK or PKS, TDane[3] wins over idf: OTK goes to A50 and OTA to A51 whatever
                // idf holds.
                if (TDane[3] == "OTK") {
                    A50();
                } else if (TDane[3] == "OTA") {
                    A51();
                } else if (idf == "WPK" || idf == "DEM") {
                    A24();
                } else {
                    A21();
                }
            }

            if (TDane[0] == "LT") {
                A22();
            }

            if (TDane[0] == "LTC") {
                A24();
            }

            if (TDane[0] == "MT") {
                A26();
            }

            if (TDane[0] == "MO") {
                A28();
            }

            if (TDane[0] == "MA") {
                A29();
            }


            // BO and DO records share the A30 layout.
            if (TDane[0] == "BO") {
                A30();
            }

            if (TDane[0] == "DO") {
                A30();
            }

            if (TDane[0] == "PT") {
                A40();
            }

            nowas = true;
        }
    }

}
