/*
 * Prints the header of the opening-balance correction report: it sets the report flags and names,
 * runs NAGLOWEK0, prints either the current account or a start line, and then prints two
 * column-heading rows.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlKorbo
{
  // KsZlKorbo
  // ( korekta bilansu otwarcia )
  public partial class KORBOZL : ReportBase
  {
    // Nagłówek raportu
    public void A91()
    {
      raport_strona = true;
      raport_move = true;
      raport_nazwa = "Korekta bilansu otwarcia";
      raport_nazwa_rm1 = nazwa_rm1;
      raport_nazwa_rm2 = nazwa_rm2;
      raport_selekcja = true;
      RunAlgor ( "NAGLOWEK0", 0 );

      // When kon_old still holds "><><", the start-of-report line is printed instead of the
      // account header.
      if ( kon_old != "><><" )
      {
        tsk [ 0 ] = kon_old;
        tsk [ 1 ] = nazwa_kon;

        // Only slots 0 and 1 are refreshed above, so tsk[3] and tsk[4] keep whatever values they
        // already hold.
        DruP ( "p05", tsk[0], "", "", "", "", "", "", "", "", "", "", "", "", "", "",
        tsk [ 3 ], tsk [ 4 ] );

        LineMove ( -1, "p02" );

        DruY ( "e02", "", "", "", "", "", tsk [ 1 ],
        "", "", "", "", "", "", "", "", "", "", "" );
      }
      else
        DruP ( "p02", "Początek raportu" );


      DruP ( "p21", "Konto", "", "", "", "", "", "Nazwa konta", "",
      "", "", "", "", "", "", "O", "Kwota", "zł" );
      DruP ( "p22", "", "Data", "Rap", "Nr", "Poz", "Sd", "Nr", "Lp", "Data VAT",
      "Nr dowodu", "Opis", "K", "S", "Os.", "", "Wn", "Ma" );
    }
  }
}
