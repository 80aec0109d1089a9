/*
 * Prints a production cutting list for one outside order (mg_zam_obce) and records that the order
 * was received. A00 is the entry point. It takes the order id from the current panel, loads one
 * row of header values into TP and opens the position query through A90. It then runs algorithm 91
 * of this report with selekcja set and passes the query to SqlSorti. A91 draws the header block
 * from TP, and A01 passes a 13-value row from t to DruY. Every row style set up in Init has
 * exactly 13 column definitions, which matches the 13 columns of the A90 query and the 13 header
 * labels. A44 is separate: it marks the order accepted, but only on panel PRO20.
 */
namespace QualaTro.Report.M1.ProdukcjaRap 
{
	using System.Linq;


	using System.Drawing;	//układ, drukowanie			

	using System.IO;	//operacje we/wy (np. otwarcie, odczyty/zapisy do plików)
	using EdenV1 = QualaTro.Algor;
	using QualaTro.Algor;


	/// <summary>
	/// Report class built on ReportBase. Methods share the fields mpn, T, TP and the colour tables,
	/// so the order of calls matters: A00 fills TP before algorithm 91 prints it.
	/// </summary>
	public class BPRO01ZC : ReportBase
	{
		/// <summary>
		/// Opens the order-position query for the order id in T[0]. A00 calls it after the header
		/// query, so this query is the one SqlSorti receives.
		/// </summary>
		public void A90() //kwerenda
		{
			// Returns 13 columns per position in lporz order, in the order the p01 header labels
			// them. indek comes through a LEFT JOIN, so it is null when a position has no mg_slin
			// link. The weight column is filled only when the order's register is 'STA'; for any
			// other register it is null. Example: an order in register 'ZAK' prints an empty Waga
			// column for every row.
			s1 = @"
            	   	SELECT
            				poz.lporz,
                            poz.nazwa_1,
                            poz.ilosc_1::int,
                            poz.nazwa, --coalesce(poz.material_1,'')||coalesce(' - '||poz.opis,''),
                            poz.fi_1,
                            poz.x_1,
                            poz.y_1,
                            poz.z_1,
                            poz.obrobka_1,
                            poz.obrobka_2,
                            --poz.obrobka_3,
                            s.indek,
                            case when rej.rejestr = 'STA' then poz.ilosc else null end,
                            poz.opis
              		FROM mg_zam_obce zam
            		JOIN mg_zam_rejestry rej ON zam.id_mg_zam_rejestry = rej.id
            		JOIN mg_zam_obce_poz poz ON poz.id_mg_zam_obce = zam.id
                    LEFT JOIN mg_slin s on s.id = poz.id_mg_slin 
            	    WHERE zam.id = :id
            		ORDER BY poz.lporz
                 ";
			// The :id placeholder in the SQL text must match the parameter name "id" given on the
			// next line.
			SqlSetCommand(s1);
			SqlAddParameter("id", T[0]);
			SqlOpenQuery();
		}
		
		/// <summary>
		/// Lays out the printed header. It uses the TP values loaded by A00, in this order: TP[6]
		/// project name, TP[1] project lead, TP[2] issuer, TP[3] card number, TP[4] list date and
		/// number, TP[5] remarks, TP[7] and TP[8] machines. The table header row in style p01 comes
		/// last.
		/// </summary>
		public void A91() //drukowanie
		{
			// The second argument holds pipe-separated alternatives, here the "Oryginał" and
			// "Kopia" labels.
			Draw("ORG", "Oryginał|Kopia", "Arial",11,1,0,0,255,255,5,0,1);//pokazywanie orginał kopia
            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 297, 5, 0, 1);
            // Colour tables are assigned before the DruP calls that use styles p03, p04 and p05.
            // Each entry is the same "240;240;240" triple, 16 entries per table.
            p03C = Tabl(  "240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240",
					"240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240",
					"240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240","240;240;240"  ); //legenda
            p04C = Tabl("240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240",
					"240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240",
					"240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240");
            p05C = Tabl("240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240",
					"240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240",
					"240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240");//uwagi

			// Project name is TP[6], the nazwa_poz column from A00. It is not TP[0], the projekt
			// column.
			DruP("p05", "Nazwa projektu", "", TP[6], "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            DruP("p05", "Prowadzący projekt", "", TP[1], "", "", "", "", "", "", "", "", "", "", "", "", "");
            DruP("p05", "Wystawił zamówienie", "", TP[2], "", "", "", "", "", "", "", "", "", "", "", "", "");
			// Machine 1 decides the row style. When TP[7] has a value, the row uses style p04 and
			// adds a " Maszyna 1" label and the machine text. When it is empty, the row uses the
			// plain p03 style and those cells stay blank. In both cases the row keeps the "Listę
			// cięcia odebrał" cell.
			if (!IsEmpty(TP[7]))
			{
				DruP("p04", "Nr karty", "", TP[3], "", " Maszyna 1", "", "", "", TP[7], "Listę cięcia odebrał", "", "", "", "", "");
			}
			else
			{
				DruP("p03", "Nr karty", "", TP[3], "", "", "", "", "", "", "Listę cięcia odebrał", "", "", "", "", "");
			}
			// Same choice for machine 2 using TP[8]. Each machine row is chosen on its own, so one
			// can be p04 while the other is p03.
			if (!IsEmpty(TP[8]))
			{
				DruP("p04", "Data i numer listy", "", TP[4], "", "Maszyna 2", "", "", "", TP[8], "Data cięcia listy", "", "", "", "", "");
			}
			else
			{
				DruP("p03", "Data i numer listy", "", TP[4], "", "", "", "", "", "", "Data cięcia listy", "", "", "", "", "");
			}
			// Remarks come from zam.opis, which is TP[5].
			DruP("p05", "Uwagi", "", TP[5], "", "", "", "", "", "", "", "", "", "", "", "");
			// The barcode content is "/" followed by the order id in T[0]. The numbers after it
			// give the drawing position and size.
			Draw("BAR", "0039", "/" + ToString(T[0]), 238, 10, 60, 18);//miejsce kodu

			// Moves down one line in style p01 so the column header starts below the header block.
			LineMove(1, "p01");// linia niżej 			
			p01C = Tabl ( "240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240",
				"240;240;240", "240;240;240",  "240;240;240", "240;240;240", "240;240;240","240;240;240", "240;240;240", 
				"240;240;240");//opis
			// Thirteen column labels. Their order must stay in step with the A90 select list and
			// with the 13 Rtf entries per style in Init. Adding a column means changing all three
			// places together.
			DruP ("p01", "LP.", "Nazwa detalu", 
					"Il. sztuk", "Opis-Materiał", "Fi", 
					"X", "Y", "Z", "Przygotówka", "Obróbka 1", 
					"Symbol",  "Waga" ,"Uwagi");
		}
		/// <summary>
		/// Confirms receipt of an order. It acts only when mpn is "PRO20". In this class mpn is set
		/// by A00, so it holds whatever panel name was last stored there.
		/// </summary>
		public void A44() //Potwierdzenie przyjęcia W IKSYS
		{
			if (mpn=="PRO20") 
			{
				T= ReadField("id");	
				// Sets status_d to 1 every time. coalesce keeps an existing d_odebrania and
				// os_odbierajaca, so a second confirmation leaves the first receipt time and
				// database user unchanged.
				SqlSetCommand(" UPDATE mg_zam_obce SET status_d  = 1, d_odebrania = coalesce(d_odebrania,now()), os_odbierajaca = coalesce(os_odbierajaca,session_user) WHERE id = :_id ");
				SqlAddParameter("_id", T[0]);
				SqlOpenDml(); 
                // Reloads the PRO20 grid for the updated id so the new status shows without a
                // manual refresh.
                GridRefresh("PRO20", T[0]);
            }
		}

		/// <summary>
		/// Entry point for printing. Its steps run in order: header query into TP, position query
		/// via A90, layout via algorithm 91, then sorted output via SqlSorti.
		/// </summary>
		public void A00() //wydruki 
		{
			// The panel name is stored in mpn. It picks the id field here, and A44 reads it later.
			mpn=PanelName();
            // Panels OR02 and PRO20 list orders directly, so their "id" is the order id. Every
            // other panel is read through its id_mg_zam_obce field.
            if (mpn== "OR02" || mpn == "PRO20") T = ReadField( "id");
            else T = ReadField ("id_mg_zam_obce");
            // One row of nine columns indexed 0–8 as TP. All joins are LEFT, so a missing project,
            // register or machine gives nulls rather than dropping the row. The two machine
            // lookups use a scalar subquery for the 'PKPGRUPA' dictionary; if that code matched
            // more than one firma_slownik row, PostgreSQL would raise an error. nazwa_poz takes,
            // for each position of the order, the top-level kosztorys row on the same path root
            // (sciezka length 1). It builds "sciezka_t. nazwa" with newlines turned into spaces,
            // and max picks one. Example: positions linked to "1. Rama" and "2. Wał" yield "2.
            // Wał".
            s0=@"
            	    select p.projekt,
            		       (select real_name from iksys.users where id=p.id_users),
            		       zam.os_potwierdzajaca,
            		       p.rok_kal||'/'||r.rejestr||'/'||p.nr_projekt||'.'||p.nr_projekt2,
            		       zam.data||'   '||rej.rejestr||'/'||zam.numer||'/'||zam.rok_kal,
            		       zam.opis,
            		       ( select  max(k1.sciezka_t||'. '||replace(k1.nazwa,E'\n',' '))
            			     from mg_zam_obce_poz p
            			     left join produkcja.kosztorys k on k.id_mg_zam_obce_poz @> array[p.id]::bigint[]
            			     left join produkcja.kosztorys k1 on k1.sciezka[1]=k.sciezka[1] and array_upper(k1.sciezka,1)=1 and k1.id_table=k.id_table
            			     where id_mg_zam_obce = zam.id) as nazwa_poz,
            		       sp.opis as maszyna,
            		       sp2.opis as maszyna2
            		from mg_zam_obce zam
            	    left JOIN mg_zam_rejestry rej on rej.id = zam.id_mg_zam_rejestry
            		left join produkcja.projekt p on p.id = zam.id_projekt
            		left join produkcja.projekt_rejestr r on r.id = p.id_projekt_rejestr
            		left join  kontr_perso kp on kp.id = p.id_kontr_perso
            		left join kontr k on k.id = kp.id_kontr
            		left join firma_slownik_poz sp on zam.maszyna = sp.kods AND sp.id_firma_slownik = (SELECT id FROM firma_slownik fs WHERE fs.kods = 'PKPGRUPA')
            		left join firma_slownik_poz sp2 on zam.maszyna2 = sp2.kods AND sp2.id_firma_slownik = (SELECT id FROM firma_slownik fs WHERE fs.kods = 'PKPGRUPA')
            		where zam.id= :_id_zam
            		";
			SqlSetCommand(s0);
			SqlAddParameter("_id_zam", T[0]);
			SqlOpenQuery();
			// TP is read right after the header query opens, before A90 replaces the open query
			// with the position query.
			TP = ReadSelect();
			// Must come after ReadSelect. Calling it earlier would make TP read from the position
			// query instead of the header query.
			A90();
			// AlgDruk and selekcja are set around RunAlgor. selekcja is true only for that call
			// and reset straight after.
			AlgDruk = 44;
			selekcja = true;
			RunAlgor("BPRO01ZC", 91);
			selekcja = false;
			// Header is set for the same report and algorithm 91 after the layout run.
			Header("BPRO01ZC", 91);

            // Single-entry order and cumulation tables, both 0, are passed to SqlSorti for result
            // set "t".
            TOrder = Tabl(0);
			TKumul = Tabl( 0);
			SqlSorti("t", TOrder, TKumul );
        }

		/// <summary>
		/// Prints one row: t[0]..t[12] map to the 13 query columns in select order, using style
		/// p02.
		/// </summary>
		public void A01()
		{
			DruY("p02", t[0], t[1], t[2], t[3],t[4],t[5],t[6],t[7],t[8],t[9],t[10],t[11],t[12]);//treść listy
		}

		/// <summary>
		/// Defines every row style by name. Each style gets 13 Rtf calls, one per column in
		/// left-to-right order, then row formats and borders. The call order within a style fixes
		/// the column order, so inserting a column means inserting at the same spot in every style.
		/// </summary>
		public override void Init() //wstepny import
		{
			// Style p00 has centred red text. P00 below repeats it under an upper-case name.
			Rtf("p00", "3X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//lp
			Rtf("p00", "20X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//Nazwa detalu
			Rtf("p00", "6X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//IL
			Rtf("p00", "19X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//Opis-materiał
			Rtf("p00", "6X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//Fi
			Rtf("p00", "6X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//X
			Rtf("p00", "6X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//Y
			Rtf("p00", "6X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//Z
			Rtf("p00", "11X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//Przygotówka
			Rtf("p00", "11X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//obróbka 1
			Rtf("p00", "12X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//Obróbka2
			Rtf("p00", "11X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//symbol
			Rtf("p00", "11X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//Waga

			Rtf("P00", "3X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//lp
			Rtf("P00", "20X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//Nazwa detalu
			Rtf("P00", "6X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//IL
			Rtf("P00", "19X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//Opis-materiał
			Rtf("P00", "6X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//Fi
			Rtf("P00", "6X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//X
			Rtf("P00", "6X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//Y
			Rtf("P00", "6X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//Z
			Rtf("P00", "11X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//Przygotówka
			Rtf("P00", "11X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//obróbka 1
			Rtf("P00", "12X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//Obróbka2
			Rtf("P00", "11X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//symbol
			Rtf("P00", "11X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);//Waga
			//relka detalowa

			Rtf("p01", "3X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//lp
			Rtf("p01", "20Y", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//NAzwa detalu
			Rtf("p01", "6X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//il
			Rtf("p01", "19X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//opis
			Rtf("p01", "5X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//fi
			Rtf("p01", "5X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//X
			Rtf("p01", "5X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//Y
			Rtf("p01", "5X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//Z
			Rtf("p01", "11X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//przygotówka
			Rtf("p01", "11X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//Obróbka 1
			Rtf("p01", "10X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//Obróbka 2
			Rtf("p01", "11X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//symbol
			Rtf("p01", "11Y", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//waga

			// Style P02 has bold fixed-width Fi/X/Y/Z columns. Its last column uses a numeric
			// format instead of a width code.
			Rtf("P02", "3X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);// lp
			Rtf("P02", "20X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//Nazwa detalu
			Rtf("P02", "6X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//il
			Rtf("P02", "19Y", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//Opismateriał
			Rtf("P02", "4X", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//Fi
			Rtf("P02", "5X", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//X
			Rtf("P02", "5X", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//Y
			Rtf("P02", "5X", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//Z
			Rtf("P02", "11Y", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//Przygotówka
			Rtf("P02", "12X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//obróbka 1
			Rtf("P02", "10X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//obróbka 2
			Rtf("P02", "7X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//symbol
			// Uses the .NET positive;negative;zero format sections with four decimals. The zero
			// section is a blank, so a weight of 0 prints empty instead of 0.0000.
			Rtf("P02", "{### ### ##0.0000;-### ### ##0.0000; }", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//Waga

			// Style p02 is the body style that A01 prints with. Columns follow the A90 select
			// list.
			Rtf("p02", "3X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//lp
			Rtf("p02", "20Y", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//NAzwa detalu
			Rtf("p02", "6X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//il
			Rtf("p02", "19Y", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//opis
			Rtf("p02", "4X", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//fi
			Rtf("p02", "5X", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//X
			Rtf("p02", "5X", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//Y
			Rtf("p02", "5X", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//Z
			Rtf("p02", "11Y", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//przygotówka
			Rtf("p02", "12X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//Obróbka 1
			Rtf("p02", "10X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//Obróbka 2
			// In p02 the numeric four-decimal format sits on the twelfth column, which receives
			// s.indek. The thirteenth column, which gets the weight, uses a width code.
			Rtf("p02", "{### ### ##0.0000;-### ### ##0.0000; }", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//symbol
			Rtf("p02", "11Y", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//waga


			//pozycje w raporcie 
			Rtf("p03", "3X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//legenda lp
			// Style p03 is the header-block row used in A91 when a machine value is empty. Columns
			// mix bold and plain fonts and left and centre alignment.
			Rtf("p03", "20X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//legenda Nazwa detalu
			Rtf("p03", "6X", Fonts.Arial9Bold, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//legenda il
			Rtf("p03", "18X", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//legenda opis
			Rtf("p03", "4X", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//legenda fi
			Rtf("p03", "5X", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//legenda X
			Rtf("p03", "5X", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//legenda Y
			Rtf("p03", "5X", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//legenda Z
			Rtf("p03", "11X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//legenda Przygotówka
			Rtf("p03", "12X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//legenda obróbka 1
			Rtf("p03", "10X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//legenda obróbka 2
			Rtf("p03", "7X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//legenda symbol
			Rtf("p03", "11X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//legenda waga

			// Style p04 is the header-block row used in A91 when a machine value is present. It
			// differs from p03 mainly in alignment and font of the middle columns.
			Rtf("p04", "3X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//LP2 (linia1)
			Rtf("p04", "20X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//Nazwa detalu(linia1)
			Rtf("p04", "6X", Fonts.Arial9Bold, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//IL(linia1)
			Rtf("p04", "18X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//opis-materiał(linia1)
			Rtf("p04", "5X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//Fi(linia1)
			Rtf("p04", "5X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//x(linia1)
			Rtf("p04", "5X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//y(linia1)
			Rtf("p04", "5X", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//z(linia1)
			Rtf("p04", "10X", Fonts.Arial9Bold, Alignment.JUSTIFY, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//przygotówka(linia1)
			Rtf("p04", "12X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//obróbka1(linia1)
			Rtf("p04", "10X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//obróbka2(linia1)
			Rtf("p04", "7X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//symbol(linia1)
			Rtf("p04", "11X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//waga (linia1)

			// Style p05 is used in A91 for the project, lead, issuer and remarks rows. Its row
			// format and borders below are drawn in DarkSlateGray instead of black.
			Rtf("p05", "3X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//LP2 (linia 2)
			Rtf("p05", "20X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//Nazwa detalu(linia2)
			Rtf("p05", "6X", Fonts.Arial9Bold, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//IL(linia2)
			Rtf("p05", "18X", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//opis-materiał(linia2)
			Rtf("p05", "5X", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//Fi(linia2)
			Rtf("p05", "5X", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//x(linia2)
			Rtf("p05", "5X", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//y(linia2)
			Rtf("p05", "5X", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//z(linia2)
			Rtf("p05", "11X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//przygotówka(linia2)
			Rtf("p05", "12X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//obróbka1(linia2)
			Rtf("p05", "10X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//obróbka2(linia2)
			Rtf("p05", "7X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//symbol(linia2)
			Rtf("p05", "11X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);//waga (linia 2)


			// Page setup for margins, orientation and scale runs once, before any rows are
			// printed.
			MarginesInit(0,5,0,0);
			Orientacja(true);
            Skala(100, 97);
            // Row format and border settings per style. The 0 and 13 passed to every TopBorder and
            // BottomBorder match the 13 columns defined above.
            FormatRow("p01", 4, 0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("P02", 0, 0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p02",1,0,0,4,4,Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p01", 0,  13, 2, 4, KnownColor.Black);
			BottomBorder("p01", 0,  13, 2, 4, 0, KnownColor.Black);
			TopBorder("p02", 0,  13, 1, 4, KnownColor.Black);
			BottomBorder("p02", 0,  13, 1, 4, 0, KnownColor.Black);
			TopBorder("P02", 0,  13, 1, 4, KnownColor.Black);
			BottomBorder("P02", 0,  13, 1, 4, 0, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 5, 5, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p03", 0, 13, 1, 5, KnownColor.Black);
			BottomBorder("p03", 0, 13, 1, 5, 0, KnownColor.Black);

			FormatRow("p04", 4, 0, 0, 5, 5, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p04", 0, 13, 1, 5, KnownColor.Black);
			BottomBorder("p04", 0, 13, 1, 5, 0, KnownColor.Black);

			FormatRow("p05", 4, 0, 0, 5, 5, Fonts.CourierNew12, KnownColor.DarkSlateGray);
			TopBorder("p05", 0, 13, 1, 5, KnownColor.DarkSlateGray);
			BottomBorder("p05", 0, 13, 1, 5, 0, KnownColor.DarkSlateGray);
		}
	}	
}
