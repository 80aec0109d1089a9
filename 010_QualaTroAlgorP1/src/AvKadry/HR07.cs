/*
 * Draws a person's address beside an "ADRES:" label. A01 only calls A03, which reads the person
 * id, runs one SQL query for the address, and draws either the result or a line of spaces.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.AvKadry
{
	public class HR07 : AlgorBase
	 {
		public void A01() 
		{
			A03();
		}
				
		public void A03() 
		{
			RefreshPcBox();
			
			T = ReadField("id_ka_perso");			
			font1 = Tabl("Courier New",10,1);			
			color = "0;125;0";			
			color1 = "0;0;125";	

			// Per person, max() over the arrays keeps the one with the highest first element, d_od
			// as text. Rows with a null rodzaj count as '2'. The postal code is reformatted, so
			// '12345' becomes '12-345'.
			s1 = @"
            	SELECT coalesce(coalesce(adres[2],'')||'  '||coalesce(adres[3],'')||',  '||case when (upper(adres[3])=upper(adres[4])) then '' else adres[4]||' ' end||case when adres[5]='' then (case when (upper(adres[3])=upper(adres[4])) then adres[4] else ' ' end) else adres[5] end||' '||coalesce(adres[6],'')||case when trim(coalesce(adres[7],''))='' then '' else ' / '||coalesce(adres[7],'') end,'')
            	FROM ka_perso per
            	LEFT JOIN (SELECT id_ka_perso, max(ARRAY[d_od::text,substring(replace(kod_pocztowy,'-','') for 2)||'-'||substring(replace(kod_pocztowy,'-','') from 3),coalesce(poczta,''),coalesce(miejscowosc,''),coalesce(ulica,''),coalesce(nr_domu,''),coalesce(nr_lokalu,''),coalesce(kraj,'')]) AS adres FROM ka_adresy WHERE coalesce(rodzaj,'2')='2' GROUP BY id_ka_perso ) ad ON ad.id_ka_perso = per.id
            	WHERE per.id = :_id_perso
            	";
			
			SqlSetCommand(s1);
			SqlAddParameter("_id_perso",T[0]);
									
			SqlOpenQuery(0,null );
    		
			TAdres = ReadSelect(0 );

			DrawString("ADRES:", "font1", color, 10, 21 );			
			   
		  	// When IsSelect is true the address is drawn at x 100 and the method returns early, so
		  	// the blank line below is skipped.
		  	if (IsSelect )
		   	 {
      		  DrawString(ToString(TAdres[0]), "font1", color1, 100, 21 );
		   	  
		      return;
	        }
            DrawString("                                                    ", "font1", color1, 100, 10 );
    	}
	}
}
