/*
 * Builds and runs a listing of contracts whose kind is not 'P', with each contract's person,
 * workplace, branch and insurance code, plus 'T' when all seven insurance flags are true. A90
 * starts from the SQL template in s1 and replaces its placeholders (sortuj, WHERE, 1=1, 2=2)
 * according to the sort code and filter fields. It then passes the text to SqlSetCommand and
 * SqlOpenQuery. Filter values pass through EscapeSqlLiteral before being spliced in.
 */
namespace QualaTro.Report.H1.HrZleceniowka
{
    using QualaTro.Algor;
    
    
    public partial class UMOBCE : QualaTro.Algor.ReportBase
    {
        
        public void A90()
        {
            // 1=1 and 2=2 are always-true placeholders, so any filter left unset leaves the WHERE
            // clause unchanged.
            this.s1 = @"
            	SELECT
            			um.zlepr,
            			case when um.zlepr='P' then nr_prac else nr_zlec end as numer_e,
            			per.nazwisko||' '||per.imie,
            			per.pesel,
            			mp.prdz2,
            			um.rodzaj_um,
            			um.numer,
            			um.d_od,
            			um.d_do,
            			um.d_end_umowy,
            			um.brutto_mc,
            			um.stawka_g,
            			k.kod,
            			od.idodd,
            			case when (emer_p and rent_p and chor_p and wypadz and fp and fgsp and zdrow) then 'T' else 'N' end
            	FROM ka_umowa um
            	JOIN ka_perso per on per.id = um.id_ka_perso
            	LEFT JOIN ka_miejsce_prac mp on mp.id = um.id_ka_miejsce_prac
            	LEFT JOIN ka_oddzial od on od.id = um.id_ka_oddzial
            	LEFT JOIN ka_zus_kod_poz k on k.id=um.id_ka_zus_kod_poz
            	WHERE um.rodzaj_um <> 'P' and 1=1 and 2=2
            	ORDER BY sortuj
            		";
            // The surname is padded to 60 characters so the start date that follows is always
            // compared at the same position. Without padding, a short surname would be compared
            // against a longer surname's letters rather than its date.
            if (this.IsEmpty(this.sort))
            {
                this.s1 = this.Replace(this.s1, "sortuj", "rpad(per.nazwisko,60)||um.d_od::text ");
            }
            else
            {
                if ((this.sort == "E"))
                {
                    this.s1 = this.Replace(this.s1, "sortuj", "case when um.zlepr=\'P\' then nr_prac else nr_zlec end||um.d_od::text");
                }
                else
                {
                    if ((this.sort == "N"))
                    {
                        this.s1 = this.Replace(this.s1, "sortuj", "rpad(per.nazwisko,60)||um.d_od::text ");
                    }
                    else
                    {
                        if ((this.sort == "R"))
                        {
                            this.s1 = this.Replace(this.s1, "sortuj", "um.rodzaj_um||rpad(per.nazwisko,60)||um.d_od::text ");
                        }
                        else
                        {
                            if ((this.sort == "M"))
                            {
                                this.s1 = this.Replace(this.s1, "sortuj", "mp.prdz2||rpad(per.nazwisko,60)||um.d_od::text ");
                            }
                            else
                            {
                                this.s1 = this.Replace(this.s1, "sortuj", "rpad(per.nazwisko,60)||um.d_od::text ");
                            }
                        }
                    }
                }
            }
            // WarSelekt is placed right after WHERE and joined to the remaining conditions with
            // AND.
            if ((this.WarSelekt != ""))
            {
                this.s1 = this.Replace(this.s1, "WHERE", ("WHERE " + this.WarSelekt + " AND "));
            }
            if ((!this.IsEmpty(this.datastan)))
            {
                // A contract counts as in force on datastan if that date falls between its start
                // and its end. The end is d_end_umowy, or d_do when d_end_umowy is null.
                this.s1 = this.Replace(this.s1, "1=1", ("\'" + EscapeSqlLiteral(this.datastan) + "\'::date between um.d_od and coalesce(um.d_end_umowy,um.d_do) "));
            }
            if ((!this.IsEmpty(this.datastan1)))
            {
                // There are three overlap cases: the start falls in the range, the end falls in
                // the range, or the contract spans it. For example, a January–December contract
                // matches a March–April range only through the third case.
                this.s1 = this.Replace(this.s1, "1=1", ("( um.d_od between \'" + EscapeSqlLiteral(this.datastan1) + "\'::date and \'" 
                            + EscapeSqlLiteral(this.datastan2) + "\'::date or coalesce(um.d_end_umowy,um.d_do) between \'" 
                            + EscapeSqlLiteral(this.datastan1) + "\'::date and \'" 
                            + EscapeSqlLiteral(this.datastan2) + "\'::date or (um.d_od <= \'" 
                            + EscapeSqlLiteral(this.datastan2) + "\'::date and coalesce(um.d_end_umowy,um.d_do) >= \'" 
                            + EscapeSqlLiteral(this.datastan1) + "\'::date )) "));
            }
            if ((!this.IsEmpty(this.aktyw)))
            {
                // The flag compared with aktyw depends on the contract type: prac when zlepr is
                // 'P', otherwise zlec.
                this.s1 = this.Replace(this.s1, "2=2", (" case when um.zlepr=\'P\' then prac=\'"
                            + EscapeSqlLiteral(this.aktyw) + "\' else zlec=\'" 
                            + EscapeSqlLiteral(this.aktyw) + "\' end "));
            }
            this.SqlSetCommand(this.s1);
            this.SqlOpenQuery();
        }
        
        private static string EscapeSqlLiteral(object value)
        {
            // Doubling single quotes keeps the value inside its SQL literal, so a'b becomes a''b.
            return System.Convert.ToString(value).Replace("\'", "\'\'");
        }
    }
}
