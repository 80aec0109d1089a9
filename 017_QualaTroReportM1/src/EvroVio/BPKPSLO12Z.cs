/*
 * Builds an equipment list for one record, grouped by the fifth query column. A90 opens the query,
 * ordered by group, description and id. A91 sets the report flags and prints a two-line column
 * heading. A00 resets the grouping state and passes the query rows to SqlSorti under the name t.
 * A01 handles one row at a time, comparing it with the previous row. It prints a group line only
 * when the group changes, and fills the id and description only when the description changes. Init
 * defines the cell styles these prints use.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.EvroVio
{
	public class BPKPSLO12Z : ReportBase
	{
		public void A90()
		{
	// The record id comes from the :PKPSLO12.id parameter, cast to bigint. The column list after
	// AS declares the function's result types. coalesce turns a null description or group into an
	// empty string, so A01 compares against '' rather than null. Ordering by column 5, then 2,
	// then 1 keeps each group's rows together and same-description rows adjacent, which A01's
	// change checks depend on.
	s1 = @"
            		SELECT x.ident,
            			  coalesce(x.opis,''),
            			  x.opis_rp,
            			  x.nr_rejestracyjny,
            			  coalesce(x.su_g,'')
            		FROM zallelor_sl_oplatsrod_z(:PKPSLO12.id :: bigint) as x
            					( ident integer,
            					  opis character varying,
            					  opis_rp text,
            					  nr_rejestracyjny text,
            					  su_g text)
            		ORDER BY 5, 2, 1
            				";
       		// The command has to be set before SqlOpenQuery opens it.
       		this.SqlSetCommand( s1);
			this.SqlOpenQuery();
		}
	
		public void A91()
		{
		raport_strona=true;   // Czy numerujemy strony
		raport_move=true;     // Czy drukow. moga uciekac do nowej strony
		raport_nazwa="Opłata środowiskowa zestawienie sprzętu";   // nazwa raportu na gorze wydruku
		raport_selekcja=true;   // Czy wywolac selekcje raportu ?
		raport_nazwa_rm1="";
		raport_nazwa_rm2="";
		RunAlgor("NAGLOWEK0"); // Standardowy naglowek
		LineMove(1,2);   // Opuszczenie n linii
		// DruP fills a style's four columns in order, so p01 and p02 stack into a two-line
		// heading, for example "Rodzaj" above "paliwa".
		DruP("p01","Lp." ,"Rodazj silnika (pozycja)" ,"Rodzaj"    ,"Numer        ");
		DruP("p02"," "   ,"                          "  ,"paliwa"  ,"rejestracyjny");
		}
		public void A92()
		{
		x=1;
		}
		public void A00()
		{
		// Because the old values start empty, the first row prints its group and description. The
		// exception is a row whose coalesced value is itself empty; then that line or those cells
		// stay blank.
		razem=0;
		opis_old="";
		opis_new="";
		dzial_old="";
		dzial_new="";
		raport="BPKPSLO12Z";
		RunAlgor(raport,90);
		RunAlgor(raport,91);
		Header(raport,91);
		Footer(raport,92);
		poc_rap="";
		// Both tables come from Tabl(0) and go to SqlSorti with the row name t, which A01 reads.
		TOrder=Tabl(0);
		TKumul=Tabl(0);
		SqlSorti("t",TOrder,TKumul);
		}
		public void A01()
		{
		// t indexes follow the SELECT list: 0 id, 1 description, 2 opis_rp, 3 registration number,
		// 4 group.
		opis_new=t[1];
		dzial_new=t[4];
		// Rows are sorted by group first, so any change here starts a new group. The p05 line
		// shows the group value in its third column.
		if(dzial_new!=dzial_old)
			{
			dzial_old=dzial_new;
			DruP("p05","","",t[4],"");
			};
		// opis_old is not reset at a group change. For example, two consecutive rows described "X"
		// give one line with the id and "X", then a line with the first two columns blank.
		if(opis_new!=opis_old)
			{
			opis_old=opis_new;
	DruY("p03", t[0], t[1], t[2], t[3]);
			}
		else
			{
	DruY("p03", "", "", t[2], t[3]);
			};
		}
		public void A99()
		{
		x=1;
		}
		public override void Init()
		{
			// Each Rtf call adds one column to a style, giving a width code, font, alignment, a
			// flag and three colours. Four calls per style match the four values passed to DruP
			// and DruY.
			Rtf("p00","4X",Fonts.Arial8,Alignment.Center,true, KnownColor.Red, KnownColor.Red, KnownColor.White );
			Rtf("p00","34X",Fonts.Arial8,Alignment.Center,true, KnownColor.Red, KnownColor.Red, KnownColor.White );
			Rtf("p00","17X",Fonts.Arial8,Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00","40X",Fonts.Arial8,Alignment.Center,true, KnownColor.Red, KnownColor.Red, KnownColor.White );

			Rtf("p01","4X",Fonts.Arial8,Alignment.Center,true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf("p01","34X",Fonts.Arial8,Alignment.Left,true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf("p01","17X",Fonts.Arial8,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","40X",Fonts.Arial8,Alignment.Center,true, KnownColor.Black, KnownColor.Black, KnownColor.White );

			Rtf("p02","4X",Fonts.Arial8,Alignment.Center,true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf("p02","34X",Fonts.Arial8,Alignment.Left,true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf("p02","17X",Fonts.Arial8,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","40X",Fonts.Arial8,Alignment.Center,true, KnownColor.Black, KnownColor.Black, KnownColor.White );

			Rtf("p03","4X",Fonts.Arial8,Alignment.Center,true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			// Columns 2 and 4 of p03 use Y width codes; DruY puts the description and registration
			// number there.
			Rtf("p03","34Y",Fonts.Arial8,Alignment.Left,true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf("p03","17X",Fonts.Arial8,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03","40Y",Fonts.Arial8,Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		
			// p04 and p05 use bold fonts in their second and third columns and pass false in the
			// first three columns.
			Rtf("p04","4X",Fonts.Arial8,Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04","34X",Fonts.Arial8Bold,Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04","17X",Fonts.Arial8Bold,Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04","39X",Fonts.Arial8Bold,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("p05","4X",Fonts.Arial8,Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05","34X",Fonts.Arial8Bold,Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05","17X",Fonts.Arial8Bold,Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05","39X",Fonts.Arial8Bold,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("P00","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("P00","34X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("P00","17X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("P00","40X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	
			Rtf("P03","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P03","34Y",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P03","17X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P03","40Y",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

			SeparatorBeforeFirstColumn("p04",false);

			// Each style gets a row font plus top and bottom borders. p04 and p05 pass 4 as the
			// first border argument where the other styles pass 0.
			FormatRow("p01",2,0,0,0,4,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p01",0,4,0,4,KnownColor.Black);
			BottomBorder("p01",0,4,0,4,0,KnownColor.Black);

			FormatRow("p02",1,0,0,0,4,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p02",0,4,0,4,KnownColor.Black);
			BottomBorder("p02",0,4,0,4,0,KnownColor.Black);

			FormatRow("p03",1,0,0,0,4,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p03",0,4,0,4,KnownColor.Black);
			BottomBorder("p03",0,4,0,4,0,KnownColor.Black);

			FormatRow("P03",0,0,0,0,4,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("P03",0,4,0,4,KnownColor.Black);
			BottomBorder("P03",0,4,0,4,0,KnownColor.Black);

			FormatRow("p04",1,0,0,0,4,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p04",4,4,0,4,KnownColor.Black);
			BottomBorder("p04",4,4,0,4,0,KnownColor.Black);

			FormatRow("p05",1,0,0,0,4,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p05",4,4,0,4,KnownColor.Black);
			BottomBorder("p05",4,4,0,4,0,KnownColor.Black);
		}
	}
}
