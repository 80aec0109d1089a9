/*
 * Builds the heading of the interest-note summary report: it sets the paging and selection flags,
 * runs the header matching the page orientation, draws a centred date line for rodz_fakt "b", then
 * prints two column-heading rows.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiNotaodset
{
    public partial class NOTAODSET : ReportBase
    {
        public void A94()
        {
              raport_strona = true;
              raport_move = true;
              raport_nazwa = "Zestawienie not odsetkowych";
              raport_selekcja = true;
              raport_nazwa_rm1 = "";
              raport_nazwa_rm2 = "";
              // Orientation 1 selects NAGLOWEK1, and any other value selects NAGLOWEK0.
              if (orientacja == 1)
              {
                  this.RunAlgor("NAGLOWEK1", 0) ;
              }
              else
              {
                  this.RunAlgor("NAGLOWEK0", 0) ;
              };
              if (rodz_fakt == "b")
              {
                  if (!IsEmpty(d_raportu))
                  {
                      opis = "odsetki naliczone na dzień " + ToString(Format(d_raportu, "dd.MM.yyyy")) + " r.";
                      // Centres the text across a width of 210, so a text width of 50 gives x =
                      // (210 - 50) / 2 = 80.
                      x = (210 - ToInt(LengthText(opis, "Verdana", 12, 0))) / 2d;
                      Draw("STR", opis, "Verdana", 12, 0, 0, 0, 128, x, 27, 0);
                  }
                  else
                  {
                      // dzien is used only when d_raportu is empty, and if both are empty no date
                      // line is drawn.
                      if (!IsEmpty(dzien))
                      {
                          opis = "odsetki naliczone na dzień " + ToString(Format(dzien, "dd.MM.yyyy")) + " r.";
                          x = (210 - ToInt(LengthText(opis, "Verdana", 12, 0))) / 2d;
                          Draw("STR", opis, "Verdana", 12, 0, 0, 0, 128, x, 27, 0);
                      };
                  };
              };
              LineMove(1, 5);
              // The p21 and p22 rows stack, so each heading reads as two lines.
              DruP("p21", "Lp.", "Numer  ", c_kw1, "Data   ", "Termin   ", "Data   ", "Dni ", "Kwota  ");
              DruP("p22", "   ", "faktury", c_kw2, "faktury", "płatności", "zapłaty", "zwł.", "odsetek");
        }
    }
}
