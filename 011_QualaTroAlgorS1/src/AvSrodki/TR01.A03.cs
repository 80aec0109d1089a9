/*
 * Fills a fixed-layout panel for the record whose id is read from the "TR01" field panel, drawing
 * each value with DrawString at hard-coded coordinates. With an id it runs three queries in turn:
 * start and end year-month pairs, the latest place, department and person up to a given month, and
 * per-type amounts up to a month. Each query that returns nothing leaves blanks or zeros in its
 * spots. Without an id, the period and amount spots are blanked instead.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.S1.AvSrodki{
 public partial class TR01 : AlgorBase{
   public void A03(){
     xx=0;
     font=Tabl("Verdana",12,0);
     font1=Tabl("Courier New",10,0);
     font1=Tabl("Arial",10,0);
     font2=Tabl("Verdana",10,0);
     font3=Tabl("Verdana",10,1);
     color="0;0;0";
     color1="0;0;139";
     color1="0;0;0";
     color2="120;28;16";
     colorgr="0;128;0";
     colored="240;0;0";
     // Three-section number format for positive, negative and zero values, used by every Format
     // call below.
     f="#### ### ### ##0.00;-#### ### ### ##0.00;0.00";

     T=ReadFieldPanel("TR01","id");
     id=T[0];
     // The whole query-and-draw path runs only for a non-empty id; otherwise the final else clears
     // the panel.
     a=!IsEmpty(id);
     if(a){
     	STEWI=Tabl("","","","","","","","");
     	// lpad zero-pads months (3 becomes "03"), and coalesce turns nulls into empty text, so a
     	// missing year and month draws as a single space.
     	s1=@" 
	 select
					null::text,
					coalesce(b_rok_pu::text,''),
					coalesce(lpad(b_mc_pu::text,2,'0'),''),
					coalesce(p_rok_pu::text,''),
					coalesce(lpad(p_mc_pu::text,2,'0'),''),
					coalesce(b_rok_ku::text,''),
					coalesce(lpad(b_mc_ku::text,2,'0'),''),
					coalesce(p_rok_ku::text,''),
					coalesce(lpad(p_mc_ku::text,2,'0'),'')
						
			from st_stewi s
			where s.id=:_id
		";
		SqlSetCommand(s1);
		SqlAddParameter("_id",id);
		SqlOpenQuery(0);
	 	STEWI=ReadSelect(0);

		// IsSelect is checked after each ReadSelect to choose between drawing the row and drawing
		// blanks.
		if(IsSelect){
	 	
	 		b_prrmm_p=STEWI[1]+" "+STEWI[2];
	 		p_prrmm_p=STEWI[3]+" "+STEWI[4];

	 		b_prrmm_k=STEWI[5]+" "+STEWI[6];
	 		p_prrmm_k=STEWI[7]+" "+STEWI[8];
	 		DrawString(b_prrmm_p,"font3",color,820,283,1);
	 		DrawString(p_prrmm_p,"font3",color,960,283,1);
	 		DrawString(b_prrmm_k,"font3",color,820,323,1);
	 		DrawString(p_prrmm_k,"font3",color,960,323,1);
	 	}
	 	else{
	 		// Column 820 takes the "B" values and 960 the "P" values, matching the amount loop
	 		// further down.
	 		for(int i=1;i<=2;i++){
	 			
	 			if(i==1)xx=820;
	 			else xx=960;	 				 				
	 			
	 			DrawString("","font3",color,xx,43,1);
	 			DrawString(Format(0,f),"font3",color,xx,83,1);
	 			DrawString(Format(0,f),"font3",color,xx,123,1);
	 			DrawString(Format(0,f),"font3",color,xx,163,1);
	 			DrawString(Format(0,f),"font3",color,xx,203,1);
	 			DrawString(Format(0,f),"font3",color,xx,243,1);
	 			
	 		}	 		
	 	}	 	
	 	
	 	// Month filter compares "yyyy-mm" strings; with r=2023 and m=5 the bound is "2023-05", so
	 	// any document dated in May 2023 or earlier counts. Zero padding keeps the text order
	 	// equal to date order.
	 	s3=@" 
	 select coalesce(substring(lower(miejsce.opis) for 30),''),
	 		   coalesce(substring(lower(dzial.opis) for 30),''),
	 		   coalesce(substring(initcap(lower(osoba.opis)) for 30),'') from
	 			(
	 				select st.ostatni(id_st_osoba) as os, st.ostatni(id_st_dzial) as dz,
	 				 st.ostatni(id_st_miejsce) as mi from
					 ( select id_st_dzial,id_st_osoba,id_st_miejsce from st_stdow where id_st_stewi =:_id
				     and to_char(d_dowodu,'yyyy-mm'::text) <=to_char((:r||'-'||:m||'-'||'01')::date,'yyyy-mm'::text)
					 order by d_dowodu,id) f
	 			) s
	 			left join st_osoba osoba      on  s.os=osoba.id
	 			left join st_miejsce miejsce  on  s.mi=miejsce.id
	 			left join st_dzial dzial      on  s.dz=dzial.id

	 		";
	 		SqlSetCommand(s3);
	 		SqlAddParameter("_id",id);
	 		SqlAddParameter("r",rokKal);
	 		SqlAddParameter("m",mcKal);
	 		SqlOpenQuery(3);

	 	DANE=ReadSelect(3);

		if(IsSelect){

	 		// Column 0 is place, 1 department and 2 person, so department is drawn on the top
	 		// line.
	 		DrawString(DANE[1],"font3",color,680,240,1);
	 		DrawString(DANE[0],"font3",color,680,280,1);
	 		DrawString(DANE[2],"font3",color,680,318,1);

	 	}
	 	else{
	 		DrawString("","font3",color,680,240,1);
	 		DrawString("","font3",color,680,280,1);
	 		DrawString("","font3",color,680,318,1);

	 	}

	 	// The union adds zero placeholder rows for types "B" and "P", so both columns are always
	 	// drawn. Sorting by id desc lets DISTINCT ON keep a real row with an id above 0 ahead of
	 	// its placeholder.
	 	sb=@"
	 		select  distinct on (typam) *
from(
select s.typam ,to_char(s.st_am,'990.99'),coalesce(sm.rata,0),coalesce(sm.umr,0),
		coalesce(sm.umn,0),coalesce(sm.brutto,0),
		coalesce(sm.wnetto,0),s.metld,s.id
		from st_stam s
		left join ( select id_st_stam,
				sum(coalesce(case when mc=:_mc then rata else 0 end ,0)) as rata,
				sum(rata) as umr,
				sum(uzw)-sum(uzm)+sum(rata) as umn,
				sum(coalesce(wzw_da,0)-coalesce(wzm_da,0)) as brutto,
				sum(coalesce(wzw_da,0)-coalesce(wzm_da,0)-coalesce(uzw,0)+coalesce(uzm,0)-coalesce(rata,0)) as wnetto
	                    from st_stam_k  where mc<=:_mc and id_st_stam in (select id from st_stam where id_st_stewi=:_id and rok=:_rok)
	                    group by id_st_stam
			) sm
			on s.id=sm.id_st_stam

 	where s.id_st_stewi=:_id and s.rok=:_rok

   UNION 
   select 'B' as typam, to_char(0,'990.99'),0,0,
		0,0,
		0,'',0 as  id 

        UNION 
   select 'P' as typam, to_char(0,'990.99'),0,0,
		0,0,
		0,'',0 as id 	
		) x order by typam,id desc
	";
	SqlSetCommand(sb);
	SqlAddParameter("_id",id);
	// Year and month here come from TROK, not from the rokKal and mcKal used by the place/person
	// query.
	SqlAddParameter("_rok",TROK[0]);
	SqlAddParameter("_mc",TROK[1]);
	SqlOpenQuery(16);
	dynamic row;
	while(SqlRead(16,out row)){
     st=ToString(row[1])+" "+row[7];
     // Any type other than "B" is drawn in the 960 column.
     xx=(row[0]=="B")?820:960;
	DrawString(st,"font3",color,xx,43,1);
	DrawString(Format(row[2],f),"font3",color,xx,83,1);
	DrawString(Format(row[3],f),"font3",color,xx,123,1);
	// Gross (column 5) is drawn above the column 4 sum, so the row order differs from the select
	// order.
	DrawString(Format(row[5],f),"font3",color,xx,163,1);
	DrawString(Format(row[4],f),"font3",color,xx,203,1);
	DrawString(Format(row[6],f),"font3",color,xx,243,1);
	 			}
	 			
	 	// Only this path calls RefreshPcBox; the empty-id branch does not.
	 	RefreshPcBox();
     }
     else{
     	// Clears the top field and both period rows, then zeros the amount rows in both columns.
     	DrawString(Format("",d),"font1",color,670,10,1);
     	
     	DrawString("","font3",color,820,283,1);
     	DrawString("","font3",color,960,283,1);
     	DrawString("","font3",color,820,323,1);
     	DrawString("","font3",color,960,323,1);
	 	for(int i=1;i<=2;i++){
	 			
	 			if(i==1)xx=820;
	 			else xx=960;	 				 				
	 			
	 			DrawString("","font3",color,xx,43,1);
	 			DrawString(Format(0,f),"font3",color,xx,83,1);
	 			DrawString(Format(0,f),"font3",color,xx,123,1);
	 			DrawString(Format(0,f),"font3",color,xx,163,1);
	 			DrawString(Format(0,f),"font3",color,xx,203,1);
	 			DrawString(Format(0,f),"font3",color,xx,243,1);
	 			
	 	}	 					
     }		
    }
   }
  }
