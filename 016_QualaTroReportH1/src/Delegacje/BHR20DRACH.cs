/*
 * Prints the list of receipts attached to one delegation item, with totals per currency. A00 runs
 * the report: it reads the item id from the panel into T and loads the delegation's year, number,
 * person and item name into T1. It then calls the report's 90 and 91 steps, which match A90
 * (opening the receipt query on T[0]) and A91 (printing the title block from T1 and the column
 * headings). A01 prints each receipt row from t and feeds the "WALUTA" accumulator, which A00
 * prints as p03 lines. Init defines the p01, p02 and p03 row styles with seven columns each, in
 * the order A90 selects its columns.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.Delegacje
{
	public class BHR20DRACH : ReportBase
	{
		public void A90()
		{
			// The query returns seven columns, which A01 reads as t[0]..t[6]: the date as
			// dd.MM.yyyy, the receipt number, the description, the amount in the receipt's
			// currency, that currency, the amount headed "Kwota przel.", and the currency of the
			// parent delegation item. Both currency columns fall back to PLN when no currency row
			// is linked. For example, a receipt with no id_ks_waluta whose item uses EUR gives
			// "PLN" in t[4] and "EUR" in t[6].
			s_p = @"
            		select
            		     to_char(data,'dd.MM.yyyy'),
            			numer,
            			r.opis,
            			kwota_w_wal,
            			coalesce(symbw,'PLN'),
            			kwota,
            			coalesce((select symbw from ks_waluta where id=(select id_ks_waluta from delegacje_poz where id=id_delegacje_poz)),'PLN')
            			from delegacje_rach r
            			left join ks_waluta w on r.id_ks_waluta=w.id
            			where r.id_delegacje_poz=:id
            	";
			this.SqlSetCommand(s_p);
            // T[0] is the item id read in A00, so T has to be filled before this query is opened.
            this.SqlAddParameter("id", T[0]);
            this.SqlOpenQuery();
		}

		public void A91()
		{
			this.raport_strona=false;
			this.raport_move=true;
			this.raport_nazwa="Wykaz rachunków";
			this.raport_nazwa_rm1="";
			this.raport_nazwa_rm2="";
			this.raport_selekcja=true;
			this.RunAlgor("NAGLOWEK0",0);
			this.LineMove(1,"n03");
			// T1 holds the single row from A00's query. Elements [0] and [1] give "Numer
			// delegacji: year/number", [2] and [3] are the surname and first name, and [5] is the
			// item name from delegacje_combo.
			this.DruP("n01","Numer delegacji:"+T1[0].ToString()+"/"+T1[1].ToString(),"");
			this.DruP("n03","Delegowany:"+T1[2]+" "+T1[3],"");
			this.DruP("n03","Rachunek za:"+T1[5],"");

			// The two LineMove calls surround an n02 row that is printed with no text, between the
			// title lines and the headings.
			this.LineMove(-1,"n03");
			this.DruP("n02");
			this.LineMove(1,"n03");
			
			// There are seven headings, one per p01 column from Init, in the same order as the
			// fields A01 prints.
			this.DruP("p01","Data","Numer rachunku","Opis","Kwota rach.","Waluta","Kwota przel.","Waluta");
		}
		
		public void A00()
		{
			// T[0] is the delegation item id taken from the id field of the HR20D panel.
			T = (object[])ReadFieldPanel(new string[]{"HR20D","id"});
			
			// Because of the condition on poz.id, only the delegation that owns the given item is
			// returned, even though poz is joined with a left join.
			s1= @"
            		 SELECT
            			rok,
            			numer,
            			nazwisko,
            			imie,
            			symbw,
            			c.nazwa
            		FROM delegacje d
            		LEFT JOIN ka_perso p ON d.id_ka_perso= p.id
            		left join delegacje_poz poz on poz.id_delegacje=d.id
            		left join ks_waluta w on poz.id_ks_waluta=w.id
            		left join delegacje_combo c on c.id=poz.id_delegacje_combo
            		where poz.id=:_id
            	";
			
			this.SqlSetCommand(s1);
            this.SqlAddParameter("_id", T[0]);
            this.SqlOpenQuery();
            // T1 is read once here and used by A91 when the header prints, so it has to be filled
            // before Header is called.
            T1=(object[])this.ReadSelect();
			
		
			s=0;
			raport="BHR20DRACH";
			// The numbers 90 and 91 match the A90 and A91 methods in this class.
			this.RunAlgor(raport,90);
			this.Header(raport,91);

			TOrder = Tabl(0);
			TKumul = Tabl(100);
			// A01 reads the current row from t, using A90's column order.
			this.SqlSorti("t", TOrder, TKumul);

			// tp has seven entries, one per p03 column, and is passed by name to DTVDru.
			tp=Tabl(-1,-1,5,2,1,4,3);

			// DTVDru runs after SqlSorti, so it prints the totals that A01 added for each row.
			// DTVRemove then drops the WALUTA accumulator.
			DTVDru("WALUTA", "p03", "tp");
			DTVRemove("WALUTA");

		}

		public void A01()
		{
			// The cells are printed in A90's column order: the date, number and description, then
			// each amount followed by its currency.
			this.DruP("p02",t[0],t[1],t[2],t[3],t[4],t[5],t[6]);
			// Accumulates one total per receipt currency: the receipt amount and transferred
			// amount are carried with their currencies, and "Razem" labels the
			// total line.
			this.DTVAdd("WALUTA", t[4], t[3], t[6], t[5], "Razem");
		}

		/// <summary>
		/// Sets up the row layouts: n00 to n08 are the three-column title rows, and p00 to p03 are
		/// the seven-column receipt table.
		/// </summary>
		public override void Init()
		{
			Rtf("n00","16X",Fonts.Verdana9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("n00","39X",Fonts.Verdana9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("n00","28X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("n01","11X",Fonts.Verdana9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("n01","55X",Fonts.Verdana9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("n01","24X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("n02","11X",Fonts.Verdana9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("n02","55X",Fonts.Verdana9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("n02","24X",Fonts.Verdana9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("n03","11X",Fonts.Verdana9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("n03","55X",Fonts.Verdana9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("n03","24X",Fonts.Verdana9,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("n08","11X",Fonts.Verdana9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("n08","50X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("n08","24X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","9X",Fonts.Verdana9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","17X",Fonts.Verdana9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","23X",Fonts.Verdana9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","11X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","5X",Fonts.Verdana9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","11X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","5X",Fonts.Verdana9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","8X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","20X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","21X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","12X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","5X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","12X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","5X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","8X",Fonts.Verdana9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","19Z",Fonts.Verdana9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","21Z",Fonts.Verdana9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// The amount format has three sections, and the last one is a single space, so a zero
			// amount prints blank instead of 0.00.
			Rtf("p02","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Verdana9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","7X",Fonts.Verdana9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Verdana9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","7X",Fonts.Verdana9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p03 repeats the p02 column order in Verdana9Bold for the currency totals. Its second
			// column is 20X where p02 uses 19Z.
			Rtf("p03","8X",Fonts.Verdana9Bold,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","20X",Fonts.Verdana9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","21X",Fonts.Verdana9Bold,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Verdana9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","7X",Fonts.Verdana9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Verdana9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","7X",Fonts.Verdana9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rozmiar(0,0);
			SeparatorBeforeFirstColumn("n01",false);
			SeparatorBeforeFirstColumn("n02",false);
			SeparatorBeforeFirstColumn("n03",false);
			FormatRow("n01",2,0,0,2,4,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("n02",1,0,0,0,4,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("n03",0,0,0,0,4,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("n01",0,3,1,4,KnownColor.Black);
			BottomBorder("n01",0,0,1,4,0,KnownColor.Black);
			TopBorder("n02",0,0,1,4,KnownColor.Black);
			BottomBorder("n02",0,3,1,4,0,KnownColor.Black);
			TopBorder("n03",0,0,1,4,KnownColor.Black);
			BottomBorder("n03",0,0,1,4,0,KnownColor.Black);
			TopBorder("n08",0,0,1,4,KnownColor.Black);
			BottomBorder("n08",0,0,1,4,0,KnownColor.Black);
			FormatRow("p01",4,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p02",4,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p03",4,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p01",0,7,2,3,KnownColor.Black);
			BottomBorder("p01",0,7,2,3,0,KnownColor.Black);
			TopBorder("p02",0,7,1,3,KnownColor.Black);
			BottomBorder("p02",0,7,1,3,0,KnownColor.Black);
			TopBorder("p03",0,7,1,3,KnownColor.Black);
			BottomBorder("p03",0,7,1,3,0,KnownColor.Black);
		}
	}
}
