/*
 * Renders one report page: outline rectangles, shaded boxes, fixed labels, then values from two
 * parameterized queries run in sequence. The first query loads a document by TDane[1]. Its
 * id_st_stewi column is bound into the second query, which loads the linked inventory record, so
 * the queries must stay in this order.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen {
	public partial class BTR01DDRU : QualaTro.Algor.ReportBase {
		public void A28() {
			Draw("REC", 99, 14, 100, 20, 100, 100, 100);
			Draw("REC", 99, 14, 70, 6, 100, 100, 100);
			Draw("REC", 99, 20, 70, 6, 100, 100, 100);
			Draw("REC", 99, 20, 35, 14, 100, 100, 100);
			Draw("REC", 169, 14, 30, 20, 100, 100, 100);
			Draw("REC", 14, 64, 184, 15, 100, 100, 100);
			Draw("REC", 14, 81, 184, 60, 100, 100, 100);
			Draw("REC", 14, 44, 184, 18, 100, 100, 100);
			Draw("REC", 14, 53, 95, 9, 100, 100, 100);
			Draw("REC", 109, 53, 89, 9, 100, 100, 100);

			// The first shaded box covers the top 9 units of the 18-unit band at y=44. The other
			// two match the rectangles drawn at y=53.
			Draw("BOX", 14, 44, 184, 9, 200, 200, 200);
			Draw("BOX", 14, 53, 95, 9, 200, 200, 200);
			Draw("BOX", 109, 53, 89, 9, 200, 200, 200);

			Draw("STR", "ZMIANA OSOBY ODPOWIEDZIALNEJ", "Verdana", 9,1, 0, 0, 0, 100,15, 0);
			Draw("STR", "Nazwa", "Verdana", 9,0, 0, 0, 0, 18, 45, 0);
			Draw("STR", "Numer inwentarzowy", "Verdana", 9,0, 0, 0, 0, 18, 51, 0);
			Draw("STR", "Grupa KŚT", "Verdana", 9,0, 0, 0, 0, 18, 57, 0);
			Draw("STR", "Osoba odpowiedzialna:", "Verdana", 9,0, 0, 0, 0, 18, 68, 0);
			Draw("STR", "Uwagi:", "Verdana", 9,0, 0, 0, 0, 18, 85, 0);


			// informacje o dokumencie

			s2 = @"select
            	velsavik.nr_dowodu   							as nr_dowodu,
            	to_char(velsavik.d_dowodu,'dd.mm.yyyy'::text)   		as d_dowodu,
            	dz.opis										as dzial,
            	m.opis										as miejsce,
            	os.opis										as osoba_od,
            	velsavik.id_st_stewi 							as id,
            	velsavik.opis									as opis,
            	velsavik.nr_dowodu								as nr_dowodu
            from st_stdow velsavik
            left join st_dzial dz on velsavik.id_st_dzial=dz.id
            left join st_miejsce m on velsavik.id_st_miejsce=m.id
            left join st_osoba os on velsavik.id_st_osoba=os.id
             where velsavik.id=:_id;
            ";
			SqlSetCommand(s2);
			SqlAddParameter("_id", TDane[1]);
			SqlOpenQuery();
			dynamic TDaneS = (object[])ReadSelect();
			
			// Indexes follow the select list order: 0 is nr_dowodu, 1 the date as dd.mm.yyyy, 4
			// osoba_od, 5 id_st_stewi, 6 opis.
			Draw("STR", TDaneS[0], "Verdana", 10,1, 0, 0, 0, 114, 27, 0);	// dok_wyd
			Draw("STR", TDaneS[1], "Verdana", 10,1, 0, 0, 0, 140, 27, 0);	// dw
			Draw("STR", TDaneS[4], "Verdana", 10,1, 0, 0, 0,  70,68, 0);	// osoba odpowiedzialna

			// Remarks go through DrawY and sit under the Uwagi label, inside the 60-unit-high
			// rectangle at y=81.
			DrawY("STR", TDaneS[6], "Verdana", 9,0, 0, 0, 0, 18, 88,0,0,0,240);	// uwagi

			// dane szczegóły dokumentu

			s3 = @"select
            	ewi.nrinw,
            	ewi.nazwa,
            	kst.kods,
            	ewi.id,
            	ewi.opis
            from st_stewi ewi
            left join st_kst kst on ewi.id_st_kst=kst.id where ewi.id=:_id;
            ";
			SqlSetCommand(s3);
			// TDaneS[5] is velsavik.id_st_stewi, which ties the document to its inventory record.
			SqlAddParameter("_id", TDaneS[5]);
			SqlOpenQuery();
			dynamic TDaneS1 = (object[])ReadSelect();
			
			// Values sit at x=56, half a unit above their labels at y=45, 51 and 57. Index 1 is
			// nazwa, 0 is nrinw and 2 is kods.
			Draw("STR", TDaneS1[1], "Verdana", 10,1, 0, 0, 0,  56, 44.5, 0);
			Draw("STR", TDaneS1[0], "Verdana", 10,1, 0, 0, 0,  56, 50.5, 0);
			Draw("STR", TDaneS1[2], "Verdana", 10,1, 0, 0, 0,  56, 56.5, 0);

		}	//A28	

	}  // class BTR01DDRU

}	// namespace
