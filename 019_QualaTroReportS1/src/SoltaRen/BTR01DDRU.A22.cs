/*
 * Draws a one-page asset liquidation form on the report: first a grid of outlined cells and shaded
 * header cells, then fixed Polish captions, then values read from the database. Three
 * parameterised queries run in sequence. The first loads the liquidation document by TDane[1]. The
 * second loads the asset the document refers to, keyed by a value from the first row. The third
 * totals the document's line values. Each query is set, given its parameter, opened and read
 * before the next one is set, so all three reuse query index 0. The form's title depends on the
 * asset's kind code and is drawn last.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen
{	
	public partial class BTR01DDRU: ReportBase
	{
		/// <summary>
		/// Every drawing call passes a kind string ("REC", "BOX", "STR") followed by its own
		/// numbers, so element kinds can be mixed freely in any order.
		/// </summary>
		public void A22()
		{
            Draw("REC",99,14,100,20,100,100,100);
            Draw("REC",99,14,70,6,100,100,100);
            Draw("REC",99,20,70,6,100,100,100);
            Draw("REC",99,20,35,14,100,100,100);

            Draw("REC",169,14,30,20,100,100,100);

            // Rows in this block start at 62, 71, 80 and 89, each 9 units apart, matching the
            // caption rows drawn further down.
            Draw("REC",14,62,45,9,100,100,100);
            Draw("REC",14,71,45,9,100,100,100);
            Draw("REC",14,80,45,9,100,100,100);
            Draw("REC",59,62,139,9,100,100,100);
            Draw("REC",59,71,70,9,100,100,100);
            Draw("REC",129,71,69,9,100,100,100);

            Draw("REC",14,80,45,9,100,100,100);
            Draw("REC",59,80,70,9,100,100,100);
            Draw("REC",129,80,69,9,100,100,100);
            Draw("REC",14,89,45,9,100,100,100);
            Draw("REC",59,89,139,9,100,100,100);

            Draw("REC",14,89,184,60,100,100,100);
            Draw("REC",14,149,184,9,100,100,100);
            Draw("REC",14,158,184,7,100,100,100);
            Draw("REC",14,165,184,38,100,100,100);
            Draw("REC",14,204,184,13,100,100,100);

            Draw("REC",14,44,184,18,100,100,100);
            Draw("REC",14,53,95,9,100,100,100);
            Draw("REC",109,53,89,9,100,100,100);

            // Repeats the three header cells with 200,200,200 instead of 100,100,100, over the
            // area that holds the name, inventory number and group captions.
            Draw("BOX",14,44,184,9,200,200,200);
            Draw("BOX",14,53,95,9,200,200,200);
            Draw("BOX",109,53,89,9,200,200,200);
            Draw("STR","Nazwa","Verdana",9,0,0,0,0,18,45,0);
            Draw("STR","Numer inwentarzowy","Verdana",9,0,0,0,0,18,51,0);
            Draw("STR","Grupa KŚT","Verdana",9,0,0,0,0,18,57,0);
            Draw("STR","Rodzaj likwidacji","Verdana",9,0,0,0,0,18,64,0);
            Draw("STR","Wartość likwidacji","Verdana",9,0,0,0,0,18,73,0);
            Draw("STR","Ew. bilansowa:","Verdana",9,0,0,0,0,63,73,0);
            Draw("STR","Ew. podatkowa:","Verdana",9,0,0,0,0,133,73,0);
            Draw("STR","Wartość po zmianach","Verdana",9,0,0,0,0,18,82,0);
            Draw("STR","Ew. bilansowa:","Verdana",9,0,0,0,0,63,82,0);
            Draw("STR","Ew. podatkowa:","Verdana",9,0,0,0,0,133,82,0);
            Draw("STR","Nr i data faktury","Verdana",9,0,0,0,0,18,91,0);
            Draw("STR","Uwagi:","Verdana",9,0,0,0,0,21,98,0);
            Draw("STR","Data rozpoczęcia likwidacji:","Verdana",9,0,0,0,0,18,151,0);
            Draw("STR","Skład Komisji Likwidacyjnej","Verdana",9,0,0,0,0,18,160,0);
            Draw("STR","Podpisy","Verdana",9,0,0,0,0,140,160,0);
            Draw("STR","1. _____________________","Verdana",9,0,0,0,0,18,169,0);
            Draw("STR","2. _____________________","Verdana",9,0,0,0,0,18,178,0);
            Draw("STR","3. _____________________","Verdana",9,0,0,0,0,18,187,0);
            Draw("STR"," _____________________","Verdana",9,0,0,0,0,140,169,0);
            Draw("STR"," _____________________","Verdana",9,0,0,0,0,140,178,0);
            Draw("STR"," _____________________","Verdana",9,0,0,0,0,140,187,0);
            Draw("STR","Data: ","Verdana",9,0,0,0,0,18,196,0);
            Draw("STR","Decyzję Komisji zatwierdzam:","Verdana",9,0,0,0,0,18,206,0);
            Draw("STR","....................................................","Verdana",8,0,0,0,0,70,209,0);
            Draw("STR","Imię, nazwisko osoby zatwierdzającej","Verdana",8,0,0,0,0,70,213,0);
            Draw("STR","Data","Verdana",8,0,0,0,0,140,213,0);
            Draw("STR","..........................","Verdana",8,0,0,0,0,130,209,0);
            Draw("STR","Podpis","Verdana",8,0,0,0,0,175,213,0);
            Draw("STR","...........................","Verdana",8,0,0,0,0,165,209,0);
            // The result columns are positional: 0 document number, 1 document date as dd.mm.yyyy,
            // 2 recipient, 3 person, 4 asset id, 5 description, 6 sale document number, 7 sale
            // date as yyyy-mm-dd, 8 document type description.
            s2=@"select
            	velsavik.nr_dowodu   			as nr_dowodu,
            	to_char(velsavik.d_dowodu,'dd.mm.yyyy'::text)   		as d_dowodu,
            	odb.opis				as odbiorca,
            	os.opis				as osoba_od,
            	velsavik.id_st_stewi 			as id,
            	velsavik.opis				as opis,
            	spr.nr_dowodu,
            	to_char(spr.d_sprzedazy,'yyyy-mm-dd'::text),
            	sd.opis
            from st_stdow velsavik
            left join st_odbiorca odb on velsavik.id_st_odbiorca=odb.id
            left join st_osoba os on velsavik.id_st_osoba=os.id
            left join st_faktura fa on fa.id_st_stdow=velsavik.id
            left join mg_sprzedaz spr on fa.id_mg_sprzedaz=spr.id
            left join st_sldow sd on sd.id=velsavik.id_st_sldow
            where velsavik.id=:_id;
            ";
            SqlSetCommand(s2);
            SqlAddParameter("_id", TDane[1]);
                    
            SqlOpenQuery(0);
            // The single document date in column 1 is printed three times: in the header, beside
            // the liquidation start date and beside the committee date.
            TDaneS=(object[])ReadSelect(0);
            Draw("STR",TDaneS[0],"Verdana",10,1,0,0,0,114,27,0);
            Draw("STR",TDaneS[1],"Verdana",10,1,0,0,0,140,27,0);
            Draw("STR",TDaneS[1],"Verdana",10,1,0,0,0,70,151,0);
            Draw("STR",TDaneS[1],"Verdana",10,1,0,0,0,35,196,0);
            Draw("STR",TDaneS[2],"Verdana",10,1,0,0,0,80,75,0);
            // The description goes through DrawY rather than Draw, with extra trailing arguments,
            // at the top of the "Uwagi" area.
            DrawY("STR",TDaneS[5],"Verdana",9,0,0,0,0,17,102,0,0,0,240);
            Draw("STR",TDaneS[8],"Verdana",10,0,0,0,0,63,64,0);
            // Must run after the first query, because its parameter is the asset id read from
            // column 4 of that row.
            s3=@"select
            	ewi.nrinw,
            	ewi.nazwa,
            	kst.kods,
            	ewi.id,
            	ewi.opis,
            	rst.kods
            from st_stewi ewi
            left join st_kst kst on ewi.id_st_kst=kst.id
            left join st_rodzs rst on rst.id=ewi.id_st_rodzs where ewi.id=:_id;
            ";
            SqlSetCommand(s3);
            SqlAddParameter("_id", TDaneS[4]);
                    
            SqlOpenQuery(0);
            TDaneS1=(object[])ReadSelect(0);
            // Values sit half a unit above their captions at 45, 51 and 57, and are drawn in the
            // order name, inventory number, group code.
            Draw("STR",TDaneS1[1],"Verdana",10,1,0,0,0,56,44.5,0);
            Draw("STR",TDaneS1[0],"Verdana",10,1,0,0,0,56,50.5,0);
            Draw("STR",TDaneS1[2],"Verdana",10,1,0,0,0,56,56.5,0);
	
			// With a sale date present the text becomes, for example, "123 z dnia: " followed by
			// the yyyy-mm-dd date. Without one, only the sale document number is shown.
			if (!IsEmpty(TDaneS[7]))
			{
				nr_data=TDaneS[6]+" z dnia: "+TDaneS[7];
			}
			else
			{
				nr_data=TDaneS[6];
			}
            Draw("STR",nr_data,"Verdana",10,1,0,0,0,65,91,0);
            // PostgreSQL arrays start at 1, so b_razem[4] and p_razem[4] read the fourth element
            // of each document-level array. The left join keeps the document row even when it has
            // no line items. In that case both sums come back null.
            s4=@"select
            	sum(p.b_wartosc)::text,
            	sum(p.p_wartosc)::text,
            	max(d.b_razem[4])::text,
                 max(d.p_razem[4])::text
             from st_stdow d
             left join st_stdow_poz p on d.id=p.id_st_stdow
             where d.id=:_id
            ";
            SqlSetCommand(s4);
            SqlAddParameter("_id", TDane[1]);
                    
            SqlOpenQuery(0);
            Object[] lr_wa=(Object[])ReadSelect(0);
            // The first two values fill the "Wartość likwidacji" row at y 73 and the last two fill
            // the "Wartość po zmianach" row at y 82. Balance figures go at x 90 and tax figures at
            // x 162.
            Draw("STR",Format(lr_wa[0],format),"Verdana",10,1,0,0,0,90,73,0);
            Draw("STR",Format(lr_wa[1],format),"Verdana",10,1,0,0,0,162,73,0);
            Draw("STR",Format(lr_wa[2],format),"Verdana",10,1,0,0,0,90,82,0);
            Draw("STR",Format(lr_wa[3],format),"Verdana",10,1,0,0,0,162,82,0);
			// An asset kind code of "N" selects the intangible-asset title. The early return skips
			// the fixed-asset title, which is the only step left after this point.
			if (TDaneS1[5]=="N")
			{
				Draw("STR","LIKWIDACJA WNiP","Verdana",9,1,0,0,0,104,15,0);
				return;
			}
			Draw("STR","LIKWIDACJA ŚRODKA TRWAŁEGO","Verdana",9,1,0,0,0,104,15,0);
		}
	}
}
