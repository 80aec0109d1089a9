/*
 * Sets up the STANURLOP report inside its Init override by declaring cells, page settings and row
 * formatting through calls to base-class helpers. Cells are declared first: 155 Rtf calls, each
 * naming a row key ("x00" to "x04", then "p21", "p22" and "p00" to "p04"), a pattern, a font, an
 * alignment, a flag and three colours. The calls for each key sit together in one run. Row-wide
 * settings follow once every key has its cells: Rozmiar, MarginesInit and Skala, then separators,
 * FormatRow calls and top and bottom borders. The method keeps no fields of its own.
 */
using QualaTro.Algor;
using System.Drawing;


namespace QualaTro.Report.H1.HrNieobecnosci
{
    public partial class STANURLOP : ReportBase
    {
        /// <summary>
        /// Performs every step in one fixed sequence, with no branches and no input, so each call
        /// produces the same layout. Cell order matters. The trailing numbers on the Rtf lines
        /// count the calls from 0 to 154 in source order, so inserting, removing or moving a call
        /// leaves those numbers out of step with the code until they are renumbered. Keys given row
        /// formatting further down ("x01", "p21" and the others) must match the keys spelled here
        /// exactly.
        /// </summary>
        public override void Init()
        {
			// The five "x" keys each get three cells with the same pattern sequence, "37X", "5X"
			// and "43X", in Courier New 10 with DarkSlateGray for the first two colours. Only the
			// alignments and the flag change from key to key. All three "x00" cells are
			// right-aligned.
			Rtf("x00", "37X", Fonts.CourierNew10,  Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); //0 
			Rtf("x00", "5X", Fonts.CourierNew10,  Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); //1 
			Rtf("x00", "43X", Fonts.CourierNew10,  Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); //2 
			// All three "x01" cells are centred. This key later gets a FormatRow call plus a top
			// and a bottom border; "x00" gets neither.
			Rtf("x01", "37X", Fonts.CourierNew10,  Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); //3 
			Rtf("x01", "5X", Fonts.CourierNew10,  Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); //4 
			Rtf("x01", "43X", Fonts.CourierNew10,  Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); //5 
			// "x02" and "x03" each mix their alignments within the row. "x02" runs left, centre,
			// right, and "x03" runs left, centre, left. Keys "x00" to "x03" all pass true for the
			// flag.
			Rtf("x02", "37X", Fonts.CourierNew10,  Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); //6 
			Rtf("x02", "5X", Fonts.CourierNew10,  Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); //7 
			Rtf("x02", "43X", Fonts.CourierNew10,  Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); //8 
			Rtf("x03", "37X", Fonts.CourierNew10,  Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); //9 
			Rtf("x03", "5X", Fonts.CourierNew10,  Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); //10 
			Rtf("x03", "43X", Fonts.CourierNew10,  Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); //11 
			// "x04" is the only "x" key whose three cells pass false for the flag. Its alignments
			// run left, right, right.
			Rtf("x04", "37X", Fonts.CourierNew10,  Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); //12 
			Rtf("x04", "5X", Fonts.CourierNew10,  Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); //13 
			Rtf("x04", "43X", Fonts.CourierNew10,  Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); //14 
			// "p21" opens the Arial 8 keys. Like "p22", "p00", "p01", "p02", "p03" and "p04", it
			// gets 20 cells (indices 15 to 34 here). Its pattern sequence is 3X, 5X, 25X, 3X, 5X,
			// 3X, then twelve middle cells, then 8X and 5X. "p22" and "p00" use exactly the same
			// sequence, so a width change in one of these three keys does not carry over to the
			// others by itself.
			Rtf("p21", "3X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //15 
			Rtf("p21", "5X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //16 
			Rtf("p21", "25X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //17 
			Rtf("p21", "3X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //18 
			Rtf("p21", "5X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //19 
			Rtf("p21", "3X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //20 
			// Cells 21 to 32 repeat a group of three four times: centred with the flag false,
			// centred (or the wider 6X) with the flag false, then Alignment.None with the flag
			// true. The first six cells and the last two cells of "p21" are centred with the flag
			// true.
			Rtf("p21", "5X", Fonts.Arial8,  Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //21 
			Rtf("p21", "6X", Fonts.Arial8,  Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //22 
			Rtf("p21", "5X", Fonts.Arial8,  Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //23 
			Rtf("p21", "5X", Fonts.Arial8,  Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //24 
			Rtf("p21", "6X", Fonts.Arial8,  Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //25 
			Rtf("p21", "5X", Fonts.Arial8,  Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //26 
			Rtf("p21", "5X", Fonts.Arial8,  Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //27 
			Rtf("p21", "5X", Fonts.Arial8,  Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //28 
			Rtf("p21", "5X", Fonts.Arial8,  Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //29 
			Rtf("p21", "5X", Fonts.Arial8,  Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //30 
			Rtf("p21", "5X", Fonts.Arial8,  Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //31 
			Rtf("p21", "5X", Fonts.Arial8,  Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //32 
			Rtf("p21", "8X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //33 
			Rtf("p21", "5X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //34 
			// "p22" repeats the 20 patterns of "p21", but every cell is centred and passes true
			// for the flag. The Alignment.None entries and the false flags of "p21" do not appear
			// here.
			Rtf("p22", "3X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //35 
			Rtf("p22", "5X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //36 
			Rtf("p22", "25X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //37 
			Rtf("p22", "3X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //38 
			Rtf("p22", "5X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //39 
			Rtf("p22", "3X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //40 
			Rtf("p22", "5X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //41 
			Rtf("p22", "6X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //42 
			Rtf("p22", "5X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //43 
			Rtf("p22", "5X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //44 
			Rtf("p22", "6X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //45 
			Rtf("p22", "5X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //46 
			Rtf("p22", "5X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //47 
			Rtf("p22", "5X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //48 
			Rtf("p22", "5X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //49 
			Rtf("p22", "5X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //50 
			Rtf("p22", "5X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //51 
			Rtf("p22", "5X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //52 
			Rtf("p22", "8X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //53 
			Rtf("p22", "5X", Fonts.Arial8,  Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //54 
			// "p00" keeps the same 20 patterns but uses Red for the first two colours, the only
			// key to do so. Its alignment layout runs left, left, right, then three centred cells,
			// twelve left-aligned cells (61 to 72) and two centred cells. "p01" and "p02" repeat
			// this alignment layout.
			Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White); //55 
			Rtf("p00", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White); //56 
			Rtf("p00", "25X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White); //57 
			Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White); //58 
			Rtf("p00", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White); //59 
			Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White); //60 
			Rtf("p00", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White); //61 
			Rtf("p00", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White); //62 
			Rtf("p00", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White); //63 
			Rtf("p00", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White); //64 
			Rtf("p00", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White); //65 
			Rtf("p00", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White); //66 
			Rtf("p00", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White); //67 
			Rtf("p00", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White); //68 
			Rtf("p00", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White); //69 
			Rtf("p00", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White); //70 
			Rtf("p00", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White); //71 
			Rtf("p00", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White); //72 
			Rtf("p00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White); //73 
			Rtf("p00", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White); //74 
			// "p01" keeps the first six patterns of the earlier "p" keys. It replaces the twelve
			// middle "X" patterns with a numeric pattern and ends with 10X and 5X instead of 8X
			// and 5X. All twenty of its cells pass true for the flag.
			Rtf("p01", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //75 
			Rtf("p01", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //76 
			Rtf("p01", "25X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //77 
			Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //78 
			Rtf("p01", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //79 
			Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //80 
			// The pattern inside the braces has the three semicolon-separated sections of a .NET
			// custom numeric format: positive, negative and zero. If it is applied that way, 12
			// shows as "12" and -7 as "-7", while 0 falls into the third section and shows as a
			// single space rather than a digit. This layout covers cells 81 to 92.
			Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //81 
			Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //82 
			Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //83 
			Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //84 
			Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //85 
			Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //86 
			Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //87 
			Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //88 
			Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //89 
			Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //90 
			Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //91 
			Rtf("p01", "{#####;-#####; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //92 
			Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //93 
			Rtf("p01", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //94 
			// "p02" has the same patterns and alignments as "p01", but it passes false for the
			// flag on its first four cells (95 to 98) and on cell 113. Every other cell passes
			// true.
			Rtf("p02", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //95 
			Rtf("p02", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //96 
			Rtf("p02", "25X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //97 
			Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //98 
			Rtf("p02", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //99 
			Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //100 
			Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //101 
			Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //102 
			Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //103 
			Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //104 
			Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //105 
			Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //106 
			Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //107 
			Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //108 
			Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //109 
			Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //110 
			Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //111 
			Rtf("p02", "{#####;-#####; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //112 
			Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //113 
			Rtf("p02", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //114 
			// "p03" left-aligns its first three cells, where "p00", "p01" and "p02" right-align
			// the third. Its first five cells (115 to 119) and last two cells (133, 134) pass
			// false for the flag.
			Rtf("p03", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //115 
			Rtf("p03", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //116 
			Rtf("p03", "25X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //117 
			Rtf("p03", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //118 
			Rtf("p03", "5X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //119 
			Rtf("p03", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //120 
			// The twelve middle cells of "p03" use plain "X" patterns of mixed sizes (5X, 8X, 6X,
			// 5X, 8X, 5X, 5X, 7X, 5X, 5X, 7X, 5X) rather than the numeric pattern. Its last two
			// cells are 10X and 5X, as in "p01" and "p02".
			Rtf("p03", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //121 
			Rtf("p03", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //122 
			Rtf("p03", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //123 
			Rtf("p03", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //124 
			Rtf("p03", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //125 
			Rtf("p03", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //126 
			Rtf("p03", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //127 
			Rtf("p03", "7X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //128 
			Rtf("p03", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //129 
			Rtf("p03", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //130 
			Rtf("p03", "7X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //131 
			Rtf("p03", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //132 
			Rtf("p03", "10X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //133 
			Rtf("p03", "5X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //134 
			// "p04" sets patterns only on its first three cells (3X, 10X, 69X), all right-aligned.
			// Every "p04" cell passes false for the flag.
			Rtf("p04", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //135 
			Rtf("p04", "10X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //136 
			Rtf("p04", "69X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //137 
			// Cells 138 to 154 pass an empty pattern and Alignment.None. They keep "p04" at the
			// same count of 20 calls as the other "p" keys.
			Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //138 
			Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //139 
			Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //140 
			Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //141 
			Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //142 
			Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //143 
			Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //144 
			Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //145 
			Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //146 
			Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //147 
			Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //148 
			Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //149 
			Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //150 
			Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //151 
			Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //152 
			Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //153 
			Rtf("p04", "", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //154 
			// These three page-level calls run once, after every cell is declared and before any
			// per-row formatting. Their arguments are fixed literals.
			Rozmiar(0, 0);
			MarginesInit(0, 5, 5, 2);
			Skala(1, 100);
			// Only "x04" and "p04" get a SeparatorBeforeFirstColumn call, both with false. No
			// other key is given one here.
			SeparatorBeforeFirstColumn("x04", false);
			// Row formatting for the "x" keys reuses the Courier New 10 font and DarkSlateGray
			// colour their cells were declared with. "x01" is the only "x" key given both a top
			// and a bottom border.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray); 
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray); 
			// "x02" and "x03" get FormatRow with zeros in every numeric position except the third
			// (5), and no borders.
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// "x04" gets a bottom border with the same arguments as the "x01" bottom border but no
			// top border. "x00" receives no FormatRow or border call anywhere in this method.
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray); 
			SeparatorBeforeFirstColumn("p04", false);
			// Each FormatRow here passes Courier New 12 and Black for the "p" keys. "p00" is the
			// only "p" key left without FormatRow or border calls, so it keeps just what its Rtf
			// calls set.
			FormatRow("p01", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p03", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p04", 0, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// Each bordered "p" key gets a TopBorder and a BottomBorder with the same first two
			// arguments. The numbers that follow differ per key, for example 2, 4 on top and 1, 4
			// on the bottom for "p01", against 0, 4 for both on "p02". BottomBorder takes one more
			// trailing argument than TopBorder, passed as 0 in every call.
			TopBorder("p01", 0, 20, 2, 4, KnownColor.Black); 
			BottomBorder("p01", 0, 20, 1, 4, 0, KnownColor.Black); 
			TopBorder("p02", 0, 20, 0, 4, KnownColor.Black); 
			BottomBorder("p02", 0, 20, 0, 4, 0, KnownColor.Black); 
			// "p03" passes 18 as the second border argument where "p01", "p02", "p21" and "p22"
			// pass 20. It reverses the "p01" pair, with 1 on top and 2 on the bottom.
			TopBorder("p03", 0, 18, 1, 4, KnownColor.Black); 
			BottomBorder("p03", 0, 18, 2, 4, 0, KnownColor.Black); 
			// "p04" passes 0 as the second border argument in both calls. Otherwise it matches the
			// "p03" values of 1 on top and 2 on the bottom.
			TopBorder("p04", 0, 0, 1, 4, KnownColor.Black); 
			BottomBorder("p04", 0, 0, 2, 4, 0, KnownColor.Black); 
			// "p21" and "p22" share identical border arguments (0, 20, 2, 2), just as they share
			// their 20 cell patterns. They also use the smallest last two FormatRow numbers among
			// the "p" keys.
			TopBorder("p21", 0, 20, 2, 2, KnownColor.Black); 
			BottomBorder("p21", 0, 20, 2, 2, 0, KnownColor.Black); 
			TopBorder("p22", 0, 20, 2, 2, KnownColor.Black); 
			BottomBorder("p22", 0, 20, 2, 2, 0, KnownColor.Black); 

         }
         
         
         
    
   }
}
