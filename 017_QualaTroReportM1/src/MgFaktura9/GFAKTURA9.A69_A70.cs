/*
 * Loads printable data for one sale document, selected by the :FAKT_id parameter, into named
 * tables. A69 reads the description rows of the document's positions into WTYM_A (druk true) and
 * WTYM_B (druk false), and A70 reads the document's text lines into NADRUK. Every query runs in
 * the same order: the SQL is stored in an inherited field, then passed to SqlSetCommand,
 * SqlOpenQuery and DTVSqlLoad.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFaktura9;

public partial class GFAKTURA9 : ReportBase {

    /// <summary>
    /// The inner query reduces the document's mg_lp_fas rows to one row per group and keeps the
    /// highest position id of each group. The filter on z drops the rows the left join leaves
    /// empty, so only positions that have description rows appear. Nulls become 0 or empty strings,
    /// and line breaks in opis become spaces.
    /// </summary>
    public	void	A69 ()
    {
        /* POZYCJE OPISOWE */
        s0=@"
                    select z.id_mg_velsavik_pozycje,z.id,coalesce(z.lp_druk,0) as lp_druk,coalesce(replace(z.opis,E'\n',' '),'') as opis,
            			coalesce(z.opis1,'') as opis1,
            			coalesce(z.opis2,'') as opis2,
            			coalesce(z.opis3,'') as opis3,
            			coalesce(z.opis4,'') as opis4,
            			coalesce(z.opis5,'') as opis5,
            			coalesce(z.opis6,'') as opis6,
            			coalesce(z.opis7,'') as opis7,
            			coalesce(z.opis8,'') as opis8
                    from (
                           select sum(ilosc_przel) as ilosc,  max(poz.id) as id, lp.lporz
                           from mg_lp_fas       lp
                           join mg_velsavik_pozycje poz on poz.id = lp.id_mg_velsavik_pozycje
                           where lp.id_mg_sprzedaz=:FAKT_id
                           group by lp.id_mg_sprzedaz,lp.id_mg_velsavik,lp.lporz,poz.lporz
                          ) pp
                    left join mg_velsavik_pozycje		p      on p.id=pp.id
                    left join mg_velsavik         		d      on d.id=p.id_mg_velsavik
                    left join mg_sprzedaz    		s      on s.id=d.id_mg_sprzedaz
                    left join mg_velsavik_pozycje_opis z      on z.id_mg_velsavik_pozycje=p.id
                    where z.druk=true
                    order by z.id_mg_velsavik_pozycje,lp_druk,z.id
               ";
        SqlSetCommand(s0);
        SqlOpenQuery();
        DTVSqlLoad("WTYM_A", 0, 1);
        // This query differs from the first only in the druk=false filter. Rows whose druk is null
        // fall into neither table.
        s0=@"
                    select z.id_mg_velsavik_pozycje,z.id,coalesce(z.lp_druk,0) as lp_druk,coalesce(replace(z.opis,E'\n',' '),'') as opis,
            			coalesce(z.opis1,'') as opis1,
            			coalesce(z.opis2,'') as opis2,
            			coalesce(z.opis3,'') as opis3,
            			coalesce(z.opis4,'') as opis4,
            			coalesce(z.opis5,'') as opis5,
            			coalesce(z.opis6,'') as opis6,
            			coalesce(z.opis7,'') as opis7,
            			coalesce(z.opis8,'') as opis8
                    from (
                           select sum(ilosc_przel) as ilosc,  max(poz.id) as id, lp.lporz
                           from mg_lp_fas       lp
                           join mg_velsavik_pozycje poz on poz.id = lp.id_mg_velsavik_pozycje
                           where lp.id_mg_sprzedaz=:FAKT_id
                           group by lp.id_mg_sprzedaz,lp.id_mg_velsavik,lp.lporz,poz.lporz
                          ) pp
                    left join mg_velsavik_pozycje		p      on p.id=pp.id
                    left join mg_velsavik         		d      on d.id=p.id_mg_velsavik
                    left join mg_sprzedaz    		s      on s.id=d.id_mg_sprzedaz
                    left join mg_velsavik_pozycje_opis z      on z.id_mg_velsavik_pozycje=p.id
                    where z.druk=false
                    order by z.id_mg_velsavik_pozycje,lp_druk,z.id
               ";
        SqlSetCommand(s0);
        SqlOpenQuery();
        DTVSqlLoad("WTYM_B", 0, 1);
    }

    public	void	A70 ()
    {
        // A null margin becomes 10, and the font is kept only between 4 and 24, so null, 2 and 30
        // all become 10. The sort key appends lporz+10000 as text to pozycja, so lporz 5 gives
        // "10005" and 12 gives "10012". Text order therefore matches number order while lporz
        // stays between 0 and 89999, and a null lporz counts as 0.
        s1=@"
            		SELECT pozycja,
                             coalesce(margines,10) as margines,
                             case when coalesce(font,0) between 4 and 24 then font else 10 end,
                             nadruk,
                             pozycja||(coalesce(lporz,0)+10000)::text as sort
            		FROM mg_sprzedaz_opis
            		WHERE id_mg_sprzedaz = :FAKT_id
            		ORDER BY sort
            	";
        SqlSetCommand(s1);
        SqlOpenQuery();
        DTVSqlLoad("NADRUK",4);
    }
}
