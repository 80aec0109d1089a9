/*
 * Builds a report listing pay grade categories with monthly and hourly rate ranges and a status
 * flag. A00 sets the shared row counter p1 and the report name, passes the numbers 90 and 91
 * (matching A90 and A91) to RunAlgor and Header, and sets up sorting of the result rows held in t.
 * A90 supplies and opens the query, and A91 sets header flags and prints two header rows. A01 then
 * prints one numbered body row per record, so p1 must be 1 before its first call. Init registers
 * the named cell layouts ("n01", "n02", "p01" and others) that the DruP calls in A91 and A01 refer
 * to.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrSlowniki
{
  public class BHS06DRU : ReportBase
  {
    /// <summary>
    /// Sets the report query and opens it; the column order here fixes the t[0]..t[5] indexes that
    /// A01 reads.
    /// </summary>
    public void A90()
    {
      // coalesce turns a NULL status into false, so A01 sees only true or false in t[5], and a
      // NULL prints as "F". The rows come from the :select token rather than a named table and are
      // ordered by katza, which is column 0.
      s1 = @" SELECT katza,
            			   k_mc_od,
            			   k_mc_do,
            			   k_g_od,
            			   k_g_do,
            			   coalesce(status,false)
                    FROM :select
            	    ORDER BY katza";

      SqlSetCommand(s1);
      SqlOpenQuery();
    }

    /// <summary>
    /// Header step, reached through Header(raport, 91) in A00; it sets the header flags before
    /// RunAlgor draws the common title block.
    /// </summary>
    public void A91()
    {
      //=================
      // -Naglowek Raportu
      //=================
      raport_strona = true; // czy raport powinien byc numerowany
      raport_move = true;
      raport_nazwa = "Wykaz kategorii zaszeregowania";
      raport_selekcja = true; // czy ma drukowac dane dotyczące wykonania raportu
      raport_nazwa_rm1 = "";
      raport_nazwa_rm2 = "";
      // The flags and names above are assigned before this call, so NAGLOWEK0 runs after they are
      // set.
      RunAlgor("NAGLOWEK0", 0);

      // The first of two header rows; each DruP passes seven texts, one for each of the seven
      // column widths registered for "n01" in Init (4, 14, four of 13, and 7).
      DruP("n01", "Lp.", "Kategoria", "Stawka ", " miesięczna ", "Stawka ", "godzinowa", "Status");
      // The second header row puts the second line under each heading, so column 2 reads
      // "Kategoria / zaszeregowania" and columns 3 to 6 read "od" or "do" under the monthly and
      // hourly rate headings.
      DruP("n02", " ", "zaszeregowania", " od", " do", " od", " do", "");
    }

    /// <summary>
    /// Start-up step; it fixes the report name used for both the query and header calls and sets up
    /// how rows in t are sorted.
    /// </summary>
    public void A00()
    {
      // Row number shown in the "Lp." column; A01 prints it and then adds one, so rows read 1, 2,
      // 3 and so on.
      p1 = 1;
      raport = "BHS06DRU"; RunAlgor(raport, 90);
      Header(raport, 91);
      tp = Tabl(2, 3, 4);
      // TOrder and TKumul are both built from column 0 (katza), the same column the SQL orders by.
      TOrder = Tabl(0);
      TKumul = Tabl(0);
      SqlSorti("t", TOrder, TKumul);
    }

    /// <summary>
    /// Runs once per result row: it turns the status into a one-letter text, prints the row with
    /// the running number, and moves the counter on.
    /// </summary>
    public void A01()
    {
      // t[5] is overwritten in place, so after this step it holds "T" or "F" instead of a boolean.
      // For example, a status of true prints "T", and false or a NULL status prints "F".
      if (t[5] == true)
        t[5] = "T";
      else
        t[5] = "F";

      // Seven values go into the seven "p01" columns: number, category, monthly from and to,
      // hourly from and to, and status.
      DruP("p01", p1, t[0], t[1], t[2], t[3], t[4], t[5]);
      p1 = p1 + 1;
    }

    /// <summary>
    /// Registers each named layout cell by cell: each Rtf call adds one column with its width,
    /// font, alignment and colours. The "n" and "p" layouts have seven columns totalling 77 width
    /// units, and the "x" layouts have three totalling 85.
    /// </summary>
    public override void Init()
    {
      Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left|Alignment.Rowspan, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left | Alignment.Rowspan, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Left | Alignment.Rowspan, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Right|Alignment.Rowspan, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Right|Alignment.Rowspan, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Right|Alignment.Rowspan, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Center|Alignment.Rowspan, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Right|Alignment.Rowspan, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Left | Alignment.Rowspan, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Center|Alignment.Rowspan, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Right|Alignment.Rowspan, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Center|Alignment.Rowspan, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Center|Alignment.Rowspan, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left|Alignment.Rowspan, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Left|Alignment.Rowspan, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("n00", "4X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("n00", "14X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("n00", "13X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("n00", "13X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("n00", "13X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("n00", "13X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("n00", "7X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("n01", "4X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("n01", "14X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      // In "n01", columns 3 and 5 use Colspan and columns 4 and 6 use Rowspan, while "n02" uses
      // plain right alignment for the same columns.
      Rtf("n01", "13X", Fonts.CourierNew10, Alignment.Colspan, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("n01", "13X", Fonts.CourierNew10, Alignment.Rowspan, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("n01", "13X", Fonts.CourierNew10, Alignment.Colspan, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("n01", "13X", Fonts.CourierNew10, Alignment.Rowspan, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("n01", "7X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("n02", "4X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("n02", "14X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("n02", "13X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("n02", "13X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("n02", "13X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("n02", "13X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("n02", "7X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      // "p00" has the same widths as "p01" but is red, while A01 prints with the black "p01".
      Rtf("p00", "4X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "14X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "13X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "13X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "13X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "13X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "7X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p01", "4X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "14X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "13X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "13X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "13X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "13X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "7X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // Applies only to the "x04" layout, the one registered with false in place of the true
      // passed for "x00" to "x03".
      SeparatorBeforeFirstColumn("x04", false);

      //format   liczba_kolumn|do, lewy_index, prawy_index, pionowy_index|do|separator
      // format, stretch i dosunięcie do prawej
      FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      //gora,  format, inda,indto, top/bottom, spacja, color
      TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
      //dol,  format, inda,indto, missing component, spacja, color
      BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

      // "x02" and "x03" get zero counts and spacing, unlike "x01" and "x04", and they have no
      // border calls.
      FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

      FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

      // naglowki
      FormatRow("n01", 2, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
      // Header borders run from index 0 to 7, covering all seven header columns, and use the same
      // black colour as the header row format.
      TopBorder("n01", 0, 7, 0, 1, KnownColor.Black);
      BottomBorder("n01", 0, 7, 0, 1, 0, KnownColor.Black);
      FormatRow("n02", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("n02", 0, 7, 0, 1, KnownColor.Black);
      BottomBorder("n02", 0, 7, 0, 1, 0, KnownColor.Black);

      //format,licznik_kolumn,lewy_index,prawy_index,pionowy_index,pionowy_rowspan, kolory(bg, bgbr, fore)
      FormatRow("p01", 4, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
      //górna/dolna, format, indf, indk, grubość kreski (0-4)
      TopBorder("p01", 0, 7, 0, 0, KnownColor.Black);
      //górna/dolna, format, indf, indk, missing component, grubość kreski (0-4)
      BottomBorder("p01", 0, 7, 0, 0, 0, KnownColor.Black);
    }
  }
}
