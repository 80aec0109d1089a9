/*
 * Draws one page of a fixed-asset document: a grid of outlined cells, fixed Polish labels, and
 * values from three linked single-row queries plus one multi-row query. Each query is
 * parameterised with a value from the result before it, so they must run in this order: the
 * document id in TDane[1] selects the document row, its column 8 selects the asset register row,
 * and that row's id selects the depreciation settings. The correction rows are then listed with
 * running totals, and the text block at the end is printed with DruY.
 */
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Report.S1.SoltaRen
{ 
    public partial class BTR01DDRU : ReportBase
    {
        public void A50()
        {
           // Outline rectangles take x, y, width and height, followed by three colour components;
           // together they form the header, the depreciation grid, the supplier block, the
           // correction table and the signature strips.
           Draw("REC",89,14,100,20,100,100,100);
           Draw("REC",89,14,70,6,100,100,100);
           Draw("REC",89,20,70,6,100,100,100);
           Draw("REC",89,20,35,14,100,100,100);
           Draw("REC",159,14,30,20,100,100,100);
           
           
           
           Draw("REC",14,74,50,6,100,100,100);
           Draw("REC",64,74,40,6,100,100,100);
           Draw("REC",104,74,50,6,100,100,100);
           Draw("REC",154,74,35,6,100,100,100);
           
           Draw("REC",14,80,50,6,100,100,100);
           Draw("REC",64,80,40,6,100,100,100);
           Draw("REC",104,80,50,6,100,100,100);
           Draw("REC",154,80,35,6,100,100,100);
           
           Draw("REC",14,86,50,6,100,100,100);
           Draw("REC",64,86,40,6,100,100,100);
           Draw("REC",104,86,50,6,100,100,100);
           Draw("REC",154,86,35,6,100,100,100);
         
           Draw("REC",14,99,174,28,100,100,100);
           
           Draw("REC",14,129,174,32,100,100,100);
           Draw("REC",14,129,90,32,100,100,100);
            
           Draw("REC",14,161,174,15,100,100,100);
           
           Draw("REC",14,176,174,15,100,100,100);
           
           Draw("REC",14,44,174,18,100,100,100);
           
           Draw("REC",14,53,90,9,100,100,100);
           Draw("REC",104,53,84,9,100,100,100);

           // These repeat the rectangles of the name and group rows as "BOX" with components 200,
           // drawn after the outlines.
           Draw("BOX",14,44,174,9,200,200,200);
           Draw("BOX",14,53,90,9,200,200,200);
           Draw("BOX",104,53,84,9,200,200,200);
           
           
           // TDane[4] is the page heading text, placed at the top centre.
           Draw("STR",TDane[4],"Verdana",9,1,0,0,0,94,15,0); 
           
           Draw("STR","Nazwa","Verdana",9,0,0,0,0,18,46,0);
           Draw("STR","Grupa KŚT","Verdana",9,0,0,0,0,18,55,0);
           Draw("STR","Numer inwentarzowy","Verdana",9,0,0,0,0,110,55,0);
           
           Draw("STR","Data przyjęcia","Verdana",9,0,0,0,0,18,64,0);
           Draw("STR","Data rozpoczęcia amortyzacji","Verdana",9,0,0,0,0,110,64,0);
           
           Draw("STR","Amortyzacja bilansowa","Verdana",9,0,0,0,0,33,70,0);
           Draw("STR","Amortyzacja podatkowa","Verdana",9,0,0,0,0,134,70,0);
           
           Draw("STR","Metoda","Verdana",9,0,0,0,0,18,75,0);
           Draw("STR","Stawka amort. z wykazu","Verdana",9,0,0,0,0,18,81,0);
           Draw("STR","Współczynnik","Verdana",9,0,0,0,0,18,87,0);
           
            Draw("STR","Metoda","Verdana",9,0,0,0,0,110,75,0);
           Draw("STR","Stawka amort. z wykazu","Verdana",9,0,0,0,0,110,81,0);
           Draw("STR","Współczynnik","Verdana",9,0,0,0,0,110,87,0);

            Draw("STR","Dostawca","Verdana",9,0,0,0,0,18,104,0);
            Draw("STR","Nr i data dostawy","Verdana",9,0,0,0,0,18,110,0);
            Draw("STR","Numer fabryczny","Verdana",9,0,0,0,0,18,116,0);
            Draw("STR","Rok produkcji","Verdana",9,0,0,0,0,18,122,0);
            
            Draw("STR","Korekta","Verdana",9,1,0,0,0,18,130,0);
            Draw("STR","Wartość","Verdana",9,0,0,0,0,40,130,0);
            Draw("STR","Umorzenie","Verdana",9,0,0,0,0,75,130,0);
             
            Draw("STR","I","Verdana",9,0,0,0,0,18,136,0);
            Draw("STR","II","Verdana",9,0,0,0,0,18,141,0);
            Draw("STR","III","Verdana",9,0,0,0,0,18,146,0);
            Draw("STR","IV","Verdana",9,0,0,0,0,18,151,0);
            Draw("STR","Razem:","Verdana",9,0,0,0,0,18,156,0);

            Draw("STR","Wartość inwentarzowa po korekcie","Verdana",9,0,0,0,0,120,134,0);
            Draw("STR","Podpisy zespołu przyjmującego","Verdana",9,0,0,0,0,18,164,0);
            Draw("STR","Podpis osoby odpowiedzialnej","Verdana",9,0,0,0,0,18,178,0);
            Draw("STR","............................................","Verdana",10,0,0,0,0,90,183,0);
            
            // Column order matters because the results are read by position: index 8 (id_st_stewi)
            // drives the next query and index 9 (opis) is printed at the end.
            s2= @"select
            	velsavik.nr_dowodu   							as nr_dowodu,
            	to_char(velsavik.d_dowodu,'dd.mm.yyyy'::text)   		as d_dowodu,
            	to_char(velsavik.d_przyjecia,'dd.mm.yyyy'::text)		as d_przyjecia,
            	velsavik.rok::varchar||''||lpad(velsavik.mc::text,2,'0')::varchar as rokmc,
            	velsavik.rok_prod								as rok_prod,
            	velsavik.nr_fabryczny 							as nr_fabryczny,
            	dos.opis									as dostawca,
            	os.opis									as osoba_od,
            	velsavik.id_st_stewi 							as id,
            	velsavik.opis									as opis
            from st_stdow velsavik
            left join st_dostawca dos on velsavik.id_st_dostawca=dos.id
            left join st_osoba os on velsavik.id_st_osoba=os.id where velsavik.id=:_id;
            ";
           SqlSetCommand(s2);
           SqlAddParameter("_id",TDane[1]);
		   SqlOpenQuery();
           // The first row comes back as an object array. TDaneS[8] and TDaneS[9] are kept for
           // later steps and are not drawn here.
           TDaneS =(object[]) this.ReadSelect();
           Draw("STR",TDaneS[0],"Verdana",10,1,0,0,0,104,27,0);
           Draw("STR",TDaneS[1],"Verdana",10,1,0,0,0,130,27,0);
           Draw("STR",TDaneS[2],"Verdana",10,1,0,0,0,50,64,0);
           Draw("STR",TDaneS[3],"Verdana",10,1,0,0,0,160,64,0);
           Draw("STR",TDaneS[4],"Verdana",10,1,0,0,0,45,122,0);
           Draw("STR",TDaneS[5],"Verdana",10,1,0,0,0,50,116,0);
           Draw("STR",TDaneS[6],"Verdana",10,1,0,0,0,40,104,0);
           Draw("STR",TDaneS[7],"Verdana",10,0,0,0,0,100,186,0);
           
           s3= @"select
            	ewi.nrinw,
            	ewi.nazwa,
            	kst.kods,
            	ewi.id,
            	ewi.opis,
            	ewi.b_war1p
            from st_stewi ewi
            left join st_kst kst on ewi.id_st_kst=kst.id where ewi.id=:_id;
            ";
           SqlSetCommand(s3);
           // Links the document to its register entry through the id read above.
           SqlAddParameter("_id",TDaneS[8]);
		   SqlOpenQuery();
           // Index 3 (ewi.id) keys the depreciation query, and index 5 (b_war1p) is the base for
           // the value after correction.
           TDaneS1 =(object[]) this.ReadSelect();
           Draw("STR",TDaneS1[0],"Verdana",12,1,0,0,0,150,55,0);
           Draw("STR",TDaneS1[1],"Verdana",12,1,0,0,0,35,46,0);
           Draw("STR",TDaneS1[2],"Verdana",12,1,0,0,0,40,55,0);

		   // The method name is derived from the coefficient: a b_wspmd or p_wspmd of 1.5 gives
		   // 'Degresywna', while 1 or null gives 'Liniowa', because a null comparison is not true
		   // and falls to else.
		   s4=@" select case when b_wspmd>1 then 'Degresywna' else 'Liniowa' end,s.b_staww,s.b_wspml,
                     case when p_wspmd>1 then 'Degresywna' else 'Liniowa' end,s.p_staww,s.p_wspml
            from st_stewi  s
            left join st_metodl metb on s.b_id_st_metodl=metb.id
            left join st_metodl metp on s.p_id_st_metodl=metp.id
             where s.id=:_id;
            ";

            
            SqlSetCommand(s4);
            SqlAddParameter("_id",TDaneS1[3]);
            SqlOpenQuery();
            TDaneS2 =(object[]) this.ReadSelect();

			Draw("STR",TDaneS2[0],"Verdana",10,1,0,0,0,70,75,0);  
			// Rate and coefficient are formatted with "# ###.00"; the balance columns go at x=70
			// and the tax columns at x=157.
			Draw("STR",Format(TDaneS2[1],"# ###.00"),"Verdana",10,1,0,0,0,70,81,0);  
   		 	Draw("STR",Format(TDaneS2[2],"# ###.00"),"Verdana",10,1,0,0,0,70,87,0);	  
		 	Draw("STR",TDaneS2[3],"Verdana",10,1,0,0,0,157,75,0);  
			Draw("STR",Format(TDaneS2[4],"# ###.00"),"Verdana",10,1,0,0,0,157,81,0);  
			Draw("STR",Format(TDaneS2[5],"# ###.00"),"Verdana",10,1,0,0,0,157,87,0);

          
          // x starts 5 units above the first data row and steps 5 per row, so rows land at y=135,
          // 140, 145 and so on; w and u hold the value and write-down totals.
          x=130;w=0;u=0;
          // Because of the left join, a document with no positions still yields one row, and
          // coalesce turns its nulls into 0, 0.
          SqlSetCommand("select coalesce(p.b_wartosc,0),coalesce(p.b_umorzenie,0)  from st_stdow velsavik left join st_stdow_poz p on velsavik.id=p.id_st_stdow where velsavik.id=:_id ");
          SqlAddParameter("_id",TDane[1]);
          // Uses cursor 2, matched by SqlRead(2, ...) below.
          SqlOpenQuery(2);
          dynamic am;
          // Each row prints its value and write-down and adds them to the totals; for example,
          // rows (1000, 200) and (500, 50) give w=1500 and u=250.
          while (this.SqlRead(2, out am))
          {
            x=x+5;
            Draw("STR",Format(am[0],format),"Verdana",10,1,0,0,0,35,x,0);  
            Draw("STR",Format(am[1],format),"Verdana",10,1,0,0,0,75,x,0);  
            w=w+am[0];
            u=u+am[1];
          }  
		   // The totals are printed on the "Razem:" line at y=156 whatever the row count.
		   Draw("STR",Format(w,format),"Verdana",10,1,0,0,0,35,156,0); 
		   Draw("STR",Format(u,format),"Verdana",10,1,0,0,0,75,156,0); 
          // The value after correction is the register value b_war1p plus the summed corrections;
          // with b_war1p 10000 and w 1500 it prints 11500.
          Draw("STR",Format(TDaneS1[5]+w,format),"Verdana",11,1,0,0,0,135,146,0); 
        
		  Draw("STR","Charakterystyka:","Verdana",9,0,0,0,0,18,195,0);
           // Moves to the "p01" position before the free-text block.
           LineMove(32,"p01");
        
            // Prints the document description (TDaneS[9]) under the "Charakterystyka:" label.
            DruY("m01"," ",TDaneS[9]); 
        }
    }
}
