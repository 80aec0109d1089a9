/*
 * Lists the ka_legit_ochr records of one rodzaj, each joined to its ka_perso row. A00 is the entry
 * point: it names the report, runs A90 to open the query, sets the header, resets the row counter
 * and passes the result through SqlSorti into the row array t. A01 prints one line from t and
 * numbers it with lp. A91 fills the title and the two header lines, and Init declares the cell
 * formats for rows p21, p22, p00 and p01.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.KaOchrona
{
    public class BHR07BDRU2 : ReportBase
    {
        public void A90()
        {
            // The seven selected columns land in t as t[0] to t[6]. The third column takes nr_prac
            // when zlepr is 'P' and nr_zlec for any other value, so a row with zlepr 'Z' shows its
            // nr_zlec. The rodzaj filter sits inside quotes, so it is compared as text.
            s1 =
@"SELECT
            			numer,
            			zlepr,
            			case when zlepr='P' then nr_prac else nr_zlec end as numer,
            			nazwisko,
            			imie,
            			d_wydania,
            			d_zdania
            	  FROM ka_legit_ochr l
            	  JOIN ka_perso p ON p.id = l.id_ka_perso
            	  WHERE l.rodzaj = ':HR07B.rodzaj'";
            // The command must be set before query 0 is opened, and A00 needs this query open
            // before it calls SqlSorti.
            SqlSetCommand(s1);
            SqlOpenQuery(0);
        }
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Wykaz legitymacji";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0");
            // The two header rows stack, so each column title spans two lines, such as "Data" over
            // "wydania". Each row passes six values, which match the six cells Init defines for
            // p21 and p22.
            DruP("p21", "L.p.", "Numer", "Nr  ", "Nazwisko i imię", "Data   ", "Data  ");
            DruP("p22", "    ", "     ", "ewid", "               ", "wydania", "zdania");
        }
        public void A00()
        {
            raport = "BHR07BDRU2";
            A90();
            Header(raport, 91);
            // lp is reset before the rows are handled because A01 adds one for each printed line,
            // so the first line shows 1.
            lp = 0;
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }
        public void A01()
        {
            lp = lp + 1;
            // Six cells are filled from seven columns. t[1] and t[2] are joined with a space into
            // the Nr ewid cell, and t[3] and t[4] into the name cell. The dates t[5] and t[6] go
            // to the two date-formatted cells.
            DruP("p01", lp, t[0], t[1] + " " + t[2], t[3] + " " + t[4], t[5], t[6]);
        }
        public override void Init()
        {
            // Each row gets six Rtf calls, one per cell, in the order DruP passes its values. The
            // widths 3, 6, 8, 36, 10 and 10 must stay in step with those values.
            Rtf("p21", "3X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p21", "6X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p21", "8X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p21", "36X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p21", "10X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p21", "10X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p22", "3X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p22", "6X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p22", "8X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p22", "36X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p22", "10X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p22", "10X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            // p00 uses red text, and its last two cells take the same date format as p01.
            Rtf("p00", "3X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "6X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "36X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "Add.MM.yyyy", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "Add.MM.yyyy", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // The counter cell is right-aligned, while the text cells are left-aligned.
            Rtf("p01", "3X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "36X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01, p21 and p22 get identical TopBorder and BottomBorder calls. Their FormatRow
            // calls differ in the first argument (4, 2 and 1), and p01 also differs in the fourth.
            FormatRow("p01", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 6, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 6, 0, 2, 0, KnownColor.Black);
            FormatRow("p21", 2, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p21", 0, 6, 0, 2, KnownColor.Black);
            BottomBorder("p21", 0, 6, 0, 2, 0, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p22", 0, 6, 0, 2, KnownColor.Black);
            BottomBorder("p22", 0, 6, 0, 2, 0, KnownColor.Black);
        }
    }
}
