/*
 * Fills ilosc_przel and cena1 on an mg_zam_obce order line from the chosen mg_przeliczniki row.
 * A03 divides ilosc by that row's przelicznik and then reads the order's mg_cennik, d_realizacji
 * and kontr_perso. If the contractor's jmiar_przel is false, it clears both conversion fields and
 * stops. Otherwise it writes the newest mg_ceny price for the item and unit.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.Odbc;
using QualaTro.Algor;


namespace QualaTro.Algor.M1.CyvoDor
{
	public class OR02NAPSPEC2_id_mg_przeliczniki: AlgorBase
    {
	    public void A03 ()
		{
	{
		TGrid = ReadField2 (new [] {"id_mg_zam_obce","id_mg_przeliczniki","ilosc","id_mg_slin"});
		TGrid9 = ReadField (new [] {"id_mg_zam_obce","id_mg_przeliczniki","ilosc","id_mg_slin"});
		go = true;
	    // The emptiness checks use TGrid9, while every value used below comes from TGrid.
	    if (IsEmpty(TGrid9[0]))  
	    { 
	        go = false;
	    }
	    if (IsEmpty(TGrid9[1]))
	    {
				// With no converter chosen, the converted quantity is ilosc itself, and no price
				// lookup runs.
				SaveField ("ilosc_przel",TGrid[2]);
				go = false;
				
				SqlSetCommand (" SELECT count(*) FROM mg_przeliczniki WHERE id_mg_slin = :id_s ");
				SqlAddParameterT<long>   ("id_s",TGrid[3]);	
				SqlOpenQuery();       
				TIP = ReadSelect   ();
				
	    }
	    if (go)
	    {		
			SqlSetCommand (" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ");	
			SqlAddParameterT<long>   ("id_p",TGrid[1]);		
			SqlOpenQuery();   
			TJmP = ReadSelect   ();
			// When no converter row is found, TJmP becomes zeros, so the price query's
			// coalesce(...,0) match then selects prices with no unit.
			if(!IsSelect)
				TJmP = Tabl (0,0);
			else
			{	if (TJmP[1] != 0)
				{
					// For example, ilosc 10 with przelicznik 4 gives 2.5; a zero factor skips the
					// save instead of dividing by zero.
					il_prz = Round((TGrid[2]/TJmP[1]),4);				
					SaveField     ("ilosc_przel", il_prz);
				}
			}
			SqlSetCommand (" SELECT id_mg_cennik, d_realizacji, id_kontr_perso FROM mg_zam_obce WHERE id = :idd ");	
			SqlAddParameter   ("idd",TGrid[0]);
			SqlOpenQuery();       
			TIdCennik = ReadSelect   ();
			
			if (!IsEmpty(TIdCennik[0]))  
			{ 
				s1 = @"
            				SELECT coalesce(jmiar_przel,false) as przelicznik
            				FROM kontr k
            				LEFT JOIN kontr_perso kp ON kp.id_kontr = k.id
            				WHERE kp.id = :id_kp
            			  ";	
            SqlSetCommand (s1);	
				SqlAddParameter   ("id_kp",TIdCennik[2]);
				SqlOpenQuery();       
				TIsPrzel = ReadSelect   ();
				if(!TIsPrzel[0])
				{ 
					SaveField ("id_mg_przeliczniki",System.DBNull.Value,"ilosc_przel",System.DBNull.Value); 
					ShowM ("Przy tym kontrahencie nie występują przeliczniki jednostek miar!","Zamówienia",0);
					return; 
				}
				// Takes the latest price whose d_od is not after d_realizacji for this item, price
				// list and unit.
				s1 = @"
            				SELECT coalesce(cena,0)
            				FROM mg_ceny a
            				JOIN mg_cennik c ON a.id_mg_cennik = c.id AND a.id_mg_slin = :slin
            				AND d_od <= :data AND c.id = :id_c AND coalesce(a.id_mg_jmiar,0) = coalesce (:jmp,0)
            				ORDER BY d_od DESC
            				LIMIT 1
            			  ";	
            SqlSetCommand (s1);
            SqlAddParameter ("slin", TGrid[3]);
            SqlAddParameterT<DateTime> ("data", TIdCennik[1]);
            SqlAddParameter ("id_c", TIdCennik[0]);
            SqlAddParameterT<long> ("jmp", TJmP[0]);
				SqlOpenQuery();           
				TCena = ReadSelect   ();
					
				if(IsSelect)
				{   if (TCena[0] > 0)
					{
						SaveField ("cena1",TCena[0]);	
					}
				}
			}  
		}
      }
    }
    }
}
