/*
 * Looks up the payer of a bank transfer among inactive ks_rach_bank rows whose trimmed bank2 and
 * bank3 match b2 and b3. A60 first counts the distinct payer and zlepr pairs. With several, the
 * user picks one from a combo box; with exactly one, it is read directly; with none, nothing
 * changes. The chosen kontr_perso id and kp go into TPoz[2] and TPoz[35], and kontrahent is set to
 * 1. b2 and b3 must be set before the call, and tab too when a choice is shown.
 */
using System;
using System.Windows.Forms;
using System.Linq;

namespace QualaTro.Algor.BankRenmeVex.BankImpPkobp
{
    /// <summary>
    /// PKO - importa
    /// </summary>
    public partial class PKOBPIMP : QualaTro.Algor.AlgorBase
    {
        /// <summary>
        /// Leaves TPoz and kontrahent unchanged when nothing matches, when the user cancels, or
        /// when the follow-up query returns no row.
        /// </summary>
        public void A60()
        {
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

            // Each query passes the same number to both SqlOpenQuery and ReadSelect; element 0 of
            // this result is the count.
            SqlOpenQuery(73);
            TKontrIL = (object[])ReadSelect(73);
            if (TKontrIL[0] != 0)
            {
                // A count of 2 or more means one account belongs to several payers, so the user
                // must choose. The list below is deduplicated the same way as the count.
                if (TKontrIL[0] > 1)
                {
                    // b2 and b3 are spliced into the text with single quotes doubled, so O'B
                    // becomes O''B. Each row gives the id as v and a label prefixed by zlepr P, Z
                    // or K.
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
            	              		   AND trim(rb.bank2) = '" + Convert.ToString((object)b2).Replace("'", "''") + @"' AND trim(rb.bank3) = '" + Convert.ToString((object)b3).Replace("'", "''") + @"' order by rb.zlepr,rb.id_kontr_perso ";
                    // The prompt shows the amount from tab[5] and the title from tab[7], and
                    // returns the chosen row's v.
                    tabela = MyInputBox("ComboBox", "Wybierz płatnika: Przelew na kwotę:" + ToString(tab[5]) + " za: " + tab[7], "", sel_com);

                    if ((tabela == "Cancel") || IsEmpty(tabela))
                        return;

                    // The chosen id is read again to get kp, which the combo list does not return.
                    s9 = @" SELECT kp.id, kp.kp FROM kontr_perso kp WHERE id=:_idd ";
                    SqlSetCommand(s9);
                    SqlAddParameterT<long>(":_idd", tabela);

                    SqlOpenQuery(74);
                    TKontr = (object[])ReadSelect(74);
                    if (IsSelect)
                    {
                        TPoz[2] = TKontr[0];
                        TPoz[35] = TKontr[1];
                        kontrahent = 1;
                    }
                }
                else
                {
                    // A count of 1 means every matching row has the same id and kp, so whichever
                    // row is read gives the same result.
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
                    TKontr = (object[])ReadSelect(75);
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
