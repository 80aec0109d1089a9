/*
 * Finds the payer of a bank transfer by matching the account numbers b2 and b3 against inactive
 * rows of ks_rach_bank. It counts the distinct (id_kontr_perso, zlepr) pairs, and that count picks
 * the path. Zero assigns nothing, one is read directly, and more than one makes the user choose
 * from a combo box filled by sel_com. On a match, the kontr_perso id goes to TPoz[2], its kp type
 * goes to TPoz[35], and kontrahent is set to 1.
 */
using System;
using System.Linq;

namespace QualaTro.Algor.BankRenmeVex.BankImpVideotel1
{
    //BankImpVideotel1.VIDEOTEL1
    public partial class VIDEOTEL1 : AlgorBase
    {
        public void A60()
        {
            // TKontr is cleared first, so a path that finds no payer leaves it empty instead of
            // holding an earlier row.
            TKontr = Tabl(0, "");

            // The query counts pairs, not rows, so one party with several matching account rows
            // still counts once.
            s8=  @"
                                SELECT COUNT(*) from (
            			    select distinct on (id_kontr_perso,zlepr) 1
            	                    FROM ks_rach_bank rb
                 		                JOIN kontr_perso kp ON rb.id_kontr_perso = kp.id
            	                    AND rb.bank2 = :bb2 AND rb.bank3 = :bb3 AND rb.aktyw='false' ) a
                             ";
            SqlSetCommand(s8);
            SqlAddParameter("bb1", b1);
            SqlAddParameter("bb2", b2);
            SqlAddParameter("bb3", b3);
            SqlOpenQuery(73);
            TKontrIL = (object[])ReadSelect(73);
            // Titles containing "pracownik,nr" get their "???" turned into semicolons before the
            // semicolon test below chooses the prompt text.
            if (Contains(tab[8], "pracownik,nr"))
            {
                tab[8] = Replace(tab[8], "???", ";");
            }
            if (TKontrIL[0] != 0)
            {
              if ( TKontrIL[0] > 1)
              {
                // Column v holds id_kontr_perso, which the combo box returns. Label k depends on
                // zlepr: P and Z show the person's name with nr_pridep or nr_pridez, and K shows
                // skrot and nr_kontr. b2 and b3 are inlined as SQL string literals with single
                // quotes doubled.
                sel_com=@"
            						  SELECT distinct on (rb.zlepr,rb.id_kontr_perso)
            								rb.id_kontr_perso as v,
            								case when rb.zlepr='P' then 'Pracownik: '||coalesce(coalesce(p.imie,'')||' '||coalesce(p.nazwisko,''))||'-'||coalesce(p.nr_pridep,'')
            								     when rb.zlepr='Z' then 'Zleceniobiorca: '||coalesce(coalesce(p.imie,'')||' '||coalesce(p.nazwisko,''))||'-'||coalesce(p.nr_pridez,'')
            								     when rb.zlepr='K' then 'Kontrahent: '||coalesce(coalesce(k.skrot,'')||' Numer: '||k.nr_kontr)
            							       end
            							 as k

                       		      	FROM ks_rach_bank rb
            							JOIN kontr_perso kp ON rb.id_kontr_perso = kp.id
            							left join ka_perso p on p.id=kp.id_perso and kp.kp~'P|Z'
            							left join kontr k on k.id=kp.id_kontr and kp.kp='K'
                       	     		where rb.aktyw='false'
            	              		   	AND rb.bank2 = '"+Convert.ToString((object)b2).Replace("'", "''")+@"' AND rb.bank3 = '"+Convert.ToString((object)b3).Replace("'", "''")+@"'order by rb.zlepr,rb.id_kontr_perso ";
            	c = ";";
                if (Contains(tab[8], c))
                {
                 // The prompt shows the amount tab[7]. When the title contains a semicolon, it
                 // shows Split(tab[8], c, 2) instead of the whole title.
                 tabela=MyInputBox("ComboBox","Wybierz płatnika: Przelew na kwotę:"+ToString(tab[7])+" za:\n \n "+Split(tab[8],c,2),"",sel_com);
                }
                else
                {
                 tabela=MyInputBox("ComboBox","Wybierz płatnika: Przelew na kwotę:"+ToString(tab[7])+" za:\n \n "+tab[8],"",sel_com);
                }

                // Cancel or an empty choice returns with TPoz and kontrahent left unchanged.
                if (tabela=="Cancel"||IsEmpty(tabela))return;

                    // The combo box returns only the id, so the id and kp are read back from
                    // kontr_perso.
                    s9= @"
                             			   SELECT kp.id, kp.kp
                             			   FROM kontr_perso kp where id=:_idd::bigint
                            			 ";
                             SqlSetCommand(s9);
                             SqlAddParameterT<long>(":_idd",tabela);
                             SqlOpenQuery(74);
                             TKontr = (object[])ReadSelect(74);
                             if(IsSelect)
                             {
                                // These are the same assignments as on the single-candidate path
                                // below.
                                TPoz[2]=TKontr[0];
                                TPoz[35]=TKontr[1];
                                kontrahent=1;
                                return;
                             }
                }else
                {
                 // With exactly one pair, its kontr_perso row is read without prompting.
                 s8=  @"
            	                    SELECT kp.id, kp.kp
            	                    FROM ks_rach_bank rb
            	                    JOIN kontr_perso kp ON rb.id_kontr_perso = kp.id
            	                    AND rb.bank2 = :bb2 AND rb.bank3 = :bb3 and rb.aktyw='false'
            	                 ";
                 SqlSetCommand(s8);
                 SqlAddParameter("bb1", b1);
                 SqlAddParameter("bb2", b2);
                 SqlAddParameter("bb3", b3);
                 SqlOpenQuery(75);
                 TKontr = (object[])ReadSelect(75);
                 if(IsSelect){
                   TPoz[2]=TKontr[0];
                   TPoz[35]=TKontr[1];
                   kontrahent=1;
                   return;
                 }else{
                   // When no row was read, TKontr is reset to empty again.
                   TKontr = Tabl(0, "");
                 }
                }
            }
        }
    }
}
