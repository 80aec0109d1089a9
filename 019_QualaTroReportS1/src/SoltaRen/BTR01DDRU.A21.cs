/*
 * Lays out one section of the report page. It draws a grid of ruled cells and fixed Polish labels,
 * then fills them from three parameterized SQL queries. The record id in TDane[1] selects both the
 * document row (s2) and its position totals (s4). Column 8 of s2, id_st_stewi, selects the asset
 * row (s3), so s2 must run before s3. Results are kept in TDaneS and TDaneS1 and drawn at fixed
 * coordinates. The vertical cursor dy starts at 95 and moves down when the optional branch line is
 * printed, and the description is printed after it.
 */
namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTR01DDRU : QualaTro.Algor.ReportBase
    {
		public void A21()
		{	
			// These five REC calls build the header frame at x 89, y 14. It is a 100 by 20 cell
			// split into 6-high rows on the left and a 30-wide column starting at x 159.
			this.Draw("REC", 89, 14, 100, 20, 100, 100, 100);
			this.Draw("REC", 89, 14, 70 , 6, 100, 100, 100);
			this.Draw("REC", 89, 20, 70 , 6, 100, 100, 100);
			this.Draw("REC", 89, 20, 35 , 14, 100, 100, 100);
			this.Draw("REC", 159, 14, 30 , 20, 100, 100, 100);

			// Three rows of four cells, each 6 high, sit at y 74, 80 and 86. Column edges at 14,
			// 64, 104 and 154 give widths 50, 40, 50 and 35, so each row ends at 189.
			this.Draw("REC", 14 ,74 ,50, 6 ,100, 100, 100);
			this.Draw("REC", 64 ,74 ,40, 6 ,100, 100, 100);
			this.Draw("REC", 104,74 ,50, 6 ,100, 100, 100);
			this.Draw("REC", 154,74 ,35, 6 ,100, 100, 100);
			
			this.Draw("REC", 14 ,80 ,50, 6 ,100, 100, 100);
			this.Draw("REC", 64 ,80 ,40, 6 ,100, 100, 100);
			this.Draw("REC", 104,80 ,50, 6 ,100, 100, 100);
			this.Draw("REC", 154,80 ,35, 6 ,100, 100, 100);

			this.Draw("REC", 14 ,86 ,50, 6 ,100, 100, 100);
			this.Draw("REC", 64 ,86 ,40, 6 ,100, 100, 100);
			this.Draw("REC", 104,86 ,50, 6 ,100, 100, 100);
			this.Draw("REC", 154,86 ,35, 6 ,100, 100, 100);
			
			
			// The name block is 174 wide and is split at y 53 into two 9-high rows, with the lower
			// row divided at x 104. The BOX calls repeat the same areas with 200 instead of 100 in
			// the last three arguments.
			this.Draw("REC", 14 ,44, 174, 18 ,100, 100, 100);
			this.Draw("REC", 14 ,53, 90, 9 , 100, 100, 100);
			this.Draw("REC", 104,53, 84, 9 , 100, 100, 100);
			
			this.Draw("BOX", 14 ,44 ,174, 9 ,200, 200, 200);
			this.Draw("BOX", 14 ,53 ,90, 9 , 200, 200, 200);
			this.Draw("BOX", 104,53 ,84, 9 , 200, 200, 200);
			
			this.Draw("STR",this.TDane[4] , "Verdana" ,9,1,00,00,00,94,15,0);

			this.Draw("STR", "Nazwa"               , "Verdana" ,9,0,00,00,00,18,46,0);
			this.Draw("STR", "Grupa KŚT"           , "Verdana" ,9,0,00,00,00,18,55,0);
			this.Draw("STR", "Numer inwentarzowy"  , "Verdana" ,9,0,00,00,00,90,55,0);
			
			this.Draw("STR", "Amortyzacja bilansowa"     , "Verdana" ,9,0,00,00,00,33,70,0);
			this.Draw("STR", "Amortyzacja podatkowa"     , "Verdana" ,9,0,00,00,00,134,70,0);
			
			this.Draw("STR", "", "Verdana" ,9,0,00,00,00,18,75,0);
			this.Draw("STR", "Wartość"                   , "Verdana" ,9,0,00,00,00,18,81,0);
			this.Draw("STR", "Umorzenie"                 , "Verdana" ,9,0,00,00,00,18,87,0);
			
			this.Draw("STR", "", "Verdana" ,9,0,00,00,00,110,75,0);
			this.Draw("STR", "Wartość"                   , "Verdana" ,9,0,00,00,00,110,81,0);
			this.Draw("STR", "Umorzenie"                 , "Verdana" ,9,0,00,00,00,110,87,0);
			
			// Later code reads this row by index, so column order matters: 0 is the number, 1 the
			// date, 8 the asset id, 9 the description and 10 the branch text. rokmc appends the
			// month, left-padded with '0' to two digits, to the year, so month 4 becomes 04.
			s2=@"select
            	velsavik.nr_dowodu   							as nr_dowodu,
            	to_char(velsavik.d_dowodu,'dd.mm.yyyy'::text)   		as d_dowodu,
            	to_char(velsavik.d_przyjecia,'dd.mm.yyyy'::text)		as d_przyjecia,
            	velsavik.rok::varchar||''||lpad(velsavik.mc::text,2,'0')::varchar as rokmc,
            	velsavik.rok_prod								as rok_prod,
            	velsavik.nr_fabryczny 							as nr_fabryczny,
            	dos.opis									as dostawca,
            	os.opis									as osoba_od,
            	velsavik.id_st_stewi 							as id,
            	velsavik.opis									as opis,
            	(select oddz||'-'||oddz_nazwa from wpx_oddz where oddz=velsavik.przekazanie_oddzial limit 1)
            from st_stdow velsavik
            left join st_dostawca dos on velsavik.id_st_dostawca=dos.id
            left join st_osoba os on velsavik.id_st_osoba=os.id where velsavik.id=:_id;
            ";
			SqlSetCommand(this.s2);
			SqlAddParameter("_id",this.TDane[1]);
			// The row is read into TDaneS before cursor slot 0 is reopened for s3.
			SqlOpenQuery(0,null);			
			this.TDaneS=(object[])this.ReadSelect(0);
			this.Draw("STR",this.TDaneS[0],"Verdana", 10, 1, 00, 00, 00, 104,27,0);
			this.Draw("STR",this.TDaneS[1],"Verdana", 10, 1, 00, 00, 00, 130,27,0);
			
			s3=@"select
            	ewi.nrinw,
            	ewi.nazwa,
            	kst.kods,
            	ewi.id,
            	ewi.opis
            from st_stewi ewi
            left join st_kst kst on ewi.id_st_kst=kst.id where ewi.id=:_id;
            ";
			SqlSetCommand(this.s3);
			// Index 8 is id_st_stewi from s2, which links the document to its asset record.
			SqlAddParameter("_id",this.TDaneS[8]);
			SqlOpenQuery(0,null);			
			this.TDaneS1=(object[])this.ReadSelect(0);
			
			// TDaneS1 holds nrinw, nazwa and kods at indexes 0 to 2. These are drawn into the
			// inventory number, name and group cells.
			this.Draw("STR",TDaneS1[0],"Verdana", 11, 1, 00, 00, 00, 130	,54,0);
			this.Draw("STR",TDaneS1[1],"Verdana", 11, 1, 00, 00, 00, 35,46,0);
			this.Draw("STR",TDaneS1[2],"Verdana", 11, 1, 00, 00, 00, 40,54,0);
			
			
			this.x=126;
			this.w=00;
			
			// The aggregate has no GROUP BY, so it returns one row even when the document has no
			// positions. Coalesce turns the null sums into 0, so sumy always has four entries.
			s4=@"
            		select coalesce(sum(p.b_wartosc),0),
            		       coalesce(sum(p.b_umorzenie),0),
            			  coalesce(sum(p.p_wartosc),0),
                             coalesce(sum(p.p_umorzenie),0)
            				from st_stdow velsavik
            				left join st_stdow_poz p on velsavik.id=p.id_st_stdow
            		 where velsavik.id=:_id
            		"; 
		
			SqlSetCommand(this.s4);
			SqlAddParameter("_id",this.TDane[1]);
			SqlOpenQuery(2,null);
			var sumy=(object[])this.ReadSelect(2);
			
			// Sums 0 and 1 go to x 70 in the left table, and sums 2 and 3 to x 157 in the right
			// table, on the rows at y 81 and 87.
			this.Draw("STR",Format(sumy[0],this.format),"Verdana", 10, 1, 00, 00, 00, 70,81,0);
			this.Draw("STR",Format(sumy[1],this.format),"Verdana", 10, 1, 00, 00, 00, 70,87,0);
			this.Draw("STR",Format(sumy[2],this.format),"Verdana", 10, 1, 00, 00, 00, 157,81,0);
			this.Draw("STR",Format(sumy[3],this.format),"Verdana", 10, 1, 00, 00, 00, 157,87,0);
			
			this.dy=95;

			// ww starts at 13 and rises by 2 when the branch line is printed, while dy moves down
			// 5. With a branch, dy reaches 100 and ww 15.
			int ww=13;
			if (!IsEmpty(this.TDaneS[10]))
			{
				this.Draw("STR","Przyjęcie z oddziału:","Verdana", 9, 0, 00, 00, 00,18,this.dy,0);
				this.Draw("STR",TDaneS[10],"Verdana", 9, 1, 00, 00, 00, 65,this.dy,0);
				this.dy=this.dy+5;		
				ww=ww+2;
			}
			
			this.Draw("STR","Charakterystyka:","Verdana", 9, 0, 00, 00, 00,18,this.dy,0);
			
			// ww, enlarged by the optional branch line, is passed to LineMove before DruY prints
			// the description from s2 column 9.
			this.LineMove(ww,"p01");
			this.DruY("m01","",TDaneS[9]);

		}
	}
}
