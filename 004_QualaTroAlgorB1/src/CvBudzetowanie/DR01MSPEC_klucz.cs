/*
 * Fills in position, contract type, department and person id for a contract key of the form person
 * id, dash, type letter (P, Z or D), looking up the person's contract active on the master
 * record's date. When a matching contract is found, the query's values are saved and the method
 * returns; otherwise only the person id and a type label derived from the key are saved, position
 * and department are cleared, and a message is shown.
 */
using System.Data.SqlClient;
using QualaTro.Algor;

namespace QualaTro.Algor.B1.CvBudzetowanie {
    public class DR01MSPEC_klucz : AlgorBase {

       public void A03() {


            TS = (object[])ReadField("klucz");

            // The first element of the master's "data" field is the day on which a contract must
            // be active.
            object[] BOX = (object[])ReadFieldMaster("data");

            // With an empty key nothing is saved and no message appears.
            if (!IsEmpty(TS[0]))
            {
            
           // For key "123-Z" the query finds person 123 with a ka_umowa row of kind 'Z' covering
           // the date; a missing end date counts as open. DISTINCT ON keeps the latest contract
           // and latest engagement, and the department prefers the ka_umowy workplace. Any other
           // letter makes the CASE null, so no row is returned.
           s1 = @" select nazwisko,
                               imie,
                               an.nazwa,
            		       case when split_part(:klucz,'-',2)='P' then 'Praca'
            		            when split_part(:klucz,'-',2)='Z' then 'Zlecenie'
            		            when split_part(:klucz,'-',2)='D' then 'Dzieło' 
                               end,
            		           coalesce(m1.oddzial,m2.oddzial),
            		           split_part(:klucz,'-',1)
            			from ka_perso p
            			left join ( select distinct on (id_ka_perso) id_ka_perso, u.id, id_ka_miejsce_prac 
                                    from ka_umowy u
            					    where :_d::date between u.d_start and coalesce(u.d_end,'2099-12-31'::date)
            					    order by id_ka_perso, d_start desc) u on u.id_ka_perso=p.id
            			left join ( select distinct on (id_ka_perso, rodzaj_um) u.id_ka_perso, u.id, id_ka_miejsce_prac, rodzaj_um
            						from ka_umowa u
            					    where u.id_ka_umowy is null and :_d::date between u.d_od and least(u.d_do,coalesce(u.d_rozwiazania,'2099-01-01'::date))
            					    order by id_ka_perso, rodzaj_um, d_od desc ) um  on um.id_ka_perso=p.id
            			left join ( select distinct on (id_ka_umowy) nazwa, id_ka_umowy
            						from ka_angaze a
            						left join ka_stanowiska s on a.id_ka_stanowiska=s.id
            						order by id_ka_umowy, d_angazu desc ) an on an.id_ka_umowy=u.id
            	        left join ka_miejsce_prac m1 on u.id_ka_miejsce_prac=m1.id
            		    left join ka_miejsce_prac m2 on um.id_ka_miejsce_prac=m2.id
            
            		    where p.id::text=split_part(:klucz,'-',1) and
            			      case when split_part(:klucz,'-',2)='P' then u.id is not null
                			       when split_part(:klucz,'-',2)='Z' then um.id is not null and um.rodzaj_um='Z'
            			           when split_part(:klucz,'-',2)='D' then um.id is not null and um.rodzaj_um='D'
            			      end
            			";
            	SqlSetCommand(s1);
            	SqlAddParameter("klucz", TS[0]);
            	SqlAddParameter("_d", BOX[0]);
            	SqlOpenQuery();
            	OB = (object[])ReadSelect();
                if(this.IsSelect)
                    {
                // Columns 0 and 1 (surname, first name) are read but not saved.
                SaveField("stanowisko", OB[2] ,"rodzaj_umowy", OB[3], "dzial", OB[4], "id_ka_perso", OB[5]);
                return;
                    }
                    
                     // The fallback compares the key's type segment with the letters the query
                     // uses; another letter leaves the label empty.
                     zl = Split(TS[0], "-", 1);
                    var rodzaj_umowy="";
                    if (zl == "P")
                    {
                    rodzaj_umowy="Praca";
                    }
                    else if (zl == "Z")
                    {
                    rodzaj_umowy="Zlecenie";
                    }
                    else if (zl == "D")
                    {
                    rodzaj_umowy="Dzieło";
                    }
            
            
            SaveField("id_ka_perso", Split(TS[0], "-", 0), "rodzaj_umowy", rodzaj_umowy, "stanowisko", "", "dzial", "");
            ShowM("Osoba nie posiada aktywnej umowy w danym dniu", "Komunikat"); 
            } 
    }

    }

}
