/*
 * Builds the report template's layout in a single method, Init, by registering cell formats for
 * five header row keys, x00 to x04, and ten body row keys, p00 to p05, p10, p11, p21 and p22,
 * through Rtf on the base class. Each Rtf call passes a row key, a format string, a font, an
 * alignment, a boolean flag and three KnownColor values. Header keys get three calls each and body
 * keys get twelve. After every cell is registered, the method passes two pairs of numbers to
 * Rozmiar and Skala, then passes per-key settings to FormatRow, TopBorder and BottomBorder.
 * Nothing is computed or kept in locals: every value is a literal, so the layout changes only by
 * editing these literals.
 */
namespace QualaTro.Report.F1.RozRankingi
{
  using System.Drawing;

  /// <summary>
  /// Szablon raportu w postaci obiektu klasy <see cref="ROZLISTYRANK0"/>
  /// </summary>
  public partial class ROZLISTYRANK0 : QualaTro.Algor.ReportBase
  {
    /// <summary>
    /// Init only issues calls and returns nothing, so its whole effect is what those calls record
    /// under each row key. The key string is the only link between a cell definition here and the
    /// FormatRow and border calls at the end, so renaming a key means renaming it in both places.
    /// Header keys use CourierNew10 with DarkSlateGray for the first two colors, and body keys use
    /// Black. Every Rtf call passes White as its third color.
    /// </summary>
    public override void Init()
    {
      #region Red. 1-go wiersza tabeli nag³ówka
      // In x00 all three cells are centered and pass true for the flag. The leading numbers of the
      // three formats, 37, 5 and 43, add up to 85. Every x key repeats this same 37/5/43 split in
      // the same order, so a change to one header format has no counterpart elsewhere unless it is
      // copied to x01 through x04.
      base.Rtf( "x00", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White ); // Nagl1
      base.Rtf( "x00", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White ); // Nagl2
      base.Rtf( "x00", "43X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White ); // Nagl3
      #endregion

      #region Red. 2-go wiersza tabeli nag³ówka
      // x01 keeps x00's formats, font, flag and colors and changes only the alignment, making
      // every cell left-aligned. The trailing labels Nagl1 to Nagl3 mark the same three positions
      // in each x key.
      base.Rtf( "x01", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White ); // Nagl1
      base.Rtf( "x01", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White ); // Nagl2
      base.Rtf( "x01", "43X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White ); // Nagl3
      #endregion

      #region Red. 3-go wiersza tabeli nag³ówka
      // x02 and x03 mix alignments cell by cell. In both keys the first cell is right-aligned and
      // the second is left-aligned. The third cell is centered in x02 and right-aligned in x03.
      base.Rtf( "x02", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White ); // Nagl1
      base.Rtf( "x02", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White ); // Nagl2
      base.Rtf( "x02", "43X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White ); // Nagl3
      #endregion

      #region Red. 4-go wiersza tabeli nag³ówka
      // Only the third cell's alignment sets x03 apart from x02; formats, fonts, flags and colors
      // are identical between them.
      base.Rtf( "x03", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White ); // Nagl1
      base.Rtf( "x03", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White ); // Nagl2
      base.Rtf( "x03", "43X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White ); // Nagl3
      #endregion

      #region Red. 5-go wiersza tabeli nag³ówka
      // x04 is the only header key whose cells pass false for the flag. It is also the only key
      // named in SeparatorBeforeFirstColumn, and one of only two header keys, with x01, that get a
      // border call below.
      base.Rtf( "x04", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White ); // Nagl1
      base.Rtf( "x04", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White ); // Nagl2
      base.Rtf( "x04", "43X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White ); // Nagl3
      #endregion

      #region Wiersz symulacji wynagrodzenia
      // p21 and p22 are the only keys whose cells use Verdana10, and all of their twelve formats
      // have the nX shape. For p21 the leading numbers are 2, 4, 3, 4, 7, 13, 21, 10, 13, 13, 14
      // and 14, which sum to 118.
      base.Rtf( "p21", "2X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Numer karty (szer. 2)
      base.Rtf( "p21", "4X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Miesiac
      base.Rtf( "p21", "3X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf04
      base.Rtf( "p21", "4X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ogolny_d1
      base.Rtf( "p21", "7X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ogolny_d2
      base.Rtf( "p21", "13X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ogolny_d3 
      // From this seventh cell to the twelfth, p21 passes true for the flag; its first six cells
      // pass false.
      base.Rtf( "p21", "21X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwisko_Imie (szer. 19)
      base.Rtf( "p21", "10X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Numer legitymacji
      base.Rtf( "p21", "13X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa stanowiska
      base.Rtf( "p21", "13X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa komórki organizacyjnej
      base.Rtf( "p21", "14X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa wydzialu
      base.Rtf( "p21", "14X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa podzakladu
      #endregion

      #region Wiersz raportu (gdy radio_miesiac.checked)
      // p22 follows p21 with two width changes: its fourth cell is 3X where p21 has 4X, and its
      // seventh is 23X where p21 has 21X. That makes its leading numbers sum to 119, one more than
      // p21's 118.
      base.Rtf( "p22", "2X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Numer karty (szer. 2)
      base.Rtf( "p22", "4X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Ranking (szer. 4)
      base.Rtf( "p22", "3X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ranking_d1 (szer.3)
      base.Rtf( "p22", "3X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ranking_d2 (szer.3)
      // p22 switches the flag to true from this fifth cell onward, two cells earlier than p21
      // does.
      base.Rtf( "p22", "7X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ranking_d3
      base.Rtf( "p22", "13X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ogolny_d4
      base.Rtf( "p22", "23X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwisko_Imie (szer. 19)
      base.Rtf( "p22", "10X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Numer legitymacji
      base.Rtf( "p22", "13X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa stanowiska
      base.Rtf( "p22", "13X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa komórki organizacyjnej
      base.Rtf( "p22", "14X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa wydzialu
      base.Rtf( "p22", "14X", QualaTro.Algor.Fonts.Verdana10, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa podzakladu
      #endregion

      #region Wiersze raportu (gdy radio_miesiace.checked)
      // p00 differs from the other Arial keys in two widths. Its second cell is 3X where p01 to
      // p05, p10 and p11 use 4X, and its fifth cell is 13X where most of them use 7X. Its first
      // eight leading numbers therefore sum to 71, against 66 for p03: 66 minus 1 plus 6. As in
      // every Arial key, the first eight cells are centered and the last four are right-aligned.
      base.Rtf( "p00", "2X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Numer karty (szer. 2)
      base.Rtf( "p00", "3X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Miesiac
      base.Rtf( "p00", "3X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf04
      base.Rtf( "p00", "3X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ogolny_d1
      base.Rtf( "p00", "13X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ogolny_d2
      base.Rtf( "p00", "13X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ogolny_d3
      base.Rtf( "p00", "24X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwisko_Imie (szer. 19)
      base.Rtf( "p00", "10X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Numer legitymacji
      // The last four cells of each Arial key use a digit pattern rather than an nX width. p00
      // alone uses longer patterns of 16, 19, 18 and 18 characters, while p01 to p05, p10 and p11
      // use 15, 15, 14 and 14.
      base.Rtf( "p00", "##### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa stanowiska
      base.Rtf( "p00", "######## ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa komórki organizacyjnej
      // p00 sets the flag on its last two digit cells. p01, p03, p04, p05, p10 and p11 set it only
      // on the last one, and p02 sets it on all four.
      base.Rtf( "p00", "####### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa wydzialu
      base.Rtf( "p00", "####### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa podzakladu

      // p01 and p11 are registered with the same twelve formats, fonts, alignments and flags, cell
      // for cell. They differ only in their FormatRow and border calls at the end, so a cell
      // change meant for both has to be made in both blocks.
      base.Rtf( "p01", "2X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Numer karty (szer. 2)
      base.Rtf( "p01", "4X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Miesiac
      base.Rtf( "p01", "3X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf04
      base.Rtf( "p01", "3X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ogolny_d1
      base.Rtf( "p01", "7X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ogolny_d2
      base.Rtf( "p01", "13X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ogolny_d3
      // 37Z with Arial8 is the only cell in p01 with a different font and the only Z-suffixed
      // format in it; p11 repeats the same pair in the same position.
      base.Rtf( "p01", "37Z", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwisko_Imie (szer. 19)
      // Add.MM.yyyy is the only format in this method that is neither an nX width nor a digit
      // pattern, and it appears only in p01 and p11.
      base.Rtf( "p01", "Add.MM.yyyy", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Numer legitymacji
      base.Rtf( "p01", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa stanowiska
      base.Rtf( "p01", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa komórki organizacyjnej
      base.Rtf( "p01", "### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa wydzialu
      base.Rtf( "p01", "### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa podzakladu

      // p02 replaces the fifth and seventh cells of the p03 layout, 7X and 24X, with the
      // Z-suffixed formats 33Z and 42Z. Its FormatRow and border calls also carry 4 where p03 to
      // p05 carry 6.
      base.Rtf( "p02", "2X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Numer karty (szer. 2)
      base.Rtf( "p02", "4X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Miesiac
      base.Rtf( "p02", "3X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf04
      base.Rtf( "p02", "3X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ogolny_d1
      base.Rtf( "p02", "33Z", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ogolny_d2
      base.Rtf( "p02", "13X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ogolny_d3
      base.Rtf( "p02", "42Z", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwisko_Imie (szer. 19)
      base.Rtf( "p02", "10X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Numer legitymacji
      base.Rtf( "p02", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa stanowiska
      base.Rtf( "p02", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa komórki organizacyjnej
      base.Rtf( "p02", "### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa wydzialu
      base.Rtf( "p02", "### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa podzakladu

      // p03 and p04 are identical in every argument except the key, both here and in their
      // FormatRow, TopBorder and BottomBorder calls. p05 matches them as well, except that all
      // twelve of its cells use Arial9Bold.
      base.Rtf( "p03", "2X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Numer karty (szer. 2)
      base.Rtf( "p03", "4X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Miesiac
      base.Rtf( "p03", "3X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf04
      base.Rtf( "p03", "3X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ogolny_d1
      base.Rtf( "p03", "7X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ogolny_d2
      base.Rtf( "p03", "13X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ogolny_d3
      base.Rtf( "p03", "24X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwisko_Imie (szer. 19)
      base.Rtf( "p03", "10X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Numer legitymacji
      base.Rtf( "p03", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa stanowiska
      base.Rtf( "p03", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa komórki organizacyjnej
      base.Rtf( "p03", "### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa wydzialu
      base.Rtf( "p03", "### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa podzakladu

      // p04 repeats p03 exactly, so the key string is the only thing that distinguishes the two
      // definitions.
      base.Rtf( "p04", "2X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Numer karty (szer. 2)
      base.Rtf( "p04", "4X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Miesiac
      base.Rtf( "p04", "3X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf04
      base.Rtf( "p04", "3X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ogolny_d1
      base.Rtf( "p04", "7X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ogolny_d2
      base.Rtf( "p04", "13X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ogolny_d3
      base.Rtf( "p04", "24X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwisko_Imie (szer. 19)
      base.Rtf( "p04", "10X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Numer legitymacji
      base.Rtf( "p04", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa stanowiska
      base.Rtf( "p04", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa komórki organizacyjnej
      base.Rtf( "p04", "### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa wydzialu
      base.Rtf( "p04", "### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa podzakladu

      // Arial9Bold in every cell is the only difference between p05 and p04.
      base.Rtf( "p05", "2X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Numer karty (szer. 2)
      base.Rtf( "p05", "4X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Miesiac
      base.Rtf( "p05", "3X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf04
      base.Rtf( "p05", "3X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ogolny_d1
      base.Rtf( "p05", "7X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ogolny_d2
      base.Rtf( "p05", "13X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ogolny_d3
      base.Rtf( "p05", "24X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwisko_Imie (szer. 19)
      base.Rtf( "p05", "10X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Numer legitymacji
      base.Rtf( "p05", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa stanowiska
      base.Rtf( "p05", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa komórki organizacyjnej
      base.Rtf( "p05", "### ### ##0.00", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa wydzialu
      base.Rtf( "p05", "### ### ##0.00", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa podzakladu
      #endregion

      #region Wiersze raportu (gdy radio_miesiac.checked==false)
      // p11 repeats p01's cell definitions one for one. The trailing labels Ranking and
      // Rtf_ranking sit on the positions that p01 labels Miesiac and Rtf04, under identical
      // formats.
      base.Rtf( "p11", "2X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Numer karty (szer. 2)
      base.Rtf( "p11", "4X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Ranking (szer. 4)
      base.Rtf( "p11", "3X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ranking_d1 (szer.3)
      base.Rtf( "p11", "3X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ranking_d2 (szer.3)
      base.Rtf( "p11", "7X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ranking_d3
      base.Rtf( "p11", "13X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ogolny_d4
      // As in p01, this 37Z cell is the only one in the key to use Arial8.
      base.Rtf( "p11", "37Z", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwisko_Imie (szer. 19)
      base.Rtf( "p11", "Add.MM.yyyy", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Numer legitymacji
      base.Rtf( "p11", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa stanowiska
      base.Rtf( "p11", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa komórki organizacyjnej
      base.Rtf( "p11", "### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa wydzialu
      base.Rtf( "p11", "### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa podzakladu

      // p10 matches p03 cell for cell in format, font and alignment. The only difference in the
      // cells is the eighth cell's flag.
      base.Rtf( "p10", "2X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Numer karty (szer. 2)
      base.Rtf( "p10", "4X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Ranking (szer. 4)
      base.Rtf( "p10", "3X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ranking_d1 (szer.3)
      base.Rtf( "p10", "3X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ranking_d2 (szer.3)
      base.Rtf( "p10", "7X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ranking_d3
      base.Rtf( "p10", "13X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Rtf_ogolny_d4
      base.Rtf( "p10", "24X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwisko_Imie (szer. 19)
      // Here the eighth cell passes false, while p00 to p05 and p11 all pass true in that
      // position. This makes p10 the only Arial key with false on this cell.
      base.Rtf( "p10", "10X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Numer legitymacji
      base.Rtf( "p10", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa stanowiska
      base.Rtf( "p10", "#### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa komórki organizacyjnej
      base.Rtf( "p10", "### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa wydzialu
      base.Rtf( "p10", "### ### ##0.00", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White ); // Nazwa podzakladu
      #endregion

      #region Ustawienia formatuj¹ce raportu
      // Rozmiar and Skala take no row key, unlike every call after them, and are each called once
      // with the literal pairs 0, 0 and 1, 87.
      this.Rozmiar( 0, 0 );
      this.Skala( 1, 87 );
      // Only x04 is passed to SeparatorBeforeFirstColumn, with false as the second argument.
      base.SeparatorBeforeFirstColumn( "x04", false );
      // FormatRow takes a key, five integers, a font and a color. All four x keys passed here use
      // 5 as the third integer and CourierNew10 with DarkSlateGray, matching their cells' font and
      // first color. x00 and p00 get no FormatRow or border call at all.
      this.FormatRow( "x01", 4, 0, 5, 4, 2, QualaTro.Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray ); // Tytul:Title1, Podtytul:Title2, Strona: Header1, Emitent:Header2 ,Createdby:Header3
      // The 3 in the header border calls equals the number of cells registered per x key, just as
      // 12 equals the cell count of the p keys that pass it below.
      this.TopBorder( "x01", 0, 3, 1, 4, KnownColor.DarkSlateGray );
      // Every BottomBorder call in this method ends with 0. x01's bottom border shares the 0, 3,
      // 1, 2 prefix with x04's, while its TopBorder ends in 4.
      this.BottomBorder( "x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray );
      // x02 and x03 receive identical FormatRow arguments and no border call, which leaves x01 and
      // x04 as the only bordered header keys.
      this.FormatRow( "x02", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray ); // Tytul: Nazwa raportu, Podtyul:Zakres, etc., Strona:Pelny Nr, Emitent, Createdby:TimeNow
      this.FormatRow( "x03", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray ); // Tytul: Nazwa raportu, Podtyul:Zakres, etc., Strona:Pelny Nr, Emitent, Createdby:TimeNow
      // x04 differs from x02 and x03 only in its first and fifth integers, 1 and 2 instead of
      // zeros.
      this.FormatRow( "x04", 1, 0, 5, 0, 2, QualaTro.Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray ); // Tytul: 1Licznik, Podtyul:.Podpis_Info1,Strona: 2Licznik, Emitent, Createdby: .Podpis_Info2
      this.BottomBorder( "x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray );
      // For every p key, the last FormatRow integer equals the fourth integer, and it also equals
      // the fourth integer of the key's TopBorder and BottomBorder. The values are 0 for p01 and
      // p11, 4 for p02, 6 for p03 to p05, 1 for p10, and 2 for p21 and p22. Changing one of these
      // without the others breaks that match. Every p key passes CourierNew12 here, even though
      // its cells were registered with Arial or Verdana fonts.
      this.FormatRow( "p01", 0, 0, 0, 0, 0, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black );
      this.FormatRow( "p02", 1, 0, 0, 4, 4, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black );
      this.FormatRow( "p03", 1, 0, 0, 6, 6, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black );
      this.FormatRow( "p04", 1, 0, 0, 6, 6, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black );
      this.FormatRow( "p05", 1, 0, 0, 6, 6, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black );
      // p10 and p21 are the only keys with 2 as the first integer. p02 to p05, p22 and x04 use 1,
      // x01 uses 4, and the rest use 0.
      this.FormatRow( "p10", 2, 0, 0, 1, 1, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black );// Przenoszenie
      // Like p01, the key whose cells it copies, p11 passes all zeros.
      this.FormatRow( "p11", 0, 0, 0, 0, 0, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black );
      // p21 and p22 differ here only in the first integer, 2 against 1.
      this.FormatRow( "p21", 2, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black );
      this.FormatRow( "p22", 1, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black );

      // p01's TopBorder is all zeros. Apart from p22's, it is the only p-key TopBorder that passes
      // 0 where the others pass 12.
      this.TopBorder( "p01", 0, 0, 0, 0, KnownColor.Black );
      this.BottomBorder( "p01", 0, 12, 0, 0, 0, KnownColor.Black );
      // p02's TopBorder is the only border call in the method with a nonzero first integer, 9.
      this.TopBorder( "p02", 9, 12, 1, 4, KnownColor.Black );
      this.BottomBorder( "p02", 0, 12, 1, 4, 0, KnownColor.Black );
      // p03, p04 and p05 pass the same 0, 12, 1, 6 to both their top and bottom borders.
      this.TopBorder( "p03", 0, 12, 1, 6, KnownColor.Black );
      this.BottomBorder( "p03", 0, 12, 1, 6, 0, KnownColor.Black );
      this.TopBorder( "p04", 0, 12, 1, 6, KnownColor.Black );
      this.BottomBorder( "p04", 0, 12, 1, 6, 0, KnownColor.Black );
      this.TopBorder( "p05", 0, 12, 1, 6, KnownColor.Black );
      this.BottomBorder( "p05", 0, 12, 1, 6, 0, KnownColor.Black );
      // p10 and p11 both pass 12 and 1 in the second and third positions. They differ in the
      // fourth, 1 against 0, which follows their FormatRow values.
      this.TopBorder( "p10", 0, 12, 1, 1, KnownColor.Black );
      this.BottomBorder( "p10", 0, 12, 1, 1, 0, KnownColor.Black );
      this.TopBorder( "p11", 0, 12, 1, 0, KnownColor.Black );
      this.BottomBorder( "p11", 0, 12, 1, 0, 0, KnownColor.Black );
      // p21 and p22 mirror each other. p21 passes 12 to its TopBorder and 0 to its BottomBorder,
      // and p22 does the reverse. Like p01, both pass 0 as the third integer where the other p
      // keys pass 1.
      this.TopBorder( "p21", 0, 12, 0, 2, KnownColor.Black );
      this.BottomBorder( "p21", 0, 0, 0, 2, 0, KnownColor.Black );
      this.TopBorder( "p22", 0, 0, 0, 2, KnownColor.Black );
      this.BottomBorder( "p22", 0, 12, 0, 2, 0, KnownColor.Black );
      #endregion
    }
  }
}
