/*
 * Produces a printed table with one row per record of a query source aliased xxx. Each row shows a
 * number, date, vehicle registration, contractor NIP, operator name, start and end times, meter
 * readings before and after, an account, hour counts and rates. A90 loads a company record into
 * TFirma and opens the detail query. Init defines the cells of rows p00–p03, p07 and p08; A91
 * prints two stacked caption rows, p01 and p02; A01 prints one p03 row from the 24 values in t.
 * A00 sets column visibility, names the report, issues RunAlgor, Header and Footer calls with
 * 90–92, then calls SqlSorti. The 24 query columns, the 24 labels in each caption row, the 24 t
 * indexes and the 24 cells of each row must keep the same order and count.
 */
namespace QualaTro.Report.M1.EvroVio {
	using System.Drawing;
	using Npgsql;
	using NpgsqlTypes;
	using QualaTro.Algor;

	/// <summary>
	/// Several calls go through ((dynamic) this), so member lookup and overload choice happen at
	/// run time: a misspelt name or a wrong argument count there raises a RuntimeBinderException
	/// when the line runs, not a compile error.
	/// </summary>
	public class PKPREJ2DRU : ReportBase {

		/// <summary>
		/// Runs two queries in turn on query index 0: first the company record from iksys.v_firma1,
		/// read into TFirma, then the detail query whose rows the report prints.
		/// </summary>
		public void A90() {
			// The select lists ten company columns with no WHERE clause, so the view alone decides
			// which row comes back.
			SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma1 ");
			SqlOpenQuery(0);
			// The cast to object[] throws InvalidCastException if ReadSelect returns anything
			// else, and the array is then stored as a plain object. This read happens before the
			// detail query is opened on the same index 0.
			TFirma = (object) (object []) ReadSelect(0);

			// The 24 select-list columns line up with t[0]..t[23] in A01, so adding, removing or
			// moving one also means changing A01, both caption rows in A91, the p03 cells in Init
			// and the ColumnHide keys in A00. All joins are LEFT, so a record with no matching
			// contractor, person or vehicle still appears, with NULL for NIP, operator or
			// registration. In PostgreSQL the || of surname and first name is NULL when either
			// part is NULL. godz_od and godz_do are cast to text, and rows come sorted by numer,
			// then data.
			s1 ="select\r\n" +
				"            \txxx.numer,\r\n" +
				"            \txxx.data,\r\n" +
				"            \turz.nr_rejestracyjny,\r\n" +
				"            \tkon.nip,\r\n" +
				"            \tpra.nazwisko||' '||pra.imie,\r\n" +
				"            \txxx.godz_od::text,\r\n" +
				"            \txxx.godz_do::text,\r\n" +
				"            \txxx.stan_licznika_przed,\r\n" +
				"            \txxx.stan_licznika_po,\r\n" +
				"            \txxx.konto,\r\n" +
				"            \txxx.godz_ilosc,\r\n" +
				"            \txxx.godz_nad_ilosc,\r\n" +
				"            \txxx.godz_szk_ilosc,\r\n" +
				"            \txxx.godz_dyz_ilosc,\r\n" +
				"            \txxx.godz_noc_ilosc,\r\n" +
				"            \txxx.godz_pracy_ogolem,\r\n" +
				"            \txxx.godz_efektywnych,\r\n" +
				"            \txxx.stawka_godz,\r\n" +
				"            \txxx.godz_postoju_platnego,\r\n" +
				"            \txxx.godz_postoju_bezplatnego,\r\n" +
				"            \txxx.stawka_postoj,\r\n" +
				"            \txxx.godz_zmiana_stanowiska,\r\n" +
				"            \txxx.stawka_dojazd,\r\n" +
				"            \txxx.stawka_doplaty\r\n" +
				"            \tfrom :select\r\n" +
				"            \tleft join kontr_perso kp on kp.id=xxx.id_kontr_perso\r\n" +
				"            \tleft join kontr kon on kon.id=kp.id_kontr\r\n" +
				"            \tleft join ka_perso pra on pra.id=xxx.id_ka_perso\r\n" +
				"            \tleft join zallelor_slurz urz on urz.id=xxx.id_zallelor_slurz\r\n" +
				"            \torder by numer,data\r\n" +
				"            ";
			// The FROM clause is the token :select, and the joins use the alias xxx and its
			// id_kontr_perso, id_ka_perso and id_zallelor_slurz columns. Whatever stands in for the
			// token must expose that alias and those columns.
			h1= s1;
			((dynamic) this).SqlSetCommand(h1);
			// Opens the command just set on index 0, the same index the company query used above.
			SqlOpenQuery(0);
		}

		/// <summary>
		/// NAGLOWEK0 runs with argument 0 after the title and flags are set and before the two
		/// caption rows are printed.
		/// </summary>
		public void A91() {
			raport_strona= true;
			raport_move= true;
			raport_nazwa= "Zestawienie kart drogowych";
			raport_nazwa_rm1 = "";
			raport_nazwa_rm2 = "";
			raport_selekcja= true;
			RunAlgor("NAGLOWEK0",0);
			// p01 holds the first line of each column caption, in query column order. The padding
			// spaces inside the labels are part of the strings passed to the cells.
			DruP(
			"p01",
			"Numer",
			"Data   ",
			"Nr rejestracyjny",
			"NIP",
			"Operator"	,
			"Godz. od",
			"Godz. do",
			"Stan licz.",
			"Stan licz.",
			"Konto",
			"Ilość "	,
			"Nadli-",
			"Szko-",
			"Dyżur",
			"Nocne",
			"Praca "	,
			"Godz.    ",
			"Stawka   ",
			"Postój",
			"Postój   ",
			"Stawka",
			"Godz. ",
			"Stawka",
			"Stawka    ");
			// p02 is the second caption line, placed cell for cell under p01. For example, the two
			// "Stan licz." cells become "Stan licz. / przed" and "Stan licz. / po" over t[7] and
			// t[8]. Blank strings leave a caption on a single line.
			DruP(
			"p02",
			"     ",
			"raportu"	,
			"/ewi. pojazdu   ",
			"   "	,
			"        "	,
			"        "	,
			"        "	,
			"przed     ",
			"po        ",
			"     "	,
			"godzin",
			"czbowe",
			"dliwe",
			"     "		,
			"     "	,
			"ogółem",
			"efektywne",
			"efektywne",
			"płatny"	,
			"bezpłatny",
			"postój",
			"dojazd",
			"dojazd",
			"nadgodziny");
		}

		/// <summary>
		/// Set-up step: sets visibility for all 24 columns, then issues the numbered RunAlgor,
		/// Header and Footer calls and ends by passing the sort setup to SqlSorti.
		/// </summary>
		public void A00() {
			// Keys p00–p23 number the columns in query order, each with a readable title. The nine
			// identifying columns, from number through meter reading after, pass true; the fifteen
			// account, hour and rate columns pass false.
			ColumnHide("p00","Numer"	,true);
			ColumnHide("p01","Data raportu"	,true);
			ColumnHide("p02","Nr rejestracyjny"	,true);
			ColumnHide("p03","Nip",	true);
			ColumnHide("p04","Operator"	,true);
			ColumnHide("p05","Godz. od",	true);
			ColumnHide("p06","Godz. do",	true);
			ColumnHide("p07","Stan licznika przed"	,true);
			ColumnHide("p08","Stan licznika po"	,true);
			ColumnHide("p09","Konto",	false);
			ColumnHide("p10","Ilość godzin operator"	,false);
			ColumnHide("p11","Godz. nadliczbowe"	,false);
			ColumnHide("p12","Godz. szkodliwe"	,false);
			ColumnHide("p13","Godz. dużur",	false);
			ColumnHide("p14","Godz. nocne",	false);
			ColumnHide("p15","Praca ogółem"	,false);
			ColumnHide("p16","Godz. efektywne"	,false);
			ColumnHide("p17","Stawka efektywne"	,false);
			ColumnHide("p18","Godz. postój płatny"	,false);
			ColumnHide("p19","Godz. postój bezpłatny"	,false);
			ColumnHide("p20","Stawka postój",	false);
			ColumnHide("p21","Godz. dojazd"	,false);
			ColumnHide("p22","Stawka dojazd",	false);
			ColumnHide("p23","Dopłata nadliczbowe", false);
			// raport holds the class's own name and is passed, with 90, 91 and 92, to the
			// RunAlgor, Header and Footer calls below.
			raport = "PKPREJ2DRU";
			((dynamic) this).RunAlgor(raport,90);
			((dynamic) this).RunAlgor(raport,91);
			((dynamic) this).Header(raport,91);
			((dynamic) this).Footer(raport,92);
			// TOrder and TKumul both come from Tabl(0) and go to SqlSorti with the name "t", the
			// same name as the member A01 reads its 24 values from.
			TOrder = (object) Tabl(0             );
			TKumul = (object) Tabl(0             );
			((dynamic) this).SqlSorti("t",TOrder,TKumul);
		}

		/// <summary>
		/// Prints one detail row per call in row format p03, passing t[0]..t[23] so that value k
		/// goes to the k-th p03 cell declared in Init. For example, t[1], the record date, gets the
		/// yyyy-MM-dd cell, and t[3], the contractor NIP, gets the right-aligned 14X cell.
		/// </summary>
		public void A01() {
			((dynamic) this).DruP(
				"p03",
				t[0],
				t[1],
				t[2],
				t[3],
				t[4],
				t[5],
				t[6],
				t[7],
				t[8],
				t[9],
				t[10],
				t[11],
				t[12],
				t[13],
				t[14],
				t[15],
				t[16],
				t[17],
				t[18],
				t[19],
				t[20],
				t[21],
				t[22],
				t[23]);
		}

		public void A02() {
			p2= 0;
		}
		public void A99() {
			x= 1;
		}

		/// <summary>
		/// Declares the row layouts. Each row key gets a run of Rtf calls (24 each for p00–p03)
		/// matching the 24 values DruP passes per row, each with a spec string, font, alignment, a
		/// flag and three colors.
		/// </summary>
		public override void Init() {
			// Widths start 5X, 8X, 11X, 14X and 17X for number, date, registration, NIP and
			// operator. Every cell is centred Arial 9 with the flag true and black, black, white
			// colors.
			Rtf("p00","5X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","8X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","11X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","14X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","17X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","8X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","8X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","7X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","7X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","7X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","7X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","8X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","8X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","8X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","8X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","9X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","9X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","9X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","9X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","9X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","9X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","9X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","9X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","9X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);

			// p01 and p02 use the same widths cell for cell, so the two caption lines line up.
			// They differ from p00 only in the second cell, which is 9X instead of 8X.
			Rtf("p01","5X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","9X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","11X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","14X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","17X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","8X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","8X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","7X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","7X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","7X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","7X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","8X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","8X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","8X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","8X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","9X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","9X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","9X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","9X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","9X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","9X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","9X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","9X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","9X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);

			Rtf("p02","5X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","9X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","11X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","14X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","17X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","8X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","8X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","7X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","7X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","7X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","7X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","8X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","8X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","8X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","8X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","9X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","9X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","9X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","9X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","9X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","9X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","9X"		,Fonts.Arial9,					Alignment.CENTER,true,		KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","9X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","9X"		,Fonts.Arial9,					Alignment.CENTER,true, 	KnownColor.Black,KnownColor.Black,KnownColor.White);

			// Specs carrying yyyy-MM-dd or HH:mm go to the date, the two times and the hour counts
			// in cells 10–16, 18, 19 and 21. Width specs stay on number, registration, NIP,
			// operator, meter readings, account and the rates in cells 17, 20, 22 and 23. NIP and
			// both meter readings are right-aligned; date and operator are left-aligned.
			Rtf("p03","5X"			,Fonts.Arial9,				Alignment.CENTER,	true,	 KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","Ayyyy-MM-dd"	,Fonts.Arial9,				Alignment.LEFT	,	true,	 KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","11X"			,Fonts.Arial9,				Alignment.CENTER,	true,	 KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","14X"			,Fonts.Arial9,				Alignment.RIGHT	,	true,	 KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","17X"			,Fonts.Arial9,				Alignment.LEFT	,	true,	 KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","AHH:mm"		,Fonts.Arial9,				Alignment.CENTER,	true,	 KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","AHH:mm"		,Fonts.Arial9,				Alignment.CENTER,	true,	 KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","7X"			,Fonts.Arial9,				Alignment.RIGHT	,	true,	 KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","7X"			,Fonts.Arial9,				Alignment.RIGHT	,	true,	 KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","7X"			,Fonts.Arial9,				Alignment.CENTER,	true,	 KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","AHH:mm"		,Fonts.Arial9,				Alignment.CENTER,	true,	 KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","AHH:mm"		,Fonts.Arial9,				Alignment.CENTER,	true,	 KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","AHH:mm"		,Fonts.Arial9,				Alignment.CENTER,	true,	 KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","AHH:mm"		,Fonts.Arial9,				Alignment.CENTER,	true,	 KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","AHH:mm"		,Fonts.Arial9,				Alignment.CENTER,	true,	 KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","AHH:mm"		,Fonts.Arial9,				Alignment.CENTER,	true,	 KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","AHH:mm"		,Fonts.Arial9,				Alignment.CENTER,	true,	 KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","9X"			,Fonts.Arial9,				Alignment.CENTER,	true,	 KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","AHH:mm"		,Fonts.Arial9,				Alignment.CENTER,	true,	 KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","AHH:mm"		,Fonts.Arial9,				Alignment.CENTER,	true,	 KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","9X"			,Fonts.Arial9,				Alignment.CENTER,	true,	 KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","AHH:mm"		,Fonts.Arial9,				Alignment.CENTER,	true,	 KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","9X"			,Fonts.Arial9,				Alignment.CENTER,	true,	 KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","9X"			,Fonts.Arial9,				Alignment.CENTER,	true,	 KnownColor.Black,KnownColor.Black,KnownColor.White);

			// p07 and p08 are single wide 34X left-aligned cells in CadetBlue with the flag false,
			// unlike every other cell here. Both are drawn without a separator before the first
			// column.
			Rtf("p07","34X"		,Fonts.Arial9,					Alignment.LEFT,	false,	 KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			Rtf("p08","34X"		,Fonts.Arial9,					Alignment.LEFT,	false,	 KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			SeparatorBeforeFirstColumn("p07",false);
			SeparatorBeforeFirstColumn("p08",false);

			// p01 passes 2 as the second FormatRow argument where p02 and p03 pass 1. The other
			// settings, Courier New 12 and black top and bottom borders with the same 0, 24, 0, 4
			// arguments, are shared by all three rows.
			FormatRow("p01",2,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
			TopBorder	("p01",0,24,0,4,	KnownColor.Black);
			BottomBorder("p01",0,24,0,4,0,	KnownColor.Black);

			FormatRow("p02",1,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
			TopBorder	("p02",0,24,0,4,	KnownColor.Black);
			BottomBorder("p02",0,24,0,4,0,	KnownColor.Black);

			FormatRow("p03",1,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
			TopBorder	("p03",0,24,0,4,	KnownColor.Black);
			BottomBorder("p03",0,24,0,4,0,	KnownColor.Black);
		}
	}
}
