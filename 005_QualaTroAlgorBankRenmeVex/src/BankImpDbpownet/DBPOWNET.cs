/*
 * Finds which counterparty owns an inactive bank account that matches b2 and b3, then stores that
 * counterparty's kontr_perso id and kind in TPoz. A count query decides the route. No match leaves
 * TPoz and kontrahent untouched. One match is read directly. Several matches are offered to the
 * user in a combo box. Query slots 73, 74 and 75 keep each result apart.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using QualaTro.Algor;


namespace QualaTro.Algor.BankRenmeVex.BankImpDbpownet
{
    public partial class DBPOWNET : AlgorBase
    {

        // --------------------------------------------------
        public void A60()
        {
            // Counts distinct pairs of id_kontr_perso and zlepr, so one person with several
            // inactive accounts of the same kind counts only once.
            s8 = @"
                                SELECT COUNT(*) from (
            			    select distinct on (id_kontr_perso,zlepr) 1
            	                    FROM ks_rach_bank rb
                 		               JOIN kontr_perso kp ON rb.id_kontr_perso = kp.id
            	                    AND rb.bank2 = :bb2 AND rb.bank3 = :bb3 AND rb.aktyw='false' ) a
                             ";

            SqlSetCommand(s8); SqlAddParameter("bb1", b1); SqlAddParameter("bb2", b2); SqlAddParameter("bb3", b3);
            SqlOpenQuery(73);
            TKontrIL = (object[])ReadSelect(73);

            // A count of zero means no inactive account fits, so the method ends with nothing set.
            if (TKontrIL[0] != 0)
            {
                if (TKontrIL[0] > 1)
                {
                    // Each row pairs the kontr_perso id (v) with a label built from zlepr. P and Z
                    // show the first name, surname and a number from ka_perso, and K shows the
                    // short name and number from kontr. The bank values are written into the SQL
                    // with single quotes doubled, so ab'c becomes 'ab''c' and stays a single
                    // literal.
                    sel_com = "\r\n            \t\t\t\t\t\t\t  SELECT distinct on (rb.zlepr,rb.id_kontr_perso)\r\n            \t\t\t\t\t\t\t\trb.id_kontr_perso as v,\r\n            \t\t\t\t\t\t\t\tcase when rb.zlepr='P' then 'Pracownik: '||coalesce(coalesce(p.imie,'')||' '||coalesce(p.nazwisko,''))||'-'||coalesce(p.nr_pridep,'')\r\n            \t\t\t\t\t\t\t     when rb.zlepr='Z' then 'Zleceniobiorca: '||coalesce(coalesce(p.imie,'')||' '||coalesce(p.nazwisko,''))||'-'||coalesce(p.nr_pridez,'')\r\n            \t\t\t\t\t\t\t     when rb.zlepr='K' then 'Kontrahent: '||coalesce(coalesce(k.skrot,'')||' Numer: '||k.nr_kontr)\r\n            \t\t\t\t\t\t\t       end\r\n            \t\t\t\t\t\t\t as k\r\n            \r\n                       \t   \t\t      \tFROM ks_rach_bank rb\r\n            \t\t\t\t\t\t\tJOIN kontr_perso kp ON rb.id_kontr_perso = kp.id\r\n            \t\t\t\t\t\t\tleft join ka_perso p on p.id=kp.id_perso and kp.kp~'P|Z'\r\n            \t\t\t\t\t\t\tleft join kontr k on k.id=kp.id_kontr and kp.kp='K'\r\n                       \t  \t     \t\t\twhere rb.aktyw='false'\r\n            \t              \t\t   \t\tAND rb.bank2 = '" + Convert.ToString((object)b2).Replace("'", "''") + "' AND rb.bank3 = '" + Convert.ToString((object)b3).Replace("'", "''") + @"' order by rb.zlepr,rb.id_kontr_perso  ";
                    tabela = MyInputBox("ComboBox", "Wybierz płatnika: Przelew na kwotę:" + ToString(tab[5]) + " za: " + tab[7], "", sel_com);
                    // A cancelled or empty choice ends the method without touching TPoz.
                    if (tabela == "Cancel" || IsEmpty(tabela)) return;
                    s9 = @"
                             			   SELECT kp.id, kp.kp
                             			   FROM kontr_perso kp where id=:_idd
                            			 ";
                    SqlSetCommand(s9);
                    // The id picked in the combo box is bound as a long parameter.
                    SqlAddParameterT<long>(":_idd", tabela);
                    SqlOpenQuery(74);
                    TKontr = (object[])ReadSelect(74);
                    if (IsSelect)
                    {
                        // TPoz[2] takes the kontr_perso id and TPoz[35] its kp kind, and
                        // kontrahent set to 1 records that a payer was found.
                        TPoz[2] = TKontr[0];
                        TPoz[35] = TKontr[1];
                        kontrahent = 1;
                    }
                }
                else
                {
                    // With exactly one distinct pair there is nothing to choose, so the lookup
                    // runs without asking the user.
                    s8 = @"
            		                    SELECT kp.id, kp.kp
            		                    FROM ks_rach_bank rb
            		                    JOIN kontr_perso kp ON rb.id_kontr_perso = kp.id
            		                    AND rb.bank2 = :bb2 AND rb.bank3 = :bb3 and rb.aktyw='false'
            		                 ";

                    SqlSetCommand(s8); SqlAddParameter("bb1", b1); SqlAddParameter("bb2", b2); SqlAddParameter("bb3", b3);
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
        } // end A60

    } // end class
} // end namespace
