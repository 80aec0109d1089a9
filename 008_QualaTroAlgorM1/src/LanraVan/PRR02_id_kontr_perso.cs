/*
 * Checks and fills in details when the id_kontr_perso field changes. A01 stores the field's value
 * in T1. A03 compares T1 with the current value in T2. When zlepr is "K", it blocks a counterparty
 * flagged blokada_ksi. A73 copies an address into empty address fields. The address comes from
 * kontr or from the latest ka_adresy row.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;


namespace QualaTro.Algor.M1.LanraVan
{
public class PRR02_id_kontr_perso:AlgorBase
    {
        public
    void A01()
        {
            // A03 compares against T1[0], so A01 must run first.
            T1 = (object[])ReadField2("id_kontr_perso");            
        } 
        
               
        public
    void A03()
        {
            T2 = (object[])ReadField2("id_kontr_perso","zlepr");                      
            // The lookup runs only when the id changed and zlepr is "K".
            if (!Equals(T1[0], T2[0]) && T2[1] == "K")
            {                
                SqlSetCommand(" SELECT coalesce(k.blokada_ksi,false), coalesce(k.skrot,k.nip) FROM kontr_perso p LEFT JOIN kontr k ON p.id_kontr=k.id WHERE p.id=:_id");
                SqlAddParameterT<long>("_id", T2[0]);
                SqlOpenQuery();
                TR = (object[])ReadSelect();
                // The query coalesces blokada_ksi, so a missing or null flag counts as not
                // blocked.
                if (IsSelect) { if (TR[0]) {            
                        SaveField("id_kontr_perso", NULL);
                        ShowM("Kontrahent \n" + TR[1] + "\n jest zablokowany do księgowania", "Komunikat", 0, 2);
                        // Returning here skips the save and re-edit of new records.
                        return;
                }}
            }
            // Saves a new record and reopens editing at the id_users column.
            if (IsNew()) { PanelSave(); PanelBeginEdit(); PanelSetCurrentCell("id_users"); }
        }                
        
        public                
    void A73()
        {
            T = (object[])ReadField("zlepr", "id_kontr_perso", "ulica");
            // Without an id_kontr_perso there is nothing to look up.
            if (!IsEmpty(T[1])) {
                if (T[0] == "K") {
                    s1 = @"  select ulica, kod, poczta, miejsce, kraj
            	  			 from kontr_perso kp
            	  			 JOIN kontr k ON kp.id_kontr = k.id
            	  			 where kp.id = :_id_kontr";
                } else {
                    // max() over the array compares d_od text first, so it picks the latest
                    // address with rodzaj '2' or null. The postal code is reformatted, e.g.
                    // "12345" becomes "12-345".
                    s1 = " select adres[2], adres[3], adres[4], adres[5], adres[6]\r\n" +
            			"	from kontr_perso kp" +
            			"	join ka_perso per on per.id = kp.id_perso" +
            			"	LEFT JOIN (SELECT id_ka_perso, max(ARRAY[d_od::text,coalesce(ulica,'')||' '||coalesce(nr_domu,'')||' '||coalesce(nr_lokalu,''),substring(replace(kod_pocztowy,'-','') for 2)||'-'||substring(replace(kod_pocztowy,'-','') from 3),poczta,miejscowosc,kraj]) as adres\r\n" +
            			"   		 	 FROM ka_adresy\r\n" +
            			"	   	         WHERE coalesce(rodzaj,'2')='2'\r\n" +
            			"	   	         GROUP BY id_ka_perso ) ad ON ad.id_ka_perso = per.id" +
            			"   where kp.id = :_id_kontr";}
                SqlSetCommand(s1);
                SqlAddParameter("_id_kontr", T[1]);
                SqlOpenQuery();        
                object[] adres = ReadSelect();
                // Existing address data is kept, because fields are filled only when ulica is
                // empty.
                if (IsEmpty(T[2])) {
                    SaveField("ulica",adres[0],"kod",adres[1],"poczta",adres[2],"miejsce",adres[3],"kraj",adres[4]);
                }
            }
        }
    }
}
