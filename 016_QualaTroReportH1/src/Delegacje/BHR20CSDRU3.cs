/*
 * Prints a list of receipts for one delegacje record, grouped by delegacje_combo name. A00 reads
 * the record id into T and the trip header row into T1. It then runs steps 90 and 91, whose
 * numbers match A90 (the item query) and A91 (title and heading), and sorts the item rows into t
 * on the padded combo name. A01 works on the current row of t and prints the header block when lp
 * is 1. A02 prints and drops the WALUTA totals and resets lp and ns, so the next A01 call starts a
 * new page with a fresh header. Init defines the row layouts all of them print with.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.Delegacje
{
	/// <summary>
	/// T, T1, t, lp, fl and ns are not declared here and are shared by the steps: T holds the id,
	/// T1 the trip header row, t the current sorted row.
	/// </summary>
	public class BHR20CSDRU3 : QualaTro.Algor.ReportBase 
	{
		/// <summary>
		/// Needs T set by A00 first. Keeps only items with auto_insert false and a null kodalgor.
		/// Because the combo join is a left join, items with no combo also pass, since c.kodalgor
		/// is then null. A missing amount becomes 0 and a missing currency PLN.
		/// </summary>
		public  void A90()
		{
			// Column positions matter: A01 prints positions 0 to 6 in order, uses 7 as the group
			// title, and A00 sorts on 8. Position 8 is the combo name left-padded with spaces to
			// 100 characters (lpad also cuts longer names to 100), so Hotel becomes 95 spaces
			// followed by Hotel.
			s_p = @"
            	select
            		to_char(d_dowodu::date,'dd.MM.yyyy'),
            		nr_dowodu,
            		r.opis,
            		coalesce(wartosc,0),
            		coalesce(symbw,'PLN'),
            		0 as kwota,
            		null::text,
            		c.nazwa,
            		lpad(c.nazwa,100,' ')
            	from delegacje_poz r
            	left join delegacje_combo c on c.id=r.id_delegacje_combo
						left join ks_waluta w on r.id_ks_waluta=w.id
            	where r.id_delegacje=:id and auto_insert=false and c.kodalgor is null
            	order by c.nazwa
            ";
			SqlSetCommand( s_p );
			SqlAddParameter( "id",T[0] );
			SqlOpenQuery(0,null);
		}

		/// <summary>
		/// Sets page and selection flags and the title, runs the shared NAGLOWEK0 heading at step
		/// 0, then moves one n03 line.
		/// </summary>
		public  void A91()
		{
			raport_strona = false;
			raport_move = true;
			raport_nazwa = "Wykaz rachunków";
			raport_nazwa_rm1 = "";
			raport_nazwa_rm2 = "";
			raport_selekcja = true;
			RunAlgor("NAGLOWEK0",0);
			LineMove(1,"n03");
		}

		public  void A00()
		{
			// Counted from zero, positions 5 and 6 of the A90 query are the constant 0 and the
			// null text.
			ColumnHide("p",5);
			ColumnHide("p",6);
			// ReadField returns an array here; only its first element is used, as the id for both
			// this query and A90.
			T = (object[])(ReadField("id"));
			// The item joins give one row per item. The T1 positions used later (0 rok, 1 numer, 2
			// nazwisko, 3 imie, 6 country, 7 date) come only from delegacje, ka_perso and
			// delegacje_kraj, so they are the same on every row. The country defaults to POLSKA.
			s1 = @"
            	 SELECT
            		rok,
            		numer,
            		nazwisko,
            		imie,
            		symbw,
            		c.nazwa,
            		coalesce(k.nazwa,'POLSKA'),
            		to_char(data_delegacji::date,'dd.MM.yyyy')
            	FROM delegacje d
            	LEFT JOIN ka_perso p ON d.id_ka_perso= p.id
            	left join delegacje_poz poz on poz.id_delegacje=d.id
            	left join ks_waluta w on poz.id_ks_waluta=w.id
            	left join delegacje_combo c on c.id=poz.id_delegacje_combo
            	left join delegacje_kraj k on k.id=d.id_delegacje_kraj
            	where d.id=:_id
            	";
			SqlSetCommand(s1);
			SqlAddParameter( "_id",T[0] );
			SqlOpenQuery(0,null);
			// T1 is read before step 90 runs; A90 opens its own query in the same slot 0.
			T1 = (object[])(ReadSelect(0));
			// Reset shared state: with ns false the first group gets no new page, with lp 0 its
			// first row prints the header, and fl stays false until A01 runs.
			ns = false;
			s = 0;
			lp = 0;
			fl = false;
			raport = "BHR20CSDRU3";
			RunAlgor(raport,90);
			Header(raport,91);
			// Sort key is position 8 of the A90 query, the padded combo name; TKumul holds 100,
			// the same as the pad length.
			TOrder = Tabl(new object[]{8});
			TKumul = Tabl(new object[]{100});
			SqlSorti("t",TOrder,TKumul);
			// In this class fl is set true only in A01, so this block runs when no row reached
			// A01, e.g. no item passes the A90 filter. It prints the same header as A01 but with
			// an empty title and no rows.
			if((bool)(fl == false))
			{
				DruP("n01","Rachunek za:","","");
				DruP("n03","Delegowany:",T1[2]+" "+T1[3],"");
				// The trip number prints as numer/rok, so numer 12 with rok 5 gives 12/5.
				DruP("n03","Numer delegacji:",ToString(T1[1])+"/"+ToString(T1[0]),"");
				DruP("n03","Data delegacji:",T1[7],"");
				DruP("n03","Kraj delegacji:",T1[6],"");
				// The empty n02 row sits between a move back and a move forward of one n03 line;
				// Init gives n02 borders that differ from n03.
				LineMove(-1,"n03");
				DruP("n02");
				LineMove(1,"n03");
				DruP("p01","Data","Numer rachunku","Opis","Kwota rach.","Waluta","Kwota przel.","Waluta");
			}
		}

		/// <summary>
		/// lp counts rows since the last A02. On the first one the header block is printed with
		/// t[7], the combo name, as its title. The header is preceded by a new page only when ns is
		/// true, which A02 sets after each finished group.
		/// </summary>
		public  void A01()
		{
			fl = true;
			lp = (int)(lp+1);
			if((bool)(lp == 1))
			{
				if(ns)
					NowaStrona();
				DruP("n01","Rachunek za:",t[7],"");
				DruP("n03","Delegowany:",T1[2]+" "+T1[3],"");
				DruP("n03","Numer delegacji:",ToString(T1[1])+"/"+ToString(T1[0]),"");
				DruP("n03","Data delegacji:",T1[7],"");
				DruP("n03","Kraj delegacji:",T1[6],"");
				LineMove(-1,"n03");
				DruP("n02");
				LineMove(1,"n03");
				DruP("p01","Data","Numer rachunku","Opis","Kwota rach.","Waluta","Kwota przel.","Waluta");
			}
			// For A90 rows, t[5] is always 0 and t[6] always null. So DTVAdd gets currency t[4]
			// with amount t[3], and t[6] with t[5], under the label Razem.
			DruP("p02",t[0],t[1],t[2],t[3],t[4],t[5],t[6]);
			DTVAdd("WALUTA",t[4],t[3],t[6],t[5],"Razem");
		}

		/// <summary>
		/// tp has one entry for each of the seven p03 columns and drives how DTVDru lays the WALUTA
		/// values into them. WALUTA is then removed. ns true and lp 0 make the next A01 call open a
		/// new page and reprint the header.
		/// </summary>
		public  void A02()
		{
			tp = Tabl(new object[]{-1,-1,5,2,1,4,3});
			DTVDru("WALUTA","p03","tp");
			DTVRemove("WALUTA");
			ns = true;
			lp = 0;
		}

		/// <summary>
		/// Each n row gets three columns, matching the label, value and empty string that DruP
		/// passes for it. Each p row gets seven, matching the seven header labels and the seven
		/// values printed per item. The order of Rtf calls per row sets the column order.
		/// </summary>
		public override void Init()
		{
			Rtf("n00","16X",Fonts.CourierNew12,Alignment.BottomLeft,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("n00","36X",Fonts.CourierNew12,Alignment.BottomLeft,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("n00","19X",Fonts.CourierNew12,Alignment.BottomCenter,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("n01","16X",Fonts.CourierNew12,Alignment.BottomLeft,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("n01","36X",Fonts.CourierNew12Bold,Alignment.BottomLeft,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("n01","19X",Fonts.CourierNew12,Alignment.BottomCenter,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("n02","16X",Fonts.CourierNew12,Alignment.BottomLeft,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("n02","36X",Fonts.CourierNew12Bold,Alignment.BottomLeft,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("n02","19X",Fonts.CourierNew12,Alignment.BottomLeft,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("n03","16X",Fonts.CourierNew12,Alignment.BottomLeft,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("n03","36X",Fonts.CourierNew12Bold,Alignment.BottomLeft,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("n03","19X",Fonts.CourierNew12,Alignment.BottomCenter,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("n08","11X",Fonts.CourierNew12,Alignment.BottomLeft,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("n08","39X",Fonts.CourierNew12,Alignment.BottomCenter,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("n08","24X",Fonts.CourierNew12,Alignment.BottomCenter,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p00","12X",Fonts.Verdana9,Alignment.BottomRight,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p00","23X",Fonts.Verdana9,Alignment.BottomRight,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p00","32X",Fonts.Verdana9,Alignment.BottomLeft,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p00","11X",Fonts.Verdana9,Alignment.BottomCenter,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p00","6X",Fonts.Verdana9,Alignment.BottomRight,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p00","11X",Fonts.Verdana9,Alignment.BottomCenter,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p00","5X",Fonts.Verdana9,Alignment.BottomRight,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p01","8X",Fonts.Verdana9,Alignment.BottomCenter,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p01","20X",Fonts.Verdana9,Alignment.BottomCenter,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p01","21X",Fonts.Verdana9,Alignment.BottomCenter,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p01","12X",Fonts.Verdana9,Alignment.BottomCenter,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p01","5X",Fonts.Verdana9,Alignment.BottomCenter,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p01","12X",Fonts.Verdana9,Alignment.BottomCenter,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p01","5X",Fonts.Verdana9,Alignment.BottomCenter,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p02","8X",Fonts.Verdana9,Alignment.BottomLeft,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p02","24Z",Fonts.Verdana9,Alignment.BottomLeft,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p02","46Z",Fonts.Verdana9,Alignment.BottomLeft,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			// The two amount masks in p02 and p03 differ only in their last section: the fourth
			// column's is empty, the sixth column's is a single space.
			Rtf("p02","{###### ### ##0.00;-###### ### ##0.00;}",Fonts.Verdana9,Alignment.BottomRight,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p02","7X",Fonts.Verdana9,Alignment.BottomRight,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p02","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Verdana9,Alignment.BottomRight,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p02","7X",Fonts.Verdana9,Alignment.BottomRight,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p03","8X",Fonts.Verdana9Bold,Alignment.BottomRight,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p03","20X",Fonts.Verdana9Bold,Alignment.BottomRight,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p03","21X",Fonts.Verdana9Bold,Alignment.BottomRight,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p03","{###### ### ##0.00;-###### ### ##0.00;}",Fonts.Verdana9Bold,Alignment.BottomRight,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p03","7X",Fonts.Verdana9Bold,Alignment.BottomRight,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p03","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Verdana9,Alignment.BottomRight,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rtf("p03","7X",Fonts.Verdana9,Alignment.BottomRight,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
			Rozmiar(0,0);
			SeparatorBeforeFirstColumn("n01",false);
			SeparatorBeforeFirstColumn("n02",false);
			SeparatorBeforeFirstColumn("n03",false);
			FormatRow("n01",2,0,0,2,4,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
			FormatRow("n02",1,0,0,0,4,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
			FormatRow("n03",0,0,0,0,4,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
			// n01 has 3 as its top-border second argument and n02 has 3 as its bottom one, while
			// n03 uses 0 on both. The rows that open and close the header block are therefore
			// bordered differently from the lines between them.
			TopBorder("n01",0,3,1,4,System.Drawing.KnownColor.Black);
			BottomBorder("n01",0,0,1,4,0,System.Drawing.KnownColor.Black);
			TopBorder("n02",0,0,1,4,System.Drawing.KnownColor.Black);
			BottomBorder("n02",0,3,1,4,0,System.Drawing.KnownColor.Black);
			TopBorder("n03",0,0,1,4,System.Drawing.KnownColor.Black);
			BottomBorder("n03",0,0,1,4,0,System.Drawing.KnownColor.Black);
			TopBorder("n08",0,0,1,4,System.Drawing.KnownColor.Black);
			BottomBorder("n08",0,0,1,4,0,System.Drawing.KnownColor.Black);
			FormatRow("p01",4,0,0,3,3,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
			FormatRow("p02",4,0,0,3,3,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
			FormatRow("p03",4,0,0,3,3,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
			// p01 passes 2 as the third border argument where p02 and p03 pass 1, so the
			// column-title row is set apart from item and total rows.
			TopBorder("p01",0,7,2,3,System.Drawing.KnownColor.Black);
			BottomBorder("p01",0,7,2,3,0,System.Drawing.KnownColor.Black);
			TopBorder("p02",0,7,1,3,System.Drawing.KnownColor.Black);
			BottomBorder("p02",0,7,1,3,0,System.Drawing.KnownColor.Black);
			TopBorder("p03",0,7,1,3,System.Drawing.KnownColor.Black);
			BottomBorder("p03",0,7,1,3,0,System.Drawing.KnownColor.Black);
		}
	}
}
