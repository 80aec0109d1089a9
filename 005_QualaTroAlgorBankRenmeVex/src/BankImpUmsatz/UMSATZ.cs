/*
 * Finds the payer whose bank account matches bank2 and bank3 of the current transfer, among
 * ks_rach_bank rows whose aktyw is 'false', and writes that kontr_perso id and kp code into TPoz.
 * A60 first counts distinct (id_kontr_perso, zlepr) pairs. With one match it reads the row
 * directly; with several it asks the user to pick from a combo box; with none it changes nothing.
 * On success it sets kontrahent to 1 as the found flag.
 */
using QualaTro.Algor;
using System;
using System.Linq;

namespace QualaTro.Algor.BankRenmeVex.BankImpUmsatz
{
    public partial class UMSATZ : AlgorBase
    {
        public void A60()          /***** szukaj kontrahent *****/
        {
            // Counting distinct (id_kontr_perso, zlepr) pairs makes several account rows of the
            // same person and kind count once, e.g. two rows for one contractor give 1 and skip
            // the picker.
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
            if (TKontrIL[0] != 0)
            {
                // Several pairs, e.g. a count of 2 for one worker and one counterparty, need the
                // user to choose.
                if (TKontrIL[0] > 1)
                {
                    // b2 and b3 are inlined here with single quotes doubled, so a value like O'B
                    // stays one SQL string. Each option's value v is the kontr_perso id, and its
                    // label k is built from zlepr, giving a null label for any zlepr other than P,
                    // Z or K.
                    sel_com = @"
            				  SELECT distinct on (rb.zlepr,rb.id_kontr_perso)
            					rb.id_kontr_perso as v,
            					case when rb.zlepr='P' then 'Pracownik: '||coalesce(p.imie,'')||' '||coalesce(p.nazwisko,'')
            					     when rb.zlepr='Z' then 'Zleceniobiorca: '||coalesce(p.imie,'')||' '||coalesce(p.nazwisko,'')
            					     when rb.zlepr='K' then 'Kontrahent: '||coalesce(k.skrot,'')||' Numer: '||coalesce(k.nr_kontr::text,'')
            					       end
            					 as k

                       	   		      	FROM ks_rach_bank rb
            							JOIN kontr_perso kp ON rb.id_kontr_perso = kp.id
            							left join ka_perso p on p.id=kp.id_perso and kp.kp~'P|Z'
            							left join kontr k on k.id=kp.id_kontr and kp.kp='K'
                       	  	     		where rb.aktyw='false'
            	              		   		AND rb.bank2 = '" + Convert.ToString((object)b2).Replace("'", "''") + "' AND rb.bank3 = '" + Convert.ToString((object)b3).Replace("'", "''") + @"' order by rb.zlepr,rb.id_kontr_perso ";

                    // The prompt shows tab[12] as the transfer amount, followed by tab[7], so the
                    // user can tell which transfer is being matched.
                    tabela = MyInputBox("ComboBox", "Wybierz płatnika: Przelew na kwotę:" + ToString(tab[12]) + " za: " + tab[7], "", sel_com);
                    // Cancel or an empty choice ends the lookup with TPoz and kontrahent
                    // untouched.
                    if (tabela == "Cancel" || IsEmpty(tabela))
                        return;
                    else
                    {
                        s9 = @"
                             			   SELECT kp.id, kp.kp
                             			   FROM kontr_perso kp where id=:_idd
                            			 ";
                        SqlSetCommand(s9);
                        // The picked value arrives as text and is bound as a long id.
                        SqlAddParameterT<long>(":_idd", tabela);
                        SqlOpenQuery(74);
                        TKontr = (object[])ReadSelect(74);
                        if (IsSelect)
                        {
                            // Column 0 (kp.id) goes to TPoz[2] and column 1 (kp.kp) to TPoz[35];
                            // the single-match branch below fills the same slots.
                            TPoz[2] = TKontr[0];
                            TPoz[35] = TKontr[1];
                            kontrahent = 1;
                            return;
                        }
                    }
                }
                else
                {
                    // Exactly one pair matched, so its kontr_perso row is read without asking the
                    // user.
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
                    if (IsSelect)
                    {
                        TPoz[2] = TKontr[0];
                        TPoz[35] = TKontr[1];
                        kontrahent = 1;
                    }
                }
            }
            // Reached when no account matched or no row was read, leaving TPoz and kontrahent as
            // they were.
            return;
        }
    }
}
