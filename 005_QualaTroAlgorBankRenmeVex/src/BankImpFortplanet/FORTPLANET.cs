/*
 * Looks up the kontr_perso record linked to a bank account identified by b2 and b3 among rows
 * whose aktyw is 'false', and writes that record's id and kp into TPoz[2] and TPoz[35]. A count
 * query first picks the path. Zero matches leave everything untouched, one match is read directly,
 * and several matches are listed in a combo box for the user to choose from. Only a successful
 * read sets kontrahent to 1.
 */
namespace QualaTro.Algor.BankRenmeVex.BankImpFortplanet
{
    using System;
    using System.Linq;

    public partial class FORTPLANET : AlgorBase
    {
        public void A60()
        {
            //***Etap 2 (poszukiwanie tylko konta płatnika)***
            s8 =
            @"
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

            // Each query is opened under its own number, and ReadSelect takes the same number to
            // read that result; element 0 holds the count.
            SqlOpenQuery(73);
            TKontrIL = ReadSelect(73);
            if (TKontrIL[0] != 0)
            {
                // DISTINCT ON counts each (id_kontr_perso, zlepr) pair once, so two account rows
                // for the same pair still count as 1 and take the single-match branch.
                if (TKontrIL[0] > 1)
                {
                    // Values are concatenated into the SQL with single quotes doubled so they stay
                    // inside the literals. The label depends on zlepr: 'P' and 'Z' show the
                    // person's name and number, and 'K' shows the short name and counterparty
                    // number. Coalesce keeps one null field from nulling the whole concatenation,
                    // while any other zlepr gives a null label.
                    sel_com =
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
            	              		   		AND rb.bank2 = '" + Convert.ToString((object)b2).Replace("'", "''") + @"' AND rb.bank3 = '" + Convert.ToString((object)b3).Replace("'", "''") + @"'  order by rb.zlepr,rb.id_kontr_perso  ";

                    // The answer is used below as the kontr_perso id; "Cancel" or an empty answer
                    // returns with TPoz and kontrahent unchanged.
                    tabela = MyInputBox("ComboBox", "Wybierz płatnika: Przelew na kwotę:" + ToString(tab[5]) + " za: " + tab[7], "", sel_com);
                    if (tabela == "Cancel" || IsEmpty(tabela))
                        return;
                    s9 = @"
                             			   SELECT kp.id, kp.kp
                             			   FROM kontr_perso kp where id=:_idd
                            			 ";
                    SqlSetCommand(s9);
                    // The answer string is converted to long for the id parameter.
                    SqlAddParameterT<long>(":_idd", tabela);
                    SqlOpenQuery(74);
                    TKontr = ReadSelect(74);
                    // TPoz and kontrahent change only when the lookup returned a row.
                    if (IsSelect)
                    {
                        TPoz[2] = TKontr[0];
                        TPoz[35] = TKontr[1];
                        kontrahent = 1;
                    }
                }
                else
                {
                    // This single-match query has no DISTINCT ON, and its first row's id and kp
                    // fill TPoz the same way as the chooser path.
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
