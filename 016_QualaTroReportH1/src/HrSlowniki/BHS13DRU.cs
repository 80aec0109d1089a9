/*
 * Prints a dictionary of ZUS codes, with each code's positions listed beneath it. A00 names the
 * report and opens the query through A90. It then prints the header and passes the rows to
 * SqlSorti with empty order and total tables. A91 sets the page, title and selection flags and
 * prints the two-line column heading. A01 turns the current row t into either a bold code line or
 * a position line, and Init defines the row styles they print with.
 */
using System;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrSlowniki {
    public class BHS13DRU : ReportBase {

        public void A90() {
// The second branch of the UNION adds one extra row per code with '%%%' as its position code. A01
// uses that marker to print the code itself, while the joined rows print its positions. The outer
// ORDER BY kod, pkod keeps each code's rows together.
s1 =    @"SELECT
            		kod,
            		opis,
            		status,
            		coalesce(pkod,''),
            		popis,
            		pstatus
            	   FROM (
                   		(SELECT
            					sl.kod,
            					sl.opis,
            					sl.status,
            					poz.kod as pkod,
            					poz.opis as popis,
            					poz.status as pstatus
            		      FROM ka_zus_kod sl
            		      JOIN ka_zus_kod_poz poz ON poz.id_ka_zus_kod = sl.id 
                          ORDER BY sl.kod)
                 		  UNION ALL
            			  (SELECT
            					sl.kod,
            					sl.opis,
            					sl.status,
            					'%%%' as pkod,
            					'' as popis,
            					false as pstatus
            		       FROM ka_zus_kod sl)
            			)aa
            	  ORDER BY kod, pkod";
SqlSetCommand(s1);

            SqlOpenQuery(0);
        }

        public void A91() {
raport_strona  =true;
raport_move    =true;
raport_nazwa   ="Słownik ZUS";
raport_selekcja=true;
raport_nazwa_rm1="";
raport_nazwa_rm2="";
            RunAlgor("NAGLOWEK0",0);
                DruP( new String[] {"p21","Kod     ","Kod pozycji","Opis","Status"} );
                DruP( new String[] {"p22","słownika","           ","    ","      "} );
        }
        public void A00() {
            raport = "BHS13DRU";
            A90();

            Header(raport,91);
            TOrder   = Tabl(0);
            TKumul   = Tabl(0);
            SqlSorti("t",TOrder,TKumul);
        }

        public void A01() {
            // t holds the six selected columns in query order, so t[3] is the position code and
            // t[0] to t[2] are the code's own fields.
            if( t[3] == "%%%" ) {
    DruP("p01",t[0],"",t[1],t[2]);
            }
            else {
    // Position lines leave the first cell empty so that they sit under the code line printed for
    // the same kod.
    DruP("p02","",t[3],t[4],t[5]);
            }
        }

        public override void Init() {
// Each style has four cells whose widths sum to 82 (10+14+52+6). p01 moves one unit from the
// second cell to the third (13+53) and keeps the same total.
Rtf("p21","10X",Fonts.CourierNew10,Alignment.center); 
Rtf("p21","14X",Fonts.CourierNew10,Alignment.center); 
Rtf("p21","52X",Fonts.CourierNew10,Alignment.center);
Rtf("p21", "6X",Fonts.CourierNew10,Alignment.left); 
Rtf("p22","10X",Fonts.CourierNew10,Alignment.center); 
Rtf("p22","14X",Fonts.CourierNew10,Alignment.center); 
Rtf("p22","52X",Fonts.CourierNew10,Alignment.center);
Rtf("p22", "6X",Fonts.CourierNew10,Alignment.left); 
Rtf("p00","10X",Fonts.CourierNew10,Alignment.center,true,KnownColor.Red,KnownColor.Red); 
Rtf("p00","14X",Fonts.CourierNew10,Alignment.center,true,KnownColor.Red,KnownColor.Red); 
Rtf("p00","52X",Fonts.CourierNew10,Alignment.center,true,KnownColor.Red,KnownColor.Red);
Rtf("p00", "6X",Fonts.CourierNew10,Alignment.left, true, KnownColor.Red, KnownColor.Red);
Rtf("p01","10X",Fonts.CourierNew10Bold,Alignment.center,false,KnownColor.Black,KnownColor.Black);
Rtf("p01","13X",Fonts.CourierNew10Bold,Alignment.left);    
Rtf("p01","53X",Fonts.CourierNew10Bold,Alignment.center);
Rtf("p01", "6X",Fonts.CourierNew10Bold,Alignment.left);    
Rtf("p02","10X",Fonts.CourierNew10,Alignment.center,false);
Rtf("p02","14X",Fonts.CourierNew10,Alignment.center); 
Rtf("p02","52X",Fonts.CourierNew10,Alignment.center);
Rtf("p02", "6X",Fonts.CourierNew10,Alignment.left); 

// The heading and both data styles get top and bottom borders with the same 0,4 arguments.
FormatRow("p21",2);
TopBorder("p21",0,4);
BottomBorder("p21",0,4);
FormatRow("p22",1);
TopBorder("p22",0,4);
BottomBorder("p22",0,4);
FormatRow("p01",4);
TopBorder("p01",0,4);
BottomBorder("p01",0,4);
FormatRow("p02",4);
TopBorder("p02",0,4);
BottomBorder("p02",0,4);    
        }    

    }
}
