/*
 * Ends a report section: prints the Razem totals row, adds kw_nal and kw_zob to the running rkw
 * totals, prints Slownie lines chosen by n_z, runs A71, and draws the RTF2 block only when druk1
 * is false.
 */
namespace QualaTro.Report.F1.FiSalda
{
  using System.Drawing.Printing;
  using QualaTro.Algor;

  public partial class SALDAPOTW0 : ReportBase
  {
    public void A02() // MAIN ...
    {
        LineMove(-1, "p03" );
        DruP("p03", "", "", "", "", "", "", "", "" );

        DruP("p02", "", "", "", "", "Razem", "", kw_nal, kw_zob);

        LineMove(1, 5);
        rkw_nal = rkw_nal + kw_nal;
        rkw_zob = rkw_zob + kw_zob;

        { if ( n_z != "Z" )
          DruY("e03", "Słownie należności  :",  "" , Slownie( kw_nal )); 
          // With n_z equal to "Z" only this line prints, with "N" only the line above prints, and
          // any other value prints both.
          if ( n_z != "N" )
          DruY("e03", "Słownie zobowiązania:", "" , Slownie( kw_zob )); 
        }

        abcNADRUK = "B";
        A71();  // szablon RTF

        if ( druk1 == false )
        { Param( "RTF2" + c_kontr, Osoba[0], Osoba[1] );
          Draw( "RTF", 5, 0, 185, 5, "RTF2", "RTF2_POLA", "RTF2" + c_kontr );
        }
    }  // MAIN ...
  }
}
