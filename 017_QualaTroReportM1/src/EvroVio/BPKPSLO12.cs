/*
 * Builds a printed environmental-fee table from the rows that a database function returns for one
 * selected record. A00 starts the run: it resets the running total and the change trackers, hands
 * the step numbers 90 and 91 to RunAlgor, registers 91 and 92 as header and footer, and sorts the
 * result into t. The step numbers match A90, which opens the query, A91, which prints the title
 * and column headings, and A92. A01 then handles one row at a time, printing a group line when
 * su_g changes and blanking repeated descriptions, while summing the fee column into razem, which
 * A02 prints as the total. Init sets the cell styles for the six columns that each printed row
 * fills.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.M1.EvroVio
 {
    public class BPKPSLO12 : QualaTro.Algor.ReportBase
    {

       /// <summary>
       /// The select-list positions fix the t[0]..t[6] indexes read in A01, so reordering columns
       /// here must be mirrored there. The coalesce calls turn a missing opis or su_g into an empty
       /// string and a missing fee into 0, so the comparisons and the sum in A01 never get null
       /// from those columns. Rows come ordered by su_g first, then ident, then opis_rp.
       /// </summary>
       public void A90()
       { s1=@"select x.ident,
					coalesce(x.opis,''),
					x.opis_rp,
					x.zurz_pal,
					x.stawka,
					coalesce(x.pd,0),
					coalesce(x.su_g,'')
		from zallelor_sl_oplatsrod_o_rap( :PKPSLO12.id::bigint ) as x
					(ident integer,
					opis character varying,
					opis_rp text,
					zurz_pal numeric,
					stawka numeric,
					pd numeric,
					su_g character varying) order by su_g,ident,opis_rp ";
        SqlSetCommand(s1);
        SqlOpenQuery(0);

       }

       /// <summary>
       /// Prints the title block and the two-line column heading that A00 registers as the page
       /// header.
       /// </summary>
       public void A91()
       {raport_strona = true;
        raport_move = true;
        raport_nazwa = "Opłata środowiskowa";
        raport_selekcja = true;
        raport_nazwa_rm1="";
        raport_nazwa_rm2="";
        // Runs the NAGLOWEK0 block at step 0 before the column headings are printed.
        RunAlgor("NAGLOWEK0",0);
        LineMove(1,2);
        // Each DruP call passes one style name and six cell values, one per column defined for
        // that style in Init; p01 carries the labels and p02 the units ([Mg], zł/[Mg]) beneath
        // them.
        DruP ("p01","Lp.","Rodazj silnika (pozycja)","Rodzaj","Zużyte paliwo","Stawka za","Wyliczony");
        DruP ("p02"," ","                          ","paliwa","[Mg]         ","zł/[Mg]    ","podatek  ");
       }
       /// <summary>
       /// Registered as the footer in A00; it only sets x and prints nothing.
       /// </summary>
       public void A92()
       {x=1;
       }
       /// <summary>
       /// Zeroes razem and clears the four trackers to empty strings. Because of this, a first row
       /// whose su_g is empty prints no group line, and a first row whose opis is empty is printed
       /// with its ident and opis cells blank.
       /// </summary>
       public void A00()
       {razem = 0;
        opis_old = "";
        opis_new = "";
        dzial_old = "";
        dzial_new = "";
 
        // The query is opened through step 90 before the header and footer are registered and
        // before any rows are sorted.
        raport = "BPKPSLO12"; RunAlgor(raport,90);RunAlgor(raport,91);Header(raport,91);Footer(raport,92);poc_rap="";

        TOrder= Tabl(0);
        TKumul= Tabl(0);


        // Sorting is given the name "t", which is the array that A01 reads as the current row.
        SqlSorti("t",TOrder,TKumul);

       }
       /// <summary>
       /// Called once per result row. Take two rows with su_g "A", ident 1, opis "X" and fees 10
       /// and 5. The first prints a p05 line "A", then a full p03 row with 1 and X. The second
       /// prints a p03 row with those two cells blank. After both rows razem is 15.
       /// </summary>
       public void A01()
       {
            opis_new = t[1];
            dzial_new = t[6];
            // A new su_g value prints a p05 group line, with the value in the third column, ahead
            // of that value's first data row.
            if( dzial_new != dzial_old)
            {dzial_old = dzial_new;
              DruP("p05","","",t[6],"","","");}
            // Only the first of consecutive rows with equal opis shows ident and opis; the
            // following rows leave those two cells empty.
            if( opis_new != opis_old)
            {opis_old = opis_new;
              DruY ("p03",t[0],t[1],t[2],t[3],t[4],t[5]);}
            else
              DruY ("p03","","",t[2],t[3],t[4],t[5]);
            // t[5] is the fee column, coalesced to 0 in the query, so a row without a fee adds
            // nothing.
            razem = razem + t[5];

       }

       /// <summary>
       /// Prints the closing total row, with "RAZEM:" in the fifth cell and the sum built by A01 in
       /// the sixth.
       /// </summary>
       public void A02()
       {
                DruP("p04"   ,"","","","","RAZEM:",razem);
       }

       public void A99()
       {x=1;
       }

       /// <summary>
       /// Styles each named row used by DruP and DruY, six cells per style in the same order as the
       /// printed values, then applies row formatting and borders.
       /// </summary>
       public override void Init ()
       {  Rtf("p00","4X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
          Rtf("p00","33X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
          Rtf("p00","17X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
          Rtf("p00","18X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
          Rtf("p00","14X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
          Rtf("p00","13X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Red,KnownColor.Red,KnownColor.White);

          // The heading rows p01 and p02 use identical cell settings, with the second column
          // left-aligned and the rest centred.
          Rtf("p01","4X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p01","33X",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p01","17X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p01","18X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p01","14X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p01","13X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

          Rtf("p02","4X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p02","33X",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p02","17X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p02","18X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p02","14X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p02","13X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

          // In the data row the last three cells are right-aligned, and the second cell uses "33Y"
          // where the other styles use "33X".
          Rtf("p03","4X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p03","33Y",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p03","17X",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p03","18X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p03","14X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p03","13X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

          // The total row passes false for its first three cells and uses the bold font in all but
          // the first, unlike the data row.
          Rtf("p04","4X",Fonts.Arial8,Alignment.MiddleCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p04","33X",Fonts.Arial8Bold,Alignment.MiddleLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p04","17X",Fonts.Arial8Bold,Alignment.MiddleLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p04","18X",Fonts.Arial8Bold,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p04","14X",Fonts.Arial8Bold,Alignment.MiddleLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p04","13X",Fonts.Arial8Bold,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

          // The group line uses the 12-point font, bold from the second cell on.
          Rtf("p05","4X",Fonts.Arial12,Alignment.MiddleCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p05","33X",Fonts.Arial12Bold,Alignment.MiddleLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p05","17X",Fonts.Arial12Bold,Alignment.MiddleCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p05","18X",Fonts.Arial12Bold,Alignment.MiddleCenter,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p05","14X",Fonts.Arial12Bold,Alignment.MiddleLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("p05","13X",Fonts.Arial12Bold,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

          // P00 and P03 repeat the cell settings of p00 and p03 under upper-case names; P03
          // differs from p03 only in the second argument of FormatRow (0 instead of 1).
          Rtf("P00","4X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
          Rtf("P00","33X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
          Rtf("P00","17X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
          Rtf("P00","18X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
          Rtf("P00","14X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
          Rtf("P00","13X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Red,KnownColor.Red,KnownColor.White);

          Rtf("P03","4X",Fonts.Arial8,Alignment.MiddleCenter,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("P03","33Y",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("P03","17X",Fonts.Arial8,Alignment.MiddleLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("P03","18X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("P03","14X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
          Rtf("P03","13X",Fonts.Arial8,Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

          SeparatorBeforeFirstColumn("p04",false);
          FormatRow("p01",2,0,0,0,4,Fonts.CourierNew12,KnownColor.Black);
          TopBorder("p01",0,6,0,4,KnownColor.Black);
          BottomBorder("p01",0,6,0,4,0,KnownColor.Black);

          FormatRow("p02",1,0,0,0,4,Fonts.CourierNew12,KnownColor.Black);
          TopBorder("p02",0,6,0,4,KnownColor.Black);
          BottomBorder("p02",0,6,0,4,0,KnownColor.Black);

          FormatRow("p03",1,0,0,0,4,Fonts.CourierNew12,KnownColor.Black);
          TopBorder("p03",0,6,0,4,KnownColor.Black);
          BottomBorder("p03",0,6,0,4,0,KnownColor.Black);

          FormatRow("P03",0,0,0,0,4,Fonts.CourierNew12,KnownColor.Black);
          TopBorder("P03",0,6,0,4,KnownColor.Black);
          BottomBorder("P03",0,6,0,4,0,KnownColor.Black);

          FormatRow("p04",1,0,0,0,4,Fonts.CourierNew12,KnownColor.Black);
          // The total row's top and bottom borders start at 4, where the other rows start at 0.
          TopBorder("p04",4,6,0,4,KnownColor.Black);
          BottomBorder("p04",4,6,0,4,0,KnownColor.Black);

          FormatRow("p05",0,0,0,0,4,Fonts.CourierNew12,KnownColor.Black);
          TopBorder("p05",0,6,0,4,KnownColor.Black);
          // The group line's bottom border starts at 4, while its top border starts at 0.
          BottomBorder("p05",4,6,0,4,0,KnownColor.Black);
       }

   }
 }
