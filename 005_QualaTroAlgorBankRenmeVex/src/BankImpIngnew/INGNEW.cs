/*
 * Finds which contractor or person owns the bank account given by b2 and b3, looking only at
 * ks_rach_bank rows with aktyw='false', and stores that owner in TPoz. A count of distinct
 * (id_kontr_perso, zlepr) pairs picks the path. Zero leaves TKontr empty. One reads kp.id and
 * kp.kp directly. More than one asks the user to choose in a combo box, then reads the chosen
 * kontr_perso row. On a match TPoz[2] gets the id, TPoz[35] the kp code, and kontrahent becomes 1.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.BankRenmeVex.BankImpIngnew
{
    public partial class INGNEW : AlgorBase
    {
        public void A60()
        {
            // Starting with an empty TKontr means a zero count or a cancelled choice leaves no
            // result behind.
            this.TKontr = this.Tabl(0, "");
            this.s8 = @"
                                SELECT COUNT(*) from (
            			    select distinct on (id_kontr_perso,zlepr) 1
            	                    FROM ks_rach_bank rb
                 		                JOIN kontr_perso kp ON rb.id_kontr_perso = kp.id
            	                    AND rb.bank2 = :bb2 AND rb.bank3 = :bb3 AND rb.aktyw='false' ) a
                             ";
            this.SqlSetCommand(this.s8);
            this.SqlAddParameter("bb1", this.b1);
            this.SqlAddParameter("bb2", this.b2);
            this.SqlAddParameter("bb3", this.b3);
            this.SqlOpenQuery(73);
            this.TKontrIL = this.ReadSelect(73);
            // TKontrIL[0] holds the count: for example, two owner pairs take the user-choice
            // branch and one pair takes the direct branch.
            if (this.TKontrIL[0] != 0)
            {
                if (this.TKontrIL[0] > 1)
                {
                    // Lists one entry per owner: v is the id_kontr_perso returned on selection,
                    // and k is a label built from the person's names and number or the
                    // contractor's short name and number, chosen by zlepr. The account parts are
                    // written into the text with single quotes doubled, so they stay inside their
                    // SQL string literals.
                    this.sel_com = @"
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
                              AND rb.bank2 = '" + Convert.ToString((object)this.b2).Replace("'", "''")
                        + "' AND rb.bank3 = '" + Convert.ToString((object)this.b3).Replace("'", "''")
                        + "'order by rb.zlepr,rb.id_kontr_perso ";
                    // The prompt shows tab[5] as the transfer amount and tab[7], and the chosen v
                    // value comes back in tabela.
                    this.tabela = this.MyInputBox("ComboBox", "Wybierz płatnika: Przelew na kwotę:" + this.ToString(this.tab[5]) + " za: " + this.tab[7], "", this.sel_com);
                    // Cancel or an empty choice ends the method without assigning TPoz or
                    // kontrahent.
                    if (this.tabela == "Cancel" || this.IsEmpty(this.tabela))
                        return;
                    this.s9 = "\r\n                             \t\t\t   SELECT kp.id, kp.kp\r\n                             \t\t\t   FROM kontr_perso kp where id=:_idd::bigint\r\n                            \t\t\t ";
                    this.SqlSetCommand(this.s9);
                    // The selected text is bound as a long and cast to bigint in the query.
                    this.SqlAddParameterT<long>(":_idd", this.tabela);
                    this.SqlOpenQuery(74);
                    this.TKontr = this.ReadSelect(74);
                    if (this.IsSelect)
                    {
                        this.TPoz[2] = this.TKontr[0];
                        this.TPoz[35] = this.TKontr[1];
                        this.kontrahent = 1;
                        return;
                    }
                }
                else
                {
                    // With exactly one pair counted, every returned row joins to the same
                    // kontr_perso, so any row gives the same id and kp.
                    this.s8 = @"
            		                    SELECT kp.id, kp.kp
            		                    FROM ks_rach_bank rb
            		                    JOIN kontr_perso kp ON rb.id_kontr_perso = kp.id
            		                    AND rb.bank2 = :bb2 AND rb.bank3 = :bb3 and rb.aktyw='false'
            		                 ";
                    this.SqlSetCommand(this.s8);
                    this.SqlAddParameter("bb1", this.b1);
                    this.SqlAddParameter("bb2", this.b2);
                    this.SqlAddParameter("bb3", this.b3);
                    this.SqlOpenQuery(75);
                    this.TKontr = this.ReadSelect(75);
                    if (this.IsSelect)
                    {
                        this.TPoz[2] = this.TKontr[0];
                        this.TPoz[35] = this.TKontr[1];
                        this.kontrahent = 1;
                        return;
                    }
                    // When no row is read, TKontr is emptied again so the earlier result does not
                    // remain.
                    this.TKontr = this.Tabl(0, "");
                }
            }
        }
    }
}
