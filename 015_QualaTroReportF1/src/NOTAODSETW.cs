/*
 * Sets the report's page and selection parameters, runs the NAGLOWEK0 algorithm, then prints an
 * optional date line and a two-row column header.
 */
using QualaTro.Algor;


namespace QualaTro.Report.F1
{
    namespace FiNotaodsEuro
    {
        public partial class NOTAODSETW : ReportBase
        {
            /// <summary>
            /// The steps run in this order: parameters, then RunAlgor, then the date line, then
            /// both header rows.
            /// </summary>
            public void A94()
            {
                // ____________________ ПАРАМЕТРИ
                raport_strona = true;
                raport_move = true;
                raport_nazwa = "Zestawienie not odsetkowych";
                raport_selekcja = true;
                raport_nazwa_rm1 = "";
                raport_nazwa_rm2 = "";

                // ____________________ ПОДГОТОВКА ДАННЫХ
                RunAlgor("NAGLOWEK0");

                // ____________________ ТЕЛО ОТЧЕТА
                if (rodz_fakt == "b")
                {
                    // When rodz_fakt is "b", the date line uses d_raportu if it is set and falls
                    // back to dzien otherwise, formatted as dd.MM.yyyy.
                    if (!IsEmpty(d_raportu))
                    {
                        Draw("STR", "odsetki naliczone na dzień " + ToString(Format(d_raportu, "dd.MM.yyyy")) + " r.", "Verdana", 12, 0, 0, 0, 128, 65, 37, 0);
                    }
                    else Draw("STR", "odsetki naliczone na dzień " + ToString(Format(dzien, "dd.MM.yyyy")) + " r.", "Verdana", 12, 0, 0, 0, 128, 65, 37, 0);
                }
                LineMove(1, 5);
                // p21 and p22 print the upper and lower halves of each column caption, so their
                // arguments must stay aligned position by position.
                DruP("p21", "Lp.", "Numer  ", "Data   ", "Termin   ", "Data   ", "Dni ", c_kw1, "Kwota zł", c_kw1w, "Kwota $","Sym.", "Data ", "T", "Kurs");
                DruP("p22", "   ", "faktury", "faktury", "płatności", "zapłaty", "zwł.", c_kw2, "odsetek ", c_kw2w, "odsetek", "wal.", "kursu", " ", "wal.");
            }
        }
    }
}
