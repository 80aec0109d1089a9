/*
 * Builds the page header for the age-structure report: it sets the report title and the month/year
 * subtitle, runs the NAGLOWEK1 header algorithm, and draws the selection criteria centred on the
 * page. It then prints column-heading rows, with one layout for the summary variant and another
 * for the per-account variant.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozWiekowe
{
    #region GĹóWNY
    public partial class ZATORYPLAT : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Struktury wiekowe wg konta";

            if (zbiorczy) { raport_nazwa = "Transakcje przeterminowane"; }

            raport_nazwa_rm1 = MiesiacRok((int)mcKal, (int)rokKal);
            raport_nazwa_rm2 = "";

            raport_selekcja = true;
            RunAlgor("NAGLOWEK1", 0);

            raport_dp2 = ToInt(LengthText(Kryteria, "Verdana", 11, (int)DrukFont.Uwypuklony));

            // Centres the criteria text on x = 140. For example, a width of 60 gives x = 110, so
            // the text spans 110 to 170.
            x = 140 - raport_dp2 / 2d;

            Draw("STR", Kryteria, "Verdana", 11, (int)DrukFont.Uwypuklony, 0, 0, 0, x, 29, 0);

            x8 = "∞";

            if (zbiorczy)
            {
                DruP("z01", "Konto", "Nazwa konta   ", "Data", "Termin", "Rok", "Mc", "Reje", "Nr", "Kwota", "Saldo", "Saldo", "Dni", "Opis");
                DruP("z02", "", "Nr faktury", "faktury", "płatności", "", "", "str", "velsavik.", "faktury", "", "przetermin.", "zwłoki", "");
            }
            else
            {
                // Carry-over row showing konto_old and the values tr[0] to tr[7].
                DruP("p16", "z przeniesienia", konto_old, "", "", "", "", tr[0], tr[1], tr[2], tr[3], tr[4], tr[5], tr[6], tr[7]);

                // Each day-range label starts one past the previous limit. For example, d1 = 30
                // and d2 = 60 give "31 - 60". The last range is open-ended, using x8.
                DruP("p01", "Nazwa", "konta", "Data", "Termin", "Dni", "Il. dni", "Saldo", "Terminowe",
                    ToString(d0) + " - " + ToString(d1),
                    ToString(d1 + 1) + " - " + ToString(d2),
                    ToString(d2 + 1) + " - " + ToString(d3),
                    ToString(d3 + 1) + " - " + ToString(d4),
                    ToString(d4 + 1) + " - " + ToString(d5),
                    ToString(d5 + 1) + " - " + x8);

                DruP("p02", "Konto", "Nr faktury", "faktury", "płatności", "zwłoki", "ter.pł.", "", "", "", "", "", "", "", "");
            }
        }
    }
    #endregion
}
