/*
 * Resolves which counterparty a bank transfer belongs to by matching the bank2 and bank3 values
 * against inactive accounts in ks_rach_bank. A count query decides the path: with more than one
 * distinct holder the user picks one from a combo box, with exactly one the holder is read
 * directly, and with none nothing changes. A match writes its kontr_perso id into TPoz[2] and its
 * kp type into TPoz[35], and sets kontrahent to 1.
 */
using QualaTro.Algor.BankRenmeVex;
using System;
using System.Linq;

namespace QualaTro.Algor.BankRenmeVex.BankImpDbeasy
{
    public partial class DBEASYIMP : AlgorBase
    {
        public void A60()
        {
            // Counts distinct (holder, zlepr) pairs, so one holder with three matching inactive
            // accounts counts as 1 and takes the direct branch below.
            s8 = "\r\n                                SELECT COUNT(*) from (\r\n\t\t\t    select distinct on (id_kontr_perso,zlepr) 1\r\n\t                    FROM ks_rach_bank rb\r\n             \t\t               JOIN kontr_perso kp ON rb.id_kontr_perso = kp.id\r\n\t                    AND rb.bank2 = :bb2 AND rb.bank3 = :bb3 AND rb.aktyw='false' ) a\r\n                             ";

            SqlSetCommand(s8);
            SqlAddParameter("bb1", b1);
            SqlAddParameter("bb2", b2);
            SqlAddParameter("bb3", b3);
            SqlOpenQuery(73);



            TKontrIL = (object[])ReadSelect(73);
            // Only a count of 2 or more reaches the chooser; a count of exactly 1 falls to the
            // else branch.
            if ((Convert.ToInt32(TKontrIL[0]) != 0) & (Convert.ToInt32(TKontrIL[0]) > 1))
            {
                // Each option's value is the holder id, and its label depends on zlepr: P and Z
                // show the person's name and number, K shows the contractor's short name and
                // number. Quotes in b2 and b3 are doubled because the values are spliced into SQL
                // literals here instead of being bound.
                this.sel_com =
               @"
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
            	              		   		AND rb.bank2 = '" + Convert.ToString((object)this.b2).Replace("'", "''") + @"' AND rb.bank3 = '" + Convert.ToString((object)this.b3).Replace("'", "''") + @"' order by rb.zlepr,rb.id_kontr_perso  ";
                this.tabela = MyInputBox("ComboBox", "Wybierz płatnika: Przelew na kwotę:" + tab[5].ToString() + " za: " + tab[7], "", this.sel_com);
                // Cancel or an empty pick leaves TPoz and kontrahent untouched.
                if (tabela == "Cancel" || IsEmpty(tabela)) return;



                s9 =
                @"
                             			   SELECT kp.id, kp.kp
                             			   FROM kontr_perso kp where id=:_idd
                            			 ";

                SqlSetCommand(s9);
                // The chosen value is bound as a long, so it must be a numeric id.
                SqlAddParameterT<long>("_idd", tabela);
                SqlOpenQuery(74);
                TKontr = (object[])ReadSelect(74);
                // TPoz and kontrahent are set only when IsSelect is set after the read.
                if (IsSelect)
                {
                    TPoz[2] = TKontr[0];
                    TPoz[35] = TKontr[1];
                    kontrahent = 1;
                }
            }
            else if (Convert.ToInt32(TKontrIL[0]) != 0)
            {
                // With a single holder no choice is needed; its id and kp are read straight from
                // the join.
                s8 =
                    @"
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
    }
}
