/*
 * Prints the closing section of a stock-count report: the total rows, an optional retail-price
 * total, the position where the count ended, and the signature block for the counting committee
 * and the person materially responsible.
 */
namespace QualaTro.Report.M1.MgInw
    {
    public partial class MI03DRU01
        : QualaTro . Algor . ReportBase
      {
        public  void A02 ( )
          {
            this . DruP ( "p05", "", "", "RAZEM", "", this . suma, "", this . suma_w ) ;
            // The retail-price total row is printed only when element 9 of t is true, and it
            // passes suma3_w where the plain total passes suma_w.
            if ( this . t [ 9 ] )
              {
                this . DruP ( "p06", "", "", "RAZEM W CENACH DETALICZNYCH", "", this . suma, "", this . suma3_w ) ;
              }
            // The value of lpa1 is written after the text for the last counted position.
            this . DruP ( "s01", "", "Spis zakończono na pozycji " + ToString ( this . lpa1 ), "", "", "" ) ;
            this.p1 = 0;
            this.LineMin(7, "s01");
            this.LineMove(2, "s01");
            this.DruP("s01", "", "Podpis komisji inwentaryzacyjnej/ zespołu spisowego", "", "Podpis osoby materialnie odpowiedzialnej", "");
            this.DruP("s01", "", "Przewodniczący", ". . . . . . . . . . . . . . . . . . . .", " . . . . . . . . . . . . . . . . . . . . .", "");
            this.DruP("s01", "", "Członkowie    ", ". . . . . . . . . . . . . . . . . . . .", "");
            this.DruP("s01", "", " ", ". . . . . . . . . . . . . . . . . . . .", "");
            this.DruP("s01", "", " ", ". . . . . . . . . . . . . . . . . . . .", "");
            }
        public void
        A99()
          {
                x = 1;
          }
          }
      }
