/*
 * Sets the report flags and title lines, runs NAGLOWEK0, draws a NIP line built from KONTR, and
 * prints two column-header rows whose wording depends on syntet.
 */
using System.Drawing.Printing;

using QualaTro.Algor;

namespace QualaTro.Report.F1.RozPln
{
    public partial class KONTRROZFAK : ReportBase
    {
        public void A91()

            { raport_strona = true;
              raport_move = true;
              raport_nazwa = "Zestawienie faktur nierozliczonych";
              raport_selekcja = true;
              raport_nazwa_rm1 = "na dzień "+dzien;
              raport_nazwa_rm2 = "";
              // The title fields are all assigned before NAGLOWEK0 runs.
              RunAlgor("NAGLOWEK0",0);
              Draw("STR",
               "NIP: " + KONTR[2] + " "+ KONTR[0],
                "Verdana",10,1,0,0,0,10,35,0);
              LineMove(1,15);
              // With syntet set, the term heading and the second row's year, month, register,
              // c_za, description and term cells are left blank.
              if(syntet)
                  { DruP(new string[] { "p21","","Konto","","","","Nazwa","","        ","Kwota","Kwota","Saldo"});
                  DruP(new string[] { "p22","NZ","   ","  ","   ","","          ","    ","        ","faktury","zapłaty","faktury"});
                  }
              else
              { DruP(new string[] { "p21","","Konto","","","","Nazwa","","Termin","Kwota","Kwota","Saldo"});


              DruP("p22", "NZ", "Rok","Mc","Rej",c_za,"Nr faktury","Opis","płatności", "faktury", "zapłaty", "faktury");
              }
            }

    }
}
