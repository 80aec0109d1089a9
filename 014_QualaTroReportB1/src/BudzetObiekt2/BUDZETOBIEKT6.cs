/*
 * Builds and runs one SQL query that lists plan lines per object sub-code, together with the plan
 * document items booked against them between two period bounds. A81 picks one of two query texts
 * by the firm identifier and stores it in the inherited s1. If WarSelekt is set, it splices that
 * filter into the WHERE clause. It then binds the period bounds and version as named parameters
 * and opens the query through the ReportBase helpers.
 */
using System.Drawing.Printing;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt2
{
    public partial class BUDZETOBIEKT6 : ReportBase
    {
        private dynamic d3m;
        private dynamic d4m;
        private dynamic k3m;
        private dynamic k4m;
        private dynamic r3m;
        private dynamic r4;
        private dynamic r4m;
		
        /// <summary>
        /// Fills s1 and opens the query, so the report rows come from its result; each plan line
        /// appears at least once because plan documents are left-joined.
        /// </summary>
        public void A81()
        {
            // For this firm the label starts with sub3 padded to five characters and rows sort by
            // sub3, sub1, sub2. The plan function also gets the literal version '1' in place of
            // the :_wersja placeholder.
            if (idfirm == "PEC")
            {
                // Document rows join on the same version, within the range (x.rok, x.ksiegi, :_mc)
                // to (:_rok2, :_ksiegi2, :_mc2) compared as tuples. With 2023, 1, 3 to 2023, 1, 6,
                // months 3 to 6 are included. Their null sub-codes become empty strings before the
                // eight-part array is compared. The fourth column is n_kw_p0 minus m_kw_p0 with
                // nulls as zero: 500 and 200 give 300, and null and 200 give -200.
                this.s1 = "\r\n" +
                 "                     select rpad( x.sub3,5,' ')||x.sub1||'  '||x.sub2||'  '||x.sub4||'      '||x.sub5 as sub_obiekt,  x.pozycja, x.nazwa, coalesce(x.n_kw_p0,0.0)-coalesce(x.m_kw_p0,0.0), coalesce(n_kw_p0s,0.0)-coalesce(m_kw_p0s,0.0),\r\n" + 
                 "                            sd.sd, o.ndowo, o.lporz, o.d_dowodu, o.nr_dowodu, o.opis, coalesce(o.kw_plan0,0.0), coalesce(o.kw_plan_sprz0,0.0), o.rok_kal, o.mc_kal, konto_pk\r\n" + 
                 "                     from budzet.sel_planzsz2(:_rok::smallint, (:_mc)::smallint, :_ksiegi::smallint,'1'::character varying)\r\n" + 
                 "                                            x( rok smallint, ksiegi smallint, wersja integer, id_ks_planzsz bigint, id_sl_obiekt bigint, pozycja integer,nazwa character varying,\r\n" + 
                 "                                               sub1 character varying, sub2 character varying, sub3 character varying, sub4 character varying, sub5 character varying, sub6 character varying, sub7 character varying, sub8 character varying,\r\n" + 
                 "                                               m_kw_p0 numeric, m_kw_p0s numeric, m_kw_w0 numeric, m_kw_w0s numeric, m_kw_w1 numeric, m_kw_w1s numeric,\r\n" + 
                 "                                               n_kw_p0 numeric, n_kw_p0s numeric, n_kw_w0 numeric, n_kw_w0s numeric, n_kw_w1 numeric, n_kw_w1s numeric )\r\n" + 
                 "                     left join ks_plandow_poz o on o.wersja=x.wersja\r\n" + 
                 "                                                   and  (o.rok,o.ksiegi,o.mc)>=(x.rok,x.ksiegi,:_mc)\r\n" + 
                 "                                                   and  (o.rok,o.ksiegi,o.mc)<=(:_rok2,:_ksiegi2,:_mc2)\r\n" + 
                 "                                                   and array[coalesce(o.sub1,''),coalesce(o.sub2,''),coalesce(o.sub3,''),coalesce(o.sub4,''),coalesce(o.sub5,''),coalesce(o.sub6,''),coalesce(o.sub7,''),coalesce(o.sub8,'')]::text[]=array[x.sub1,x.sub2,x.sub3,x.sub4,x.sub5,x.sub6,x.sub7,x.sub8]::text[]\r\n" + 
                 "                     left join sl_sd sd on sd.id=o.id_sl_sd\r\n" + 
                 "                     join sl_obiekt so on so.id=x.id_sl_obiekt\r\n" + 
                 "                     join ( select ''::text as konto_pk ) oo on true\r\n" + 
                 "                     WHERE true\r\n" + 
                 "                     order by x.sub3,x.sub1,x.sub2,o.rok,o.ksiegi,o.mc\r\n" + 
                 "                    " ;
            }
            else
            {
                // Here the label starts with sub1 padded to five characters: 'AB' becomes 'AB   ',
                // and rpad cuts longer codes to five. Rows sort by sub1, sub2, sub3, then document
                // year, ksiegi and month. The version comes from the wersja parameter.
                this.s1 = "\r\n" +
                 "                     select rpad( x.sub1,5,' ')||x.sub2||'  '||x.sub3||'  '||x.sub4||'      '||x.sub5 as sub_obiekt,  x.pozycja, x.nazwa, coalesce(x.n_kw_p0,0.0)-coalesce(x.m_kw_p0,0.0), coalesce(n_kw_p0s,0.0)-coalesce(m_kw_p0s,0.0),\r\n" + 
                 "                            sd.sd, o.ndowo, o.lporz, o.d_dowodu, o.nr_dowodu, o.opis, coalesce(o.kw_plan0,0.0), coalesce(o.kw_plan_sprz0,0.0), o.rok_kal, o.mc_kal, konto_pk\r\n" + 
                 "                     from budzet.sel_planzsz2(:_rok::smallint,(:_mc)::smallint, :_ksiegi::smallint,:_wersja::character varying)\r\n" + 
                 "                                            x( rok smallint, ksiegi smallint, wersja integer, id_ks_planzsz bigint, id_sl_obiekt bigint, pozycja integer,nazwa character varying,\r\n" + 
                 "                                               sub1 character varying, sub2 character varying, sub3 character varying, sub4 character varying, sub5 character varying, sub6 character varying, sub7 character varying, sub8 character varying,\r\n" + 
                 "                                               m_kw_p0 numeric, m_kw_p0s numeric, m_kw_w0 numeric, m_kw_w0s numeric, m_kw_w1 numeric, m_kw_w1s numeric,\r\n" + 
                 "                                               n_kw_p0 numeric, n_kw_p0s numeric, n_kw_w0 numeric, n_kw_w0s numeric, n_kw_w1 numeric, n_kw_w1s numeric )\r\n" + 
                 "                     left join ks_plandow_poz o on o.wersja=x.wersja\r\n" + 
                 "                                                   and  (o.rok,o.ksiegi,o.mc)>=(x.rok,x.ksiegi,:_mc)\r\n" + 
                 "                                                   and  (o.rok,o.ksiegi,o.mc)<=(:_rok2,:_ksiegi2,:_mc2)\r\n" + 
                 "                                                   and array[coalesce(o.sub1,''),coalesce(o.sub2,''),coalesce(o.sub3,''),coalesce(o.sub4,''),coalesce(o.sub5,''),coalesce(o.sub6,''),coalesce(o.sub7,''),coalesce(o.sub8,'')]::text[]=array[x.sub1,x.sub2,x.sub3,x.sub4,x.sub5,x.sub6,x.sub7,x.sub8]::text[]\r\n" + 
                 "                     left join sl_sd sd on sd.id=o.id_sl_sd\r\n" + 
                 "                     join sl_obiekt so on so.id=x.id_sl_obiekt\r\n" + 
                 "                     join ( select ''::text as konto_pk ) oo on true\r\n" + 
                 "                     WHERE true\r\n" + 
                 "                     order by x.sub1,x.sub2,x.sub3,o.rok,o.ksiegi,o.mc\r\n" + 
                 "                    " ;
            }
            // "WHERE true" is a hook: an extra condition is inserted as "WHERE condition AND
            // true", so the clause stays valid with or without a filter.
            if (WarSelekt != "") {
                // The inserted text goes straight into the SQL, so WarSelekt must be a valid
                // condition over the aliases x, o, sd, so and oo.
                this.s1 = Replace(this.s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            }

            SqlSetCommand(this.s1);
            // Parameter names match the colon placeholders in s1: roka, ksiegia and mca give the
            // lower bound and the plan function arguments.
            SqlAddParameter("_rok", roka);
            SqlAddParameter("_ksiegi", ksiegia);
            SqlAddParameter("_mc", mca);
            // rokb, ksiegib and mcb give the upper bound of the document period compared as a
            // tuple.
            SqlAddParameter("_rok2", rokb);
            SqlAddParameter("_ksiegi2", ksiegib);
            SqlAddParameter("_mc2", mcb);
            SqlAddParameter("_wersja", wersja);
            SqlOpenQuery(0, null);
        }
    }
}
