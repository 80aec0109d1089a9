/*
 * Defines a report that lists ordered records with a number, a name and a status flag printed as
 * "T" or "F". A00 sets the report name and row counter, hands the numbers 90 and 91 to RunAlgor
 * and Header, and builds tables for SqlSorti. A90 opens the query, A91 sets the report flags and
 * title and prints the three column captions, and A01 prints one record from t. Init sets up the
 * p21, p00, p01 and p02 row templates that those print calls name.
 */
using Microsoft.CSharp;
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.H1.HrSlowniki 
{
    public class BHS08DRU : ReportBase
    {
        public void A90 ()
        {
            // The coalesce turns a null status into false, so A01 always tests a boolean, and
            // ORDER BY lporz fixes the printed order.
            s1 = @" SELECT
            			lporz,
            			nazwa,
            			coalesce(status,false)
                    FROM :select
            	    ORDER BY lporz";

            SqlSetCommand (s1);
            SqlOpenQuery ();
        }

        public void A91 ()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Sposoby rozwiązania umowy o pracę";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";

            // The header algorithm runs before the caption row, so the captions come after
            // whatever NAGLOWEK0 prints.
            RunAlgor ("NAGLOWEK0", 0);
            DruP ("p21", "Lp.", "Nazwa", "Status");
        }

        public new void A00 ()
        {
            p1 = 1;
            raport = "BHS08DRU";

            RunAlgor (raport, 90);
            Header (raport, 91);

            tp = Tabl (2, 3, 4);
            TOrder = Tabl (0);
            TKumul = Tabl (0);

            SqlSorti ("t", TOrder, TKumul);

            kon_rap = "Koniec raportu";
        }

        public void A01 ()
        {
            // Only a true status prints "T"; false, including a coalesced null, prints "F".
            if (t [2] == true)
                t [2] = "T";
            else
                t [2] = "F";

            // Each record prints a p01 row, then LineMove(-1, "p01"), then an empty p02 row, in
            // that order.
            DruY ("p01", t [0], t [1], t [2]);
            LineMove (-1, "p01");
            DruP ("p02", "", "", "");
            // p1 starts at 1 in A00 and goes up once per record, so after three records it is 4.
            p1 += 1;
        }

        public override void Init() 
        {
            // Each template gets three cells 4, 68 and 5 wide, one for each value passed to DruP
            // and DruY; header cells are navy.
            Rtf ("p21", "4X", Fonts.CourierNew10, Alignment.Left, 
                true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);

            Rtf ("p21", "68X", Fonts.CourierNew10, Alignment.Left, 
                true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);

            Rtf ("p21", "5X", Fonts.CourierNew10, Alignment.Left, 
                true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);

            Rtf ("p00", "4X", Fonts.CourierNew10, Alignment.Left, 
                true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // For p00, p01 and p02 the middle cell is "68Y" and right-aligned, while p21 uses a
            // left-aligned "68X".
            Rtf ("p00", "68Y", Fonts.CourierNew10, Alignment.Right, 
                true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf ("p00", "5X", Fonts.CourierNew10, Alignment.Left, 
                true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf ("p01", "4X", Fonts.CourierNew10, Alignment.Left, 
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf ("p01", "68Y", Fonts.CourierNew10, Alignment.Right, 
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf ("p01", "5X", Fonts.CourierNew10, Alignment.Left, 
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf ("p02", "4X", Fonts.CourierNew10, Alignment.Left, 
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf ("p02", "68Y", Fonts.CourierNew10, Alignment.Right, 
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf ("p02", "5X", Fonts.CourierNew10, Alignment.Left, 
                true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            FormatRow ("p01", (int)SzablonType.PozycjaNormalna, 0, 0, 0, 0, 
                Fonts.CourierNew12, KnownColor.Black);

            TopBorder ("p01", 0, (int)Border.BSingle, 0, 0, KnownColor.Black);
            BottomBorder ("p01", 0, (int)Border.BSingle, 0, 0, 0, KnownColor.Black);

            FormatRow ("p02", (int)SzablonType.Trailer, 0, 0, 0, 0, 
                Fonts.CourierNew12, KnownColor.Black);

            TopBorder ("p02", 0, (int)Border.BSingle, 0, 0, KnownColor.Black);
            BottomBorder ("p02", 0, (int)Border.BSingle, 0, 0, 0, KnownColor.Black);

            FormatRow ("p21", (int)SzablonType.Naglowek, 0, 0, 1, 1, 
                Fonts.CourierNew12, KnownColor.Black);

            TopBorder ("p21", 0, (int)Border.BSingle, 0, (int)Border.BSingle, KnownColor.Black);
            BottomBorder ("p21", 0, (int)Border.BSingle, 0, (int)Border.BSingle, 0, KnownColor.Black);
        }
    }
}
