/*
 * Draws one fixed-layout asset document form, fills it from the database, and varies the layout by
 * the value of idf. A243 first draws the fixed frame, the shaded header cells and the labels. It
 * then runs four queries in order, each opened with SqlSetCommand, SqlAddParameter, SqlOpenQuery
 * and ReadSelect on slot 0. The first query loads the document row into TDaneS. Its asset id
 * (TDaneS[4]) and source id (TDaneS[8]) are the keys for the asset and source queries, while
 * TDane[1] and TDane[5] come from the caller. The values "ZUP" and "WPK" of idf change which
 * blocks are drawn, and "WPK" ends the method before the closing title.
 */
using System.Linq;
using QualaTro.Algor;
using System.Runtime.CompilerServices;


namespace QualaTro.Report.S1.SoltaRen {
public partial class BTR01DDRU: ReportBase {

	  
 

	
	
	
	
	
	public void A243(){//Dowód druku wewnętrzny wartość, a
		

		dynamic dg;
		dynamic zrodlo;
		Draw(new object[]{ "REC",99,14, 100,20,100,100,100});
		Draw(new object[]{ "REC",99,14, 70,6,100,100,100});
		Draw(new object[]{ "REC",99,20,  70,6,100,100,100});
		Draw(new object[]{ "REC",99,20,  35,14,100,100,100});
		Draw(new object[]{ "REC",169,14, 30,20,100,100,100});
		
       
	   // The label column is 45 wide, and its rows start at y 62 and step by 9 up to 107. 14+45
	   // reaches 59, where the 139-wide value cells begin, and 59+139 reaches 198, the same right
	   // edge as the 184-wide frames that start at 14.
	   Draw(new object[]{ "REC",14,62, 45,9,100,100,100});
	   Draw(new object[]{ "REC",14,71, 45,9,100,100,100});
	   Draw(new object[]{ "REC",14,80, 45,9,100,100,100});
	   Draw(new object[]{ "REC",14,89, 45,9,100,100,100});
	   Draw(new object[]{ "REC",14,98, 45,9,100,100,100});
	   Draw(new object[]{ "REC",14,107,45,9,100,100,100});
	   Draw(new object[]{ "REC",59,107,45,9,100,100,100});	   
       Draw(new object[]{ "REC",104,107,45,9,100,100,100});
	   Draw(new object[]{ "REC",149,107,49,9,100,100,100});
	   
	   Draw(new object[]{ "REC",59,62,139,9,100,100,100});
	   Draw(new object[]{ "REC",59,71,139,9,100,100,100});
	   Draw(new object[]{ "REC",59,80,139,9,100,100,100});
	   Draw(new object[]{ "REC",59,89,139,9,100,100,100});
	   Draw(new object[]{ "REC",59,98,139,9,100,100,100});

       Draw(new object[]{ "REC",14,89,184,60,100,100,100});	   
       Draw(new object[]{ "REC",14,149,184, 9,100,100,100});

	   
       Draw(new object[]{ "REC",14,204,184,18,100,100,100});

	  
       Draw(new object[]{ "REC",14,44,184,18,100,100,100});

       Draw(new object[]{ "REC",14,53,95,9,100,100,100});
		
       Draw(new object[]{ "REC",109,53,89, 9,100,100,100});



		
		// These shaded cells are drawn after the outline rectangles and cover the name row and the
		// row holding the group and inventory number.
		Draw(new object[]{ "BOX",14,44,184,9,200,200,200});
		Draw(new object[]{ "BOX",14,53,95,9,200,200,200});
		Draw(new object[]{ "BOX",109,53,89,  9,200,200,200});

		
		Draw(new object[]{"STR", "Nazwa",        "Verdana",9, 0,0,0, 0, 18,46 , 0});
		Draw(new object[]{"STR", "Grupa KŚT",    "Verdana",9, 0,0,0, 0, 18,55 , 0});
		Draw(new object[]{"STR", "Numer inwentarzowy",  "Verdana",9, 0,0,0, 0, 90,55, 0});
		Draw(new object[]{"STR", "Dział",        "Verdana",9, 0,0,0, 0, 18,64, 0});
		Draw(new object[]{"STR", "Miejsce użytkowania",  "Verdana",9, 0,0,0, 0, 18,73, 0});
	    Draw(new object[]{"STR", "Rodzaj kosztów",     "Verdana",9, 0,0,0, 0, 18,82, 0});
		
		Draw(new object[]{"STR", "Nabywca",      "Verdana",9, 0,0,0, 0, 18,91, 0});
		Draw(new object[]{"STR", "Nr i data faktury",   "Verdana",9, 0,0,0, 0, 18,100, 0});
		Draw(new object[]{"STR", "Wartość brutto:",      "Verdana",9, 0,0,0, 0, 18,109, 0});
		Draw(new object[]{"STR", "Wartość umorzenia:","Verdana",9, 0,0,0, 0, 107,109, 0});	
		Draw(new object[]{"STR", "Uwagi:",        "Verdana",9, 0,0,0, 0, 20,116, 0});

		Draw(new object[]{"STR", "Data dokumentu:",          "Verdana",9, 0,0,0, 0, 18,151, 0});
	    Draw(new object[]{"STR", "Data przyjęcia:",          "Verdana",9, 0,0,0, 0, 117,151, 0});


		// The liquidation committee block, with three signature lines and a date, is left out for
		// both "ZUP" and "WPK".
		if(idf!="ZUP" && idf!="WPK"){
		
		
		Draw(new object[]{ "REC",14,158, 184,7,100,100,100});
		Draw(new object[]{ "REC",14,165, 184,38,100,100,100});
		Draw(new object[]{"STR", "Skład Komisji Likwidacyjnej", "Verdana",9, 0,0,0, 0, 18,160, 0});
		Draw(new object[]{"STR", "Podpisy",          "Verdana",9, 0,0,0, 0, 140,160, 0});
		Draw(new object[]{"STR", "1. _____________________",          "Verdana",9, 0,0,0, 0, 18,169, 0});
		Draw(new object[]{"STR", "2. _____________________",          "Verdana",9, 0,0,0, 0, 18,178, 0});
		Draw(new object[]{"STR", "3. _____________________",          "Verdana",9, 0,0,0, 0, 18,187, 0});
		
		Draw(new object[]{"STR", " _____________________",          "Verdana",9, 0,0,0, 0, 140,169, 0});
		Draw(new object[]{"STR", " _____________________",          "Verdana",9, 0,0,0, 0, 140,178, 0});
		Draw(new object[]{"STR", " _____________________",          "Verdana",9, 0,0,0, 0, 140,187, 0});

		Draw(new object[]{"STR", "Data: ",          "Verdana",9, 0,0,0, 0, 18,196, 0});
		
		
		}
		// For "WPK" both signature captions are blanked, but the dotted lines and the "data
		// podpis" hints below them are still drawn.
		tresc1="Środek zlikwidował:";tresc2="Zatwierdził:";
		
		// Podpisy
		
		if(idf=="WPK"){tresc1="";tresc2="";}
        Draw("STR",tresc1, "Verdana",9 ,0,0,0,0,24, 206,0);
		Draw(new object[]{"STR", "..............................................",          "Verdana",9, 0,0,0, 0, 24,216,0});
		Draw(new object[]{"STR", "data                  podpis",          "Verdana",8, 0,0,0, 0, 30,219,0});

		this.Draw("STR",tresc2, "Verdana",9 ,0,0,0,0,117, 206,0);
		Draw(new object[]{"STR", "..............................................",         "Verdana",9,0,0,0,0, 117,216,0});
		Draw(new object[]{"STR", "data                  podpis",          "Verdana",8, 0,0,0, 0, 123,219,0});


		
		// Columns by index: 0 number, 1 date, 2 recipient, 3 person, 4 asset id, 5 description, 6
		// sale number, 7 sale date, 8 source id, 9 gross value, 10 write-off, 11 branch
		// "code-name", which stays null when no branch matches.
		s2=@"select
            		velsavik.nr_dowodu   							as nr_dowodu,
            		to_char(velsavik.d_dowodu,'dd.mm.yyyy'::text)   		as d_dowodu,
            		odb.opis									as odbiorca,
            		os.opis										as osoba_od,
            		velsavik.id_st_stewi 							as id,
            		velsavik.opis									as opis,
            		spr.nr_dowodu,
            		to_char(spr.d_sprzedazy,'yyyy-mm-dd'::text),
            		poz.id_st_zrodla,
            		velsavik.b_wartosc,
            		velsavik.b_umorzenie,
            		(select oddz||'-'||oddz_nazwa from wpx_oddz where oddz=velsavik.przekazanie_oddzial limit 1)
            from st_stdow velsavik
            left join st_odbiorca odb on velsavik.id_st_odbiorca=odb.id
            left join st_osoba os on velsavik.id_st_osoba=os.id
            left join st_faktura fa on fa.id_st_stdow=velsavik.id
            left join mg_sprzedaz spr on fa.id_mg_sprzedaz=spr.id
            left join st_dzial dz on dz.id=velsavik.id_st_dzial
            left join st_miejsce miejs on miejs.id=velsavik.id_st_miejsce
            left join st_stdow_poz poz on poz.id_st_stdow=velsavik.id where velsavik.id=:_id;
            ";
		SqlSetCommand(s2);
		   SqlAddParameter("_id",TDane[1]);
		   SqlOpenQuery(0);
		   TDaneS = ReadSelect(0);
		      
		 
		// The document date (TDaneS[1]) appears in the header, beside "Data dokumentu:" at y 151,
		// and in the committee "Data:" line only when that block was drawn.
		Draw("STR", TDaneS[0], "Verdana",10,1,0,0,0,114,27,0);
		Draw("STR", TDaneS[1], "Verdana",10,1,0,0,0,140,27,0);
		Draw("STR", TDaneS[1], "Verdana",10,1,0,0,0,70,151,0);
		if(idf!="ZUP" && idf!="WPK"){
		  Draw("STR", TDaneS[1], "Verdana",10,1,0,0,0,35,196,0);
		}
		Draw("STR", TDaneS[2], "Verdana",10,1,0,0,0,80,93,0);
		// DrawY is used for the free-text description below "Uwagi:", since it can span several
		// lines.
		DrawY("STR", TDaneS[5], "Verdana", 9, 0,0,0,0, 17,120,0,0,0,240);
		Draw("STR", Format(TDaneS[9],format), "Verdana", 9, 1,0,0,0, 65,109,0);
		Draw("STR", Format(TDaneS[10],format), "Verdana", 9, 1,0,0,0, 153,109,0);

		// For each asset, st.ostatni is applied over the asset's documents, which the inner query
		// orders by d_dowodu, giving one person, department and place id. coalesce turns any
		// missing description into an empty string before it is drawn.
		dzial=@" select
			coalesce(osoba.opis,''),
		     coalesce(dzial.opis,''),
			coalesce(miejsce.opis,'')
            from
		(select
			id_st_stewi,
			st.ostatni(id_st_osoba) as os,
    	    	st.ostatni(id_st_dzial) as dz,
    	    	st.ostatni(id_st_miejsce) as mi
    		 from
			(select
				id_st_stewi,id_st_dzial,id_st_osoba,id_st_miejsce
			 from st_stdow
			 where id_st_stewi=:_id_st_stewi
			 order by id_st_stewi,d_dowodu
           ) f
		group by id_st_stewi
       ) f
	left join st_osoba osoba      on  f.os=osoba.id
	left join st_miejsce miejsce  on  f.mi=miejsce.id
	left join st_dzial dzial      on  f.dz=dzial.id
	";
	SqlSetCommand(dzial);
	SqlAddParameter("_id_st_stewi",TDane[5]);
	SqlOpenQuery(0);
	dg = ReadSelect(0);
	// Only department (index 1) and place (index 2) are drawn, in the rows labelled "Dział" and
	// "Miejsce użytkowania".
	Draw("STR", dg[1], "Verdana",9,1,0,0,0,65,66,0);
	Draw("STR", dg[2], "Verdana",9,1,0,0,0,65,75,0);


	
	s3=@"select
    	ewi.nrinw,
    	ewi.nazwa,
    	kst.kods,
    	ewi.id,
    	ewi.opis,
    	to_char(ewi.b_dat1p,'dd.mm.yyyy'::text),
    	rst.kods
    from st_stewi ewi
    left join st_kst kst on ewi.id_st_kst=kst.id
    left join st_rodzs rst on rst.id=ewi.id_st_rodzs where ewi.id=:_id;
    ";
	
	
	
	    SqlSetCommand(s3);
		// TDaneS[4] is velsavik.id_st_stewi, so this row describes the asset the document belongs to.
		SqlAddParameter("_id",TDaneS[4]);
		SqlOpenQuery(0);
		// Columns: 0 inventory number, 1 name, 2 group code, 5 acceptance date, 6 kind code, which
		// later picks the title.
		TDaneS1 = (object[])ReadSelect(0);
		
	Draw("STR", TDaneS1[0], "Verdana",11,1,0,0,0,130,54,0);
	Draw("STR", TDaneS1[1], "Verdana",11,1,0,0,0,35,46,0);
	Draw("STR", TDaneS1[2], "Verdana",11,1,0,0,0,40,54,0);

	Draw("STR", TDaneS1[5], "Verdana",10,1,0,0,0,150,151,0);
	
 

 
	
	// The branch transfer line is drawn only when the document names a branch.
	if(!IsEmpty(TDaneS[11])){
		Draw("STR", "Przekazanie do oddziału:", "Verdana",10,0,0,0,0,18,142,0);
		Draw("STR", TDaneS[11], "Verdana",10,1,0,0,0,65,142,0);
	}
	
	if(!IsEmpty(TDaneS[7])){
		// With a sale date present, the result reads "<number> z dnia: <date>". Otherwise only the
		// sale number is drawn.
		nr_data = TDaneS[6]+" z dnia: "+TDaneS[7];
		}else{nr_data=TDaneS[6];}
	 
		Draw("STR", nr_data, "Verdana",10,1,0,0,0,65,100,0);
		
		// In PostgreSQL, || with a null operand gives null. The coalesce therefore drops just the
		// " - Konto 8" suffix when analityka8 is null, and keeps the rest of the line.
		s4=@"select
			zr.rodzk,
			ro.opis,
			zr.rodzk||'-'||ro.opis||' - '||zr.opis||' \n Konto 4: '||analityka4||' -Zadanie: '||analityka5||coalesce(' - Konto 8: '||analityka8 ,'')
			from st_zrodla zr
			left join st_rodzf ro on zr.id_st_rodzf=ro.id where zr.id=:_id;
			";
		SqlSetCommand(s4);
		// The source id is bound with an explicit long type, unlike the untyped parameters above.
		SqlAddParameterT<long>("_id",TDaneS[8]);
		SqlOpenQuery(0);
		zrodlo = ReadSelect(0);
		// IsSelect is checked before zrodlo is indexed. "WPK" shows the full source description in
		// the costs row at y 80, while other kinds except "ZUP" show only the code and kind name
		// at y 82.
		if(IsSelect){
			if(idf == "WPK"){
				Draw("STR", zrodlo[2], "Verdana",10,1,0,0,0,65,80,0);
			}else if(idf != "ZUP"){
				Draw("STR", (zrodlo[0]+" "+zrodlo[1]), "Verdana",10,1,0,0,0,65,82,0);
			}
		}
		
		  

		// For "WPK" the caller-supplied TDane[4] becomes the title, and the return skips the
		// liquidation title below.
		if(idf=="WPK"){
         Draw("STR",  TDane[4], "Verdana",9,1,0,0,0,104,15,0);
		 return;
		}


		// A kind code of "N" selects the intangible-assets title. Any other code, including null,
		// selects the fixed-asset title.
		if(TDaneS1[6]=="N"){
			Draw("STR", "LIKWIDACJA WNiP", "Verdana",9,1,0,0,0,104,15,0);
		}else{
			Draw("STR", "LIKWIDACJA ŚRODKA TRWAŁEGO", "Verdana",9,1,0,0,0,104,15,0);
		}
		
		
		
				
	} 
}
}
