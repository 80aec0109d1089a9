/*
 * Builds a one-page depreciation-rate-change form: it draws a fixed grid and labels, reads one
 * document row by the id in TDane[1], then reads the asset that row points to, once for its
 * number, name and classification code and once for its depreciation settings. The queries must
 * run in this order, because the second and third take their id from column 5 of the first result
 * kept in TDaneS. The balance and tax columns are each filled only when their own flag is true,
 * and the document fields and remarks are drawn last.
 */
using QualaTro.Algor;
using System.Linq;
namespace QualaTro.Report.S1.SoltaRen {
	public partial class BTR01DDRU:ReportBase {

	public void A29(){
	Draw("REC",99,14,100,20,100,100,100);
	Draw("REC",99,14,70,6,100,100,100);
	Draw("REC",99,20,70,6,100,100,100);
	Draw("REC",99,20,35,14,100,100,100);
	Draw("REC",169,14,30,20,100,100,100);
	// The three rows of cells at y 94, 100 and 106 line up with the labels drawn at y 95, 101 and
	// 107.
	Draw("REC",14,64,184,15,100,100,100);
	Draw("REC",14,130,184,60,100,100,100);
	Draw("REC",14,94,50,6,100,100,100);
	Draw("REC",64,94,40,6,100,100,100);
	Draw("REC",104,94,50,6,100,100,100);
	Draw("REC",154,94,35,6,100,100,100);
	Draw("REC",14,100,50,6,100,100,100);
	Draw("REC",64,100,40,6,100,100,100);
	Draw("REC",104,100,50,6,100,100,100);
	Draw("REC",154,100,35,6,100,100,100);
	Draw("REC",14,106,50,6,100,100,100);
	Draw("REC",64,106,40,6,100,100,100);
	Draw("REC",104,106,50,6,100,100,100);
	Draw("REC",154,106,35,6,100,100,100);
	Draw("REC",14,44,184,18,100,100,100);
	Draw("REC",14,53,95,9,100,100,100);
	Draw("REC",109,53,89,9,100,100,100);
// Boxes drawn over the name and code cells, using the same coordinates as the rectangles above.
Draw("BOX",14,44,184,9,200,200,200);
Draw("BOX",14,53,95,9,200,200,200);
Draw("BOX",109,53,89,9,200,200,200);
Draw("STR","ZMIANA STAWKI AMORTYZACJI","Verdana",9,1,0,0,0,100,15,0);
Draw("STR","Nazwa","Verdana",9,0,0,0,0,18,47,0);
Draw("STR","Grupa KŚT","Verdana",9,0,0,0,0,18,56,0);
Draw("STR","Numer inwentarzowy","Verdana",9,0,0,0,0,90,56,0);
Draw("STR","Osoba odpowiedzialna:","Verdana",9,0,0,0,0,18,68,0);
Draw("STR","Amortyzacja bilansowa","Verdana",9,0,0,0,0,33,90,0);
Draw("STR","Amortyzacja podatkowa","Verdana",9,0,0,0,0,134,90,0);
Draw("STR","Metoda amortyzacji","Verdana",9,0,0,0,0,18,95,0);
Draw("STR","Stawka amortyzacji","Verdana",9,0,0,0,0,18,101,0);
Draw("STR","Współczynnik","Verdana",9,0,0,0,0,18,107,0);
Draw("STR","Metoda amortyzacji","Verdana",9,0,0,0,0,110,95,0);
Draw("STR","Stawka amortyzacji","Verdana",9,0,0,0,0,110,101,0);
Draw("STR","Współczynnik","Verdana",9,0,0,0,0,110,107,0);
Draw("STR","Uwagi:","Verdana",9,0,0,0,0,17,132,0);

// Result columns by index: 0 document number, 1 document date, 4 responsible person, 5 asset id, 6
// description, 10 and 11 the balance and tax rates stored on the document item; limit 1 keeps only
// the first joined item row.
s2=@"select
            	velsavik.nr_dowodu   							as nr_dowodu,
            	to_char(velsavik.d_dowodu,'dd.mm.yyyy'::text)   		as d_dowodu,
            	dz.opis										as dzial,
            	m.opis										as miejsce,
            	os.opis										as osoba_od,
            	velsavik.id_st_stewi 							as id,
            	velsavik.opis									as opis,
            	velsavik.nr_dowodu								as nr_dowodu,
            	to_char(coalesce(velsavik.d_przyjecia,d_dowodu),'dd.mm.yyyy'::text)		as d_przyjecia,
            	velsavik.rok::varchar||'-'||lpad(velsavik.mc::text,2,'0')::varchar as rokmc,
            	ds.b_zm_stawka,
            	ds.p_zm_stawka
            from st_stdow velsavik
            left join st_stdow_poz ds on ds.id_st_stdow=velsavik.id
            left join st_dzial dz on velsavik.id_st_dzial=dz.id
            left join st_miejsce m on velsavik.id_st_miejsce=m.id
            left join st_osoba os on velsavik.id_st_osoba=os.id
             where velsavik.id=:_id limit 1;
            ";

SqlSetCommand(s2);
SqlAddParameter("_id", TDane[1] );
SqlOpenQuery();
TDaneS=ReadSelect();


s3=@"select
            	ewi.nrinw,
            	ewi.nazwa,
            	kst.kods,
            	ewi.id,
            	ewi.opis
            from st_stewi ewi
            left join st_kst kst on ewi.id_st_kst=kst.id where ewi.id=:_id;
            ";
SqlSetCommand(s3);
// Index 5 is id_st_stewi from the document query, so the asset lookup depends on that query having
// run first.
SqlAddParameter("_id", TDaneS[5]);
SqlOpenQuery();
TDaneS1=ReadSelect();
// Columns 0, 1 and 2 are the inventory number, name and code, placed beside their labels.
Draw("STR",TDaneS1[0],"Verdana",11,1,0,0,0,130,54,0);
Draw("STR",TDaneS1[1],"Verdana",11,1,0,0,0,35,46,0);
Draw("STR",TDaneS1[2],"Verdana",11,1,0,0,0,40,54,0);


// Method name: a mode code of 'J' gives one-off; otherwise a multiplier above 1 gives degressive,
// else linear, so a missing mode falls through via 'M' and a multiplier of 2 prints degressive
// while 1 or null prints linear.
s4=@" select
			case when coalesce(trb.kods,'M')='J' then
				'Jednorazowa'
			else
				case when b_wspmd>1 then 'Degresywna' else 'Liniowa' end
			end,
			coalesce(s.b_staww,0),coalesce(s.b_wspml,0),
			case when coalesce(trp.kods,'M')='J' then
				'Jednorazowa'
			else
		         case when p_wspmd>1 then 'Degresywna' else 'Liniowa' end
			end,
		    coalesce(s.p_staww,0),coalesce(s.p_wspml,0),
			b_liczyc,
			p_liczyc
		  from st_stewi  s
		  left join st_metodl metb on s.b_id_st_metodl=metb.id
		  left join st_metodl metp on s.p_id_st_metodl=metp.id
		  left join st_trybodp trb on trb.id=s.b_id_st_trybodp
		  left join st_trybodp trp on trp.id=s.p_id_st_trybodp
		  where s.id=:_id;
	";
SqlSetCommand(s4);
SqlAddParameter("_id",TDaneS[5]);
SqlOpenQuery();
TDaneS2=ReadSelect();
// Column 6 is b_liczyc; when false, the balance method, rate and coefficient cells stay empty.
if(TDaneS2[6]){
Draw("STR",TDaneS2[0],"Verdana",10,1,0,0,0,70,96,0);
// The rate comes from the document item (TDaneS[10]) and the coefficient from the asset
// (TDaneS2[2]), both formatted with maska.
Draw("STR",Format(TDaneS[10],maska),"Verdana",10,1,0,0,0,90,102,0,1);
Draw("STR",Format(TDaneS2[2],maska),"Verdana",10,1,0,0,0,90,107,0,1);
}
// Column 7 is p_liczyc and gates the tax column the same way, using TDaneS[11] and TDaneS2[5].
if(TDaneS2[7]){
Draw("STR",TDaneS2[3],"Verdana",10,1,0,0,0,157,96,0);
Draw("STR",Format(TDaneS[11],maska),"Verdana",10,1,0,0,0,177,102,0,1);
Draw("STR",Format(TDaneS2[5],maska),"Verdana",10,1,0,0,0,177,107,0,1);

}

Draw("STR",TDaneS[0],"Verdana",10,1,0,0,0,114,27,0);
Draw("STR",TDaneS[1],"Verdana",10,1,0,0,0,140,27,0);
Draw("STR",TDaneS[4],"Verdana",10,1,0,0,0,70,68,0);
// The description is drawn with DrawY in the remarks area, unlike the single-line Draw calls
// above.
DrawY("STR",TDaneS[6],"Verdana",9,0,0,0,0,18,136,0,0,0,240);
		
		}
	}
}
