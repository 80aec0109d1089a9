/*
 * Matches the bank account given by b2 and b3 to a kontr_perso record through ks_rach_bank, then
 * stores that record's id in TPoz[2] and its kp in TPoz[35] and sets kontrahent to 1. A count
 * query picks the path. With no match, nothing changes. With one match, the record is read
 * directly. With several, the user picks one in a combo box, and the returned kontr_perso id
 * drives a second lookup.
 */
using System;

namespace QualaTro.Algor.BankRenmeVex.BankImpBphsezam
{
    public partial class BPHSEZAM : QualaTro.Algor.AlgorBase
    {
        public void A60()
        {
            // Counts distinct (id_kontr_perso, zlepr) pairs, so repeated account rows for the same
            // party and kind count once; for example, two rows for one party as P plus one row as
            // K give 2.
            s8 = @"
                                SELECT COUNT(*) from (
            			    select distinct on (id_kontr_perso,zlepr) 1
            	                    FROM ks_rach_bank rb
                 		               JOIN kontr_perso kp ON rb.id_kontr_perso = kp.id
            	                    AND rb.bank2 = :bb2 AND rb.bank3 = :bb3 ) a
                             ";
            SqlSetCommand(s8);
            SqlAddParameter("bb1", b1);
            SqlAddParameter("bb2", b2);
            SqlAddParameter("bb3", b3);
            SqlOpenQuery(73, null);
            TKontrIL = ReadSelect(73);
            // A count of zero ends the method with TPoz and kontrahent left as they were.
            if (TKontrIL[0] != 0)
            {
                if (TKontrIL[0] > 1)
                {
                    // Column v is the value returned on selection and k is the label, prefixed by
                    // kind for zlepr P, Z or K. b2 and b3 are written inline with single quotes
                    // doubled so they stay inside the SQL string literals.
                    sel_com = @"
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
                       	  	     		where
            	              		   	rb.bank2 = '" + Convert.ToString((object)b2).Replace("'", "''") + @"' AND rb.bank3 = '" + Convert.ToString((object)b3).Replace("'", "''") + @"' order by rb.zlepr,rb.id_kontr_perso  ";
                    // The prompt shows the transfer amount from tab[5] and tab[7] so the user can
                    // tell which payer fits.
                    tabela = MyInputBox("ComboBox", "Wybierz płatnika: Przelew na kwotę:" + ToString(tab[5]) + " za: " + tab[7], "", sel_com);
                    // Cancelling or choosing nothing leaves no payer set.
                    if ((tabela == "Cancel") || (IsEmpty(tabela)))
                        return;
                    s9 = @"
                             			   SELECT kp.id, kp.kp
                             			   FROM kontr_perso kp where id=:_idd
                            			 ";
                    SqlSetCommand(s9);
                    SqlAddParameter(":_idd", tabela);
                    SqlOpenQuery(74, null);
                    TKontr = ReadSelect(74);
                    // If the chosen id is not found, nothing is assigned.
                    if (IsSelect)
                    {
                        TPoz[2] = TKontr[0];
                        TPoz[35] = TKontr[1];
                        kontrahent = 1;
                        return;
                    }
                }
                else
                {
                    // Exactly one party matches, so its id and kp are read without asking the
                    // user.
                    s8 = @"
            		                    SELECT kp.id, kp.kp
            		                    FROM ks_rach_bank rb
            		                    JOIN kontr_perso kp ON rb.id_kontr_perso = kp.id
            		                    AND rb.bank2 = :bb2 AND rb.bank3 = :bb3
            		                 ";
                    SqlSetCommand(s8);
                    SqlAddParameter("bb1", b1);
                    SqlAddParameter("bb2", b2);
                    SqlAddParameter("bb3", b3);
                    SqlOpenQuery(75, null);
                    TKontr = ReadSelect(75);
                    if (IsSelect)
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
