/*
 * Draws a person's address as one line of text: HR14OSKROPKI reads the "id" field, queries that
 * person's address and draws an "ADRES:" label followed by the result or a run of spaces. A01 only
 * delegates to A03; LISTYKROPKIA only refreshes its grid.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.GalroNix
{
    public class HR14OSKROPKI: AlgorBase

	{
	public void A01()
	    {
        A03();	    
	    }	    
	public void A03()
	    {
        RefreshPcBox();		
        T = ReadField("id");			
        font1 = Tabl("Courier New",10,1);	
        color = "0;125;0";	
        color1 = "0;0;125";	
        TAdres = Tabl("");	
	
        // The query runs only when the id has a value; otherwise TAdres stays the empty table from
        // Tabl("").
        if (!IsEmpty(T[0])) {
           // max over the array picks, per person, the kind-'2' address (null kind counts as '2')
           // whose start date text sorts highest, and the postal code is rebuilt as two
           // characters, a dash, then the rest.
           s1 = @"
            		SELECT coalesce(adres[2]||'  '||adres[3]||',  '||case when (upper(adres[3])=upper(adres[4])) then '' else adres[4]||' ' end||case when adres[5]='' then (case when (upper(adres[3])=upper(adres[4])) then adres[4] else ' ' end) else adres[5] end||' '||adres[6]||case when trim(coalesce(adres[7],''))='' then '' else ' / '||coalesce(adres[7],'') end,'')
            		FROM ka_perso per
            		LEFT JOIN (SELECT id_ka_perso, max(ARRAY[d_od::text,substring(replace(kod_pocztowy,'-','') for 2)||'-'||substring(replace(kod_pocztowy,'-','') from 3),coalesce(poczta,''),coalesce(miejscowosc,''),coalesce(ulica,''),coalesce(nr_domu,''),coalesce(nr_lokalu,''),coalesce(kraj,'')]) AS adres FROM ka_adresy WHERE coalesce(rodzaj,'2')='2' GROUP BY id_ka_perso ) ad ON ad.id_ka_perso = per.id
            		WHERE per.id = :_id_perso";    
           SqlSetCommand(s1);
           SqlAddParameter ("_id_perso",T[0]);
           SqlOpenQuery(0,null);
           TAdres = ReadSelect(0);
           }
        
        DrawString("ADRES:","font1",color,10,10);    	    
	    if (IsSelect) {
	       DrawString(ToString(TAdres[0]),"font1",color1,100,10);
	       }	    
	    
	    else {
           DrawString("                                                    ","font1",color1,100,10);
	       }
	    }
	    
	}	
	public class LISTYKROPKIA : AlgorBase
	{
	public void A01()
	    {
        GridRefresh("LISTYKROPKIA");		
	    }	    
	}
}
