/*
 * Registers the display setup for one report by calling inherited ReportBase members: first Rtf
 * entries grouped under short row keys (x00–x04, lower-case p keys and their upper-case
 * counterparts), then one Rozmiar and one Skala call, then FormatRow, separator and
 * TopBorder/BottomBorder calls for most of those keys. The calls share nothing but the key
 * strings, so renaming a key means changing every call that uses it. Each x key gets three Rtf
 * entries and each p or P key gets nine, in a fixed order. The upper-case keys, which the existing
 * comment labels as filter rows, mostly repeat their lower-case counterparts.
 */
using System.Drawing;
using QualaTro.Algor;


namespace QualaTro.Report.B1.BudzetObiekt2
{
	public partial class BUDZETOBIEKT6 : ReportBase
	{
		/// <summary>
		/// Nothing here branches or reads state, so every run issues the same calls in the same
		/// order with the same literal arguments.
		/// </summary>
		public override void Init()
		{
			//----------------------------------
			Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x00 and x01 both use the codes 37X, 5X and 43X. They differ only in alignment: all
			// Center for x00, all Right for x01. x00 gets no FormatRow or border call later in
			// this method.
			Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			//----------------------------------
			Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			//----------------------------------
			Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// From x02 on, the third entry uses 39Z where x00 and x01 use 43X. The first entry
			// switches to Left here while the second stays Right.
			Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "39Z", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			//----------------------------------
			Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "39Z", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			//----------------------------------
			Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x04 is the only x key that passes false as the bool argument, for all three of its
			// entries. It is also the only key given to SeparatorBeforeFirstColumn below.
			Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "39Z", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			//----------------------------------
			//.............................................................................................................................................
			Rtf("p00", "7X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 lists the nine codes that most p groups follow in order: 7X, 6X, 5X, 10X, 12X,
			// 3X, a seventh code that varies by key, then two more slots. Here all nine are
			// Center, bold flag true and Black. 12X appears three times, in the fifth, eighth and
			// ninth slots.
			Rtf("p00", "6X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "31X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// P00 repeats p00 argument for argument. Neither key receives a FormatRow or border
			// call in this method.
			Rtf("P00", "7X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "6X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "31X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			//............................................................................................................................................
			Rtf("p21", "7X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p21 mixes alignments and flags: the first entry is Right with false, the fourth
			// Center with false, the fifth Left with false, and the rest true. Its seventh code is
			// 29X, where p00 uses 31X.
			Rtf("p21", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "10X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "12X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "29X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "12X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "12X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			//.............................................................................................................................................
			Rtf("p22", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			// p22 keeps p21's codes but makes every entry Right with flag true. The first seven
			// entries are DarkRed and the last two Black. In every Rtf call here, the two colour
			// arguments before White are equal.
			Rtf("p22", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			Rtf("p22", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			Rtf("p22", "10X", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			Rtf("p22", "12X", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			Rtf("p22", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			Rtf("p22", "29X", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			Rtf("p22", "12X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "12X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			//............................................................................................................................................
			Rtf("p01", "7X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01 is the first group whose last two slots use a number pattern string instead of
			// 12X. Its sixth and seventh codes end in Y (3Y, 29Y) where p00 and p21 use X.
			Rtf("p01", "6X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "10X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "12X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "29Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// All groups from p01 on give their two last entries this same pattern string, with
			// Left alignment and flag true. A change to one slot's pattern leaves the other slot
			// unchanged.
			Rtf("p01", "###  ###  ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "###  ###  ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// p02 matches p01 in alignment, flags and patterns, but uses Arial9Bold and the X
			// codes 3X and 27X in place of 3Y and 29Y.
			Rtf("p02", "7X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "6X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "5X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "10X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "12X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "27X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "###  ###  ##0.00", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "###  ###  ##0.00", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// p11 is drawn in Brown. Its first two entries pass false and the other seven true,
			// unlike p01, where the first five pass false.
			Rtf("p11", "7X", Fonts.Arial9, Alignment.Left, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("p11", "6X", Fonts.Arial9, Alignment.Left, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("p11", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			// In p11 and P11 the fourth slot holds this date-style pattern string where the other
			// p groups have 10X.
			Rtf("p11", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.Center, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("p11", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("p11", "3Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("p11", "32Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("p11", "###  ###  ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("p11", "###  ###  ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);

			// p31 and p32 are defined with identical Rtf arguments, entry by entry, in Navy with
			// 28X as the seventh code. Only their FormatRow and border arguments further down tell
			// them apart.
			Rtf("p31", "7X", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p31", "6X", Fonts.Arial9, Alignment.Left, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p31", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p31", "10X", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p31", "12X", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p31", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p31", "28X", Fonts.Arial9, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p31", "###  ###  ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p31", "###  ###  ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);

			Rtf("p32", "7X", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p32", "6X", Fonts.Arial9, Alignment.Left, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p32", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p32", "10X", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p32", "12X", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p32", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p32", "28X", Fonts.Arial9, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p32", "###  ###  ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p32", "###  ###  ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);

			// Filtr suwaków
			Rtf("P01", "7X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "6X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "10X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "12X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "3Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "33Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "###  ###  ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "###  ###  ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// P11 differs from p11 only in its seventh code, 33Y instead of 32Y.
			Rtf("P11", "7X", Fonts.Arial9, Alignment.Left, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("P11", "6X", Fonts.Arial9, Alignment.Left, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("P11", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("P11", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.Center, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("P11", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("P11", "3Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("P11", "33Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("P11", "###  ###  ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
			Rtf("P11", "###  ###  ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);

			// P31 and P32 copy p31 and p32 except for the seventh code, which is 30X instead of
			// 28X.
			Rtf("P31", "7X", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("P31", "6X", Fonts.Arial9, Alignment.Left, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("P31", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("P31", "10X", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("P31", "12X", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("P31", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("P31", "30X", Fonts.Arial9, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("P31", "###  ###  ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("P31", "###  ###  ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);

			Rtf("P32", "7X", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("P32", "6X", Fonts.Arial9, Alignment.Left, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("P32", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("P32", "10X", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("P32", "12X", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("P32", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("P32", "30X", Fonts.Arial9, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("P32", "###  ###  ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("P32", "###  ###  ##0.00", Fonts.Arial9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			//----------------------------------------------
			Rozmiar(0, 0);
			Skala(100, 100);

			// Only x04 is passed to SeparatorBeforeFirstColumn, with false as the second argument.
			SeparatorBeforeFirstColumn("x04", false);		//biały pasek przed pierwsza kolumna	= line 22

			// x01 is the only x key that gets both a top and a bottom border. The 0 and 3 passed
			// to both border calls match the three Rtf entries each x key has, just as the p
			// borders below pass 0 and 9 for nine entries.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);							//górna ramka		= line 3
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);					//dolna ramka		= line 3

			// x02 and x03 get identical FormatRow arguments and no border calls. All x rows pass 5
			// as the third number and keep CourierNew10 and DarkSlateGray.
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

			// x04 repeats x01's bottom-border arguments exactly but has no top border.
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);	//line 22
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);					//dolna ramka		= line 3


			//..................................................................................................................................			
			FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);			//przed wierszem		= line 2	//szary odstęp-linia	
			FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);			//przed wierszem		= line 2	//szary odstęp-linia

			// p01 and P01 share one argument set (0,0,0,2,2), which p31, P31, p11 and P11 reuse
			// below.
			FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);			//linia			
			FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);			//linia			

			// p02, p32 and P32 are the rows passing 4,0,0,3,4. p32 and P32 also use 3 and 4 in
			// their border calls, while p02 keeps 2 and 2 there.
			FormatRow("p02", 4, 0, 0, 3, 4, Fonts.CourierNew12, KnownColor.Black);			//linia				//przed wierszem		= line 2
			FormatRow("p31", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);			//linia
			FormatRow("p32", 4, 0, 0, 3, 4, Fonts.CourierNew12, KnownColor.Black);			//linia				//przed wierszem		= line 2

			FormatRow("P31", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);			//linia
			FormatRow("P32", 4, 0, 0, 3, 4, Fonts.CourierNew12, KnownColor.Black);			//linia				//przed wierszem		= line 2
			
			// p11 and P11 get the same FormatRow arguments as p01 and P01, so the rows differ only
			// through their Rtf entries and borders.
			FormatRow("p11", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);			//linia
			FormatRow("P11", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);			//flitr

			//----------------------------------
			TopBorder("p21", 0, 9, 2, 2, KnownColor.Black);								//linia powyżej totalu
			// p21 and p22 pass the same values (2, 2) in the third and fourth slots of both their
			// top and bottom border calls. p02, p31 and P31 follow the same pattern.
			BottomBorder("p21", 0, 9, 2, 2, 0, KnownColor.Black);						//linia poniżej totalu
			//.........................
			TopBorder("p22", 0, 9, 2, 2, KnownColor.Black);						//linia powyżej totalu
			BottomBorder("p22", 0, 9, 2, 2, 0, KnownColor.Black);					//linia poniżej totalu
			//-----------------------------
			TopBorder("p01", 0, 9, 0, 2, KnownColor.Black);					//linia
			// p01 uses 0 in the third slot of its top border but 1 in its bottom border. P01, p11
			// and P11 share that split, while every other p key repeats the same value in top and
			// bottom.
			BottomBorder("p01", 0, 9, 1, 2, 0, KnownColor.Black);					//linia

			TopBorder("P01", 0, 9, 0, 2, KnownColor.Black);					//filtr
			BottomBorder("P01", 0, 9, 1, 2, 0, KnownColor.Black);					//filtr

			//---------
			TopBorder("p02", 0, 9, 2, 2, KnownColor.Black);					//linia
			// p02 uses 2 and 2 in its border calls even though its FormatRow call passes 3 and 4
			// like p32.
			BottomBorder("p02", 0, 9, 2, 2, 0, KnownColor.Black);					//linia

			TopBorder("p11", 0, 9, 0, 2, KnownColor.Black);					//linia
			BottomBorder("p11", 0, 9, 1, 2, 0, KnownColor.Black);					//linia

			TopBorder("P11", 0, 9, 0, 2, KnownColor.Black);					//filtr
			BottomBorder("P11", 0, 9, 1, 2, 0, KnownColor.Black);					//filtr
			//-----------
			TopBorder("p31", 0, 9, 2, 2, KnownColor.Black);					//linia
			BottomBorder("p31", 0, 9, 2, 2, 0, KnownColor.Black);					//linia

			// p32 is the only lower-case key whose border calls pass 3 and 4, the same pair that
			// appears in its FormatRow call.
			TopBorder("p32", 0, 9, 3, 4, KnownColor.Black);					//linia
			BottomBorder("p32", 0, 9, 3, 4, 0, KnownColor.Black);					//linia

			TopBorder("P31", 0, 9, 2, 2, KnownColor.Black);					//filtr
			// P31 mirrors p31's border arguments exactly, just as P01 and P11 mirror p01 and p11
			// above.
			BottomBorder("P31", 0, 9, 2, 2, 0, KnownColor.Black);					//filtr

			TopBorder("P32", 0, 9, 3, 4, KnownColor.Black);					//filtr
			// P32 mirrors p32 with 3 and 4 in both border calls. This is the last call in Init, so
			// every key's formatting is set once it returns.
			BottomBorder("P32", 0, 9, 3, 4, 0, KnownColor.Black);					//filtr
		}
	}
}
