/*
 * Matches the bank account given by b2 and b3 to the owner recorded on inactive ks_rach_bank rows.
 * It counts the distinct owners of that account. None leaves everything unchanged, one is read
 * directly, and several are offered to the user in a combo box. A successful match writes the
 * kontr_perso id into TPoz[2] and its kind into TPoz[35], and sets kontrahent to 1.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.BankRenmeVex.BankImpMeritum
{
    public partial class MERITUMIMP : AlgorBase
    {
		public void A60() 
		{
            // Counts distinct (id_kontr_perso, zlepr) pairs, so one owner with several matching
            // account rows counts once, while the same owner under two zlepr values counts twice.
            s8 = @"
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

            // A count of zero leaves TPoz and kontrahent unchanged.
            if (TKontrIL[0] != 0 )
            {
                if (TKontrIL[0] > 1 )
                {
                    // Each row offers the owner id as v and a label as k, built from person or
                    // counterparty fields according to zlepr P, Z or K. b2 and b3 are inlined with
                    // single quotes doubled, so they stay inside their SQL string literals.
                    sel_com = @"
            						  SELECT distinct on (rb.zlepr,rb.id_kontr_perso)
            							rb.id_kontr_perso as v,
            							case when rb.zlepr='P' then 'Pracownik: '||coalesce(p.imie,'')||' '||coalesce(p.nazwisko,'')||'-'||coalesce(p.nr_pridep,'')
            							     when rb.zlepr='Z' then 'Zleceniobiorca: '||coalesce(p.imie,'')||' '||coalesce(p.nazwisko,'')||'-'||coalesce(p.nr_pridez,'')
            							     when rb.zlepr='K' then 'Kontrahent: '||coalesce(k.skrot,'')||' Numer: '||coalesce(k.nr_kontr::text,'')
            							       end
            							 as k

                       	   		      	FROM ks_rach_bank rb
            							JOIN kontr_perso kp ON rb.id_kontr_perso = kp.id
            							left join ka_perso p on p.id=kp.id_perso and kp.kp~'P|Z'
            							left join kontr k on k.id=kp.id_kontr and kp.kp='K'
                       	  	     			where rb.aktyw='false'
            	              		   		AND rb.bank2 = '" + Convert.ToString((object)b2).Replace("'", "''") + "' AND rb.bank3 = '" + Convert.ToString((object)b3).Replace("'", "''") + "' order by rb.zlepr,rb.id_kontr_perso " ;
                    tabela = MyInputBox("ComboBox", "Wybierz płatnika: Przelew na kwotę:" + ToString(tab[6]) + " za: " + tab[12], "", sel_com);

                    // Cancelling or choosing nothing returns without setting TPoz or kontrahent.
                    if (tabela == "Cancel" || IsEmpty(tabela))
                        return;

                    s9 = @"
                             			   SELECT kp.id, kp.kp
                             			   FROM kontr_perso kp where id=:_idd
                            			 ";
                    SqlSetCommand(s9);
                    // The chosen value is the id_kontr_perso from column v, bound as a long to
                    // fetch that owner's kind.
                    SqlAddParameterT<long>(":_idd", tabela);
                    SqlOpenQuery(74);
                    TKontr = (object[])ReadSelect(74);

                    // Fields are copied only when the lookup returned a row.
                    if (IsSelect )
                    {
                        TPoz[2] = TKontr[0];
                        TPoz[35] = TKontr[1];
                        kontrahent = 1;
                    }

                }
                else
                {
                    // With exactly one owner pair no prompt is needed, so the same join returns
                    // its id and kind directly.
                    s8 = @"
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

                    if (IsSelect )
                    {
                        TPoz[2] = TKontr[0];
                        TPoz[35] = TKontr[1];
                        kontrahent = 1;
                    }

                }
            }
		}

    }
}
