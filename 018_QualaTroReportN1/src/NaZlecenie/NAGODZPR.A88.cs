/*
 * Queries the given calendar year and month, builds a header row from the first three result
 * fields, the day numbers 1 to 31 and the fifth field, then marks day positions in three parallel
 * 39-entry arrays according to each day's code.
 */
using QualaTro.Algor;
using System.Linq;



namespace QualaTro.Report.N1.NaZlecenie
{
#pragma warning disable 162

public partial class NAGODZPR : ReportBase
{
	
	/// <summary>
	/// Godziny pracy pracownika w poszczególnych dniach miesiąca.
	/// </summary>
	public void A88()
	{
                            s1 = @"
                    select * from mg.zlecenia_napraw(:_rokKal::smallint,:_mcKal::smallint, 1::integer,'true'::text)
                           x( rejestr character varying, nazwisko character varying,imie character varying, dni text[], godz text[])
                       ";
        SqlSetCommand(s1);
        // Parameters are bound after SqlSetCommand and before SqlOpenQuery. TNagl holds what
        // ReadSelect returns for query 0.
        SqlAddParameter("_rokKal", rokKala);SqlAddParameter("_mcKal", mcKala);SqlOpenQuery(0, null);TNagl = ReadSelect(0);
        c = @",";
        Tdnimc = TNagl[3];
        Trazem = TNagl[4];
        // TablAddT appends these after the three leading fields, so day d lands at index d + 2.
        Tdni = Tabl( 1 , 2 , 3 , 4 , 5 , 6 , 7 , 8 , 9 , 10 , 11 , 12 , 13 , 14 , 15 , 16 , 17 , 18 , 19 , 20 , 21 , 22 , 23 , 24 , 25 , 26 , 27 , 28 , 29 , 30 , 31 );
        Tnic = Tabl(new object[31]);
        TTN = Tabl(TNagl[0], TNagl[1], TNagl[2]);
        TTN = TablAddT(TTN, Tdni);
        TTN = TablAddT(TTN, Trazem);
		p01C = Tabl(new object[39]);
		p02C = Tabl(new object[39]);
		p03C = Tabl(new object[39]);
		object[] Tkr = Tabl(new object[39]);
		for(int _i = 0; _i < 31; _i++)
		{
			// Offset 3 matches that layout, so for _i = 0 (day 1) index 3 is set. Days whose code
			// is neither "2" nor "3" stay null.
			if ( Tdnimc[_i] == ("2"))
			{
                p01C[_i+3] = ("150;250;150");
                p02C[_i+3] = ("150;250;150");
                p03C[_i+3] = ("150;250;150");
			}
			if ( Tdnimc[_i] == ("3"))
			{
                p01C[_i+3] = ("250;150;150");
                p02C[_i+3] = ("250;150;150");
                p03C[_i+3] = ("250;150;150");
			}
		}
		for(int _i = 0; _i < 31; _i++)
		{
			// Day positions 3 to 33 all get the same value, and the remaining entries stay null.
			Tkr[_i + 3] = ("225;225;225");
		}
	}
}
#pragma warning restore 162
}
