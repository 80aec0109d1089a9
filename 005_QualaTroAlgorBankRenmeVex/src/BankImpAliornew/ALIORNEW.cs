/*
 * Matches a bank account given by b2 and b3 to a payer among the inactive rows of ks_rach_bank. It
 * first counts the distinct payer and kind pairs. With one match it reads that payer directly, and
 * with several it asks the user to pick one from a combo box. With none it does nothing, and a
 * found payer's kontr_perso id and kind go into TPoz[2] and TPoz[35], with kontrahent set to 1.
 */
using System;
using System.Linq;

namespace QualaTro.Algor.BankRenmeVex.BankImpAliornew
{
    public partial class ALIORNEW : AlgorBase
    {
        public void A60()
        {
            // The count is over distinct (id_kontr_perso, zlepr) pairs, so several account rows
            // for the same payer and kind count once; this count alone decides which branch runs
            // below.
            s8 = @"
                                SELECT COUNT(*) from (
            			    select distinct on (id_kontr_perso,zlepr) 1
            	                    FROM ks_rach_bank rb
                 		               JOIN kontr_perso kp ON rb.id_kontr_perso = kp.id
            	                    AND trim(rb.bank2) = :bb2 AND trim(rb.bank3) = :bb3 AND rb.aktyw='false' ) a
                             ";
            SqlSetCommand(s8);
            SqlAddParameter("bb1", b1);
            SqlAddParameter("bb2", b2);
            SqlAddParameter("bb3", b3);
            SqlOpenQuery(73);
            TKontrIL = ReadSelect(73);
            // A count of zero leaves TPoz and kontrahent untouched.
            if ((TKontrIL[0] != 0))
            {
                if ((TKontrIL[0] > 1))
                {
                    // Builds the combo list: v is the value returned on selection and k is the
                    // label, whose text depends on zlepr (P and Z name a person with a number, K a
                    // counterparty short name and number). b2 and b3 are inlined with single
                    // quotes doubled so a quote in the value stays inside the SQL literal.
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
            	              		   	AND trim(rb.bank2) = '" + Convert.ToString((object)b2).Replace("'", "''") + "' AND trim(rb.bank3) = '" + Convert.ToString((object)b3).Replace("'", "''") + "' order by rb.zlepr,rb.id_kontr_perso      	   ";
                    // The prompt shows tab[5] as the amount and tab[7] as what the transfer is
                    // for; tabela receives the chosen v value.
                    tabela = MyInputBox("ComboBox", "Wybierz płatnika: Przelew na kwotę:" + ToString(tab[5]) + " za: " + tab[7], "", sel_com);
                    // Cancel or an empty choice returns with nothing assigned.
                    if (tabela == "Cancel" || IsEmpty(tabela))
                    {
                        return;
                    }

                    // The chosen id is read back from kontr_perso to obtain its kind kp alongside
                    // it.
                    s9 = @"
                             			   SELECT kp.id, kp.kp
                             			   FROM kontr_perso kp where id=:_idd
                            			 ";
                    SqlSetCommand(s9);
                    SqlAddParameter(":_idd", tabela);
                    SqlOpenQuery(74);
                    TKontr = ReadSelect(74);
                    // When IsSelect is false, nothing is assigned and kontrahent keeps its value.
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
                    // Exactly one pair matched, so the same join is read again without prompting
                    // to take its id and kind.
                    s8 = @"
            		                    SELECT kp.id, kp.kp
            		                    FROM ks_rach_bank rb
            		                    JOIN kontr_perso kp ON rb.id_kontr_perso = kp.id
            		                    AND trim(rb.bank2) = :bb2 AND trim(rb.bank3) = :bb3 and rb.aktyw='false'
            		                 ";
                    SqlSetCommand(s8);
                    SqlAddParameter("bb1", b1);
                    SqlAddParameter("bb2", b2);
                    SqlAddParameter("bb3", b3);
                    SqlOpenQuery(75);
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
