/*
 * Loads one month's records into the report's query. It builds SQL over kadry.bz_a4, narrows the
 * result by the user's condition or by a list of contract ids, binds the period and opens the
 * query. The placeholder and WHERE rewrites must happen before SqlSetCommand receives the text.
 */
using QualaTro.Algor;
using System.Linq;

namespace QualaTro.Report.H1.HrBzMc
{
    public partial class BZMCEW : ReportBase
    {
        public void A90()
        {
            // The sort key pads the surname to 50 characters and the contract id to 10, so equal
            // surnames order by id; for example, id 123 becomes seven spaces followed by 123. The
            // dane1 indexes count from 1, as PostgreSQL arrays do. WHERE true gives the later
            // replacements a place to insert conditions.
            s1 = 
        @"
                   select * from (
                    select  rpad(p.nazwisko,50,' ')||lpad(x.id_ka_umowy::text,10,' ') as sort, x.*,
                            x.dane1[1] as nazwisko,x.dane1[2] as imie,x.dane1[3] as kategoria,
                            x.dane1[4] as gr_stan,x.dane1[5] as dzial,x.dane1[7] as nazwa_stanowiska,x.dane1[9] as nr_prac
                    from  kadry.bz_a4(:_rok::smallint,:_mc::smallint,<<idy>>)
                          x( id_ka_umowy bigint,rok smallint,mc smallint,
                              dane1 text[], dz_tyg text[], Tcolor character varying[], TsumGG character varying[], TsumDD numeric[],
                              ilosc_godz text[],
                              TpPOD character varying[], TpNAD character varying[], Tp050 character varying[], Tp100 character varying[], TpNSW character varying[], TpWOL character varying[], TpNOC character varying[], TpDYZ character varying[],
                              TnWYP character varying[], TnOKO character varying[], TnSZK character varying[], TnBEZ character varying[], TnMAC character varying[], TnWYC character varying[],
                              TnCHO character varying[], TnOZD character varying[], TnOCH character varying[], TnZWP character varying[], TnZWB character varying[], TnDEL character varying[],
                              godz_rozp text[],godz_zak text[],wolne_za text[],
                              godz_rozpdyz text[],godz_zakdyz text[],dyzur_gdzie text[]
)
                    left join ka_harmbza y on y.id_ka_umowy=x.id_ka_umowy and y.rok=x.rok and y.mc=x.mc
                    left join ka_perso p on p.id=y.id_ka_perso
                    where x.rok=:_rok::smallint and x.mc=:_mc
                    ) x
                    WHERE true
                    order by sort,mc
                 ";
            // An extra selection condition is spliced in after the WHERE marker, ahead of true.
            if (WarSelekt != "" && !IsEmpty(WarSelekt)) s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            if (selekcja == false)
            {
                // Without selection, both the function and the outer filter receive the
                // comma-separated id list, which the query splits into a bigint array.
                s1 = Replace(s1, "<<idy>>", ":_idy::text");
                s1 = Replace(s1, "WHERE", " WHERE x.id_ka_umowy = any(string_to_array(:_idy::text, ',')::bigint[]) and ");
            }
            else s1 = Replace(s1, "<<idy>>", "null::text");
            SqlSetCommand(s1);
            SqlAddParameter("_rok", rok_a);
            SqlAddParameter("_mc", mc_a);
            // _idy is bound only when the SQL text refers to it.
            if (selekcja == false) SqlAddParameter("_idy", st);
            SqlOpenQuery();
        } 
    }
}
