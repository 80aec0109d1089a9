/*
 * Builds and opens the budget-control query: a plan branch read from budzet.sel_planzsz and
 * grouped by the first nn key parts, joined by union with invoice positions from ks_faz_poz, whose
 * amount fills both w0 columns. The SQL is a text template whose placeholder words sely, suby,
 * self, subf, orderf and Where_faz are swapped for fragments chosen by the depth nn read from cnn.
 * For each depth both branches get the same number of key and name columns, which the union needs.
 * After the call n0 holds 9 - nn, the value A06 and A08 compare with 6 and 8 to decide whether to
 * run their analytics step.
 */
using System;
using System.Linq;
using QualaTro.Report.B1;
using QualaTro.Algor;


namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01DRUBP: ReportBase
    {
        /// <summary>
        /// Each call starts again from the template, because s1 is reassigned and every fragment
        /// string is cleared before the loops fill it.
        /// </summary>
        public void A90()
        {
            // The plan branch tags rows 'B' and the invoice branch 'A', and the final order by
            // sorts on the key columns and then rodz, so for equal keys invoice rows come before
            // plan rows. WHERE and HAVING drop groups with a null sub1 or with all four summed
            // amounts at zero. suby stands in the select list, the group by and the inner order
            // by.
            s1 = @"
            select * from (
            select
                    sum(m_kw_p0) as m_kw_p0, sum(m_kw_p1) as m_kw_p1, sum(m_kw_w0) as m_kw_w0, sum(m_kw_w1) as m_kw_w1,
                    sum(n_kw_p0) as n_kw_p0, sum(n_kw_p1) as n_kw_p1, sum(n_kw_w0) as n_kw_w0, sum(n_kw_w1) as n_kw_w1,
                    budzet.array_add( Array[id_ks_planzsz]) as a_id_ks_planzsz,
                    sely
                    suby,
            	   rodz
            from (
                   select *,'B'::text as rodz from budzet.sel_planzsz( :arok::smallint, :amc::smallint, :aksiegi::smallint, :wersja::character varying)
                                 x( rok smallint,ksiegi smallint,wersja integer,id_ks_planzsz bigint,
                                    sub1 character varying, sub2 character varying, sub3 character varying, sub4 character varying, sub5 character varying, sub6 character varying, sub7 character varying, sub8 character varying,
                                    m_kw_p0 numeric, m_kw_p1 numeric, m_kw_w0 numeric, m_kw_w1 numeric,
                                    n_kw_p0 numeric, n_kw_p1 numeric, n_kw_w0 numeric, n_kw_w1 numeric )
                  ) x
            WHERE sub1 is not null
            group by rok,ksiegi,suby,rodz
            having sum(m_kw_p0)<>0 or  sum(m_kw_w0)<>0 or  sum(n_kw_p0)<>0 or  sum(n_kw_w0)<>0
            order by suby ) xxx
            union
            select
            0 as m_kw_p0,
            0 as m_kw_p1,
            f_p.kwota as m_kw_w0,
            0 as m_kw_w1,
            0 as n_kw_p0,
            0 as n_kw_p1,
            f_p.kwota as n_kw_w0,
            0 as n_kw_w1,
            array[f_p.id] as a_id_ks_faz_poz,
            self
            subf,
            'A' as rodz
            from ks_faz_poz f_p
            left join ks_faz f on f.id=f_p.id_ks_faz
            where f.wariant='W' and f.rok=:arok and Where_faz
            order by
            orderf,rodz
            	";
            // An empty extra filter becomes the literal true, so "and Where_faz" still reads as
            // valid SQL.
            if (true == IsEmpty(WarSelekt2))
            {
                WarSelekt2 = @"true";
            }

            s1 = Replace((s1), "Where_faz", WarSelekt2);
            nn = ToInt(cnn);

            // nn is the grouping depth. A value below 1 or above 5 falls back to 1, not to the
            // nearest bound, so 7 gives depth 1.
            if (true == (nn < 1)) nn = 1;
            if (true == (nn > 5)) nn = 1;

            hely = "";
            kony = "";
            suby = "";
            sely = "";
            subf = "";
            self = "";
            orderf = "";

            // One pass per level, from the top down: n0 = 9 - n runs 8, 7 and so on down to 9 -
            // nn, and each pass appends a key expression and an account-name expression, each
            // ending in a comma. For nn = 2, sely gets the sub1 pair and then the sub1-sub2 pair.
            for (int n=1; n<=nn; n++)
            {
                n0 = (9-n);
                switch ((int)n0)
                {
                    case 8:
                        selx = "sub1||'    ', modulf1.nazwa_konta('990'||sub1,rok,ksiegi) as naz1,";
                        break;
                    case 7:
                        selx = "sub1||'-'||sub2, modulf1.nazwa_konta('990'||sub1||sub2,rok,ksiegi),";
                        break;
                    case 6:
                        selx = "sub1||'-'||sub2||'-'||sub3||'        ', modulf1.nazwa_konta('990'||sub1||sub2||sub3,rok,ksiegi),";
                        break;
                    case 5:
                        selx = "sub1||'-'||sub2||'-'||sub3||'-'||sub4||'        ', modulf1.nazwa_konta('990'||sub1||sub2||sub3||sub4,rok,ksiegi),";
                        break;
                    case 4:
                        selx = "sub1||'-'||sub2||'-'||sub3||'-'||sub4||'-'||sub5||'        ', modulf1.nazwa_konta('990'||sub1||sub2||sub3||sub4||sub5,rok,ksiegi),";
                        break;
                    case 3:
                        selx = "sub1||'-'||sub2||'-'||sub3||'-'||sub4||'-'||sub5||'-'||sub6, modulf1.nazwa_konta('990'||sub1||sub2||sub3||sub4||sub5||sub6,rok,ksiegi),";
                        break;
                    case 2:
                        selx = "sub1||'-'||sub2||'-'||sub3||'-'||sub4||'-'||sub5||'-'||sub6||'-'||sub7, modulf1.nazwa_konta('990'||sub1||sub2||sub3||sub4||sub5||sub6||sub7,rok,ksiegi),";
                        break;
                    case 1:
                        selx = "sub1||'-'||sub2||'-'||sub3||'-'||sub4||'-'||sub5||'-'||sub6||'-'||sub7||'-'||sub8, modulf1.nazwa_konta('990'||sub1||sub2||sub3||sub4||sub5||sub6||sub7||sub8,rok,ksiegi),";
                        break;
                    default:
                        selx = "sub1||'    ',modulf1.nazwa_konta('990'||sub1,rok,ksiegi) as naz1,";
                        break;
                }
                sely = sely + selx;
            }

            // n0 is set once more, to the deepest level, to pick the group-by list. kony and hely
            // are set only for n0 from 8 to 4 and otherwise stay empty. For example, nn = 3 gives
            // n0 = 6, suby "sub1,sub2,sub3 " and kony "RD-Par$-IN".
            n0 = (9-nn);
            switch ((int)n0)
            {
                case 8:
                    suby = "sub1 ";
                    kony = "RD";
                    hely = "RD = Rodzaj działalności ";
                    break;
                case 7:
                    suby = "sub1,sub2 ";
                    kony = "RD-Par$";
                    hely = "RD = Rodzaj działalności   Par$ = Paragraf wydatków ";
                    break;
                case 6:
                    suby = "sub1,sub2,sub3 ";
                    kony = "RD-Par$-IN";
                    hely = "RD = Rodzaj działalności   Par$ = Paragraf wydatków   IN = Inspektorat ";
                    break;
                    case 5:
                    suby = "sub1,sub2,sub3,sub4 ";
                    kony = "RD-Par$-IN-OB";
                    hely = "RD = Rodzaj działalności   Par$ = Paragraf wydatków   IN = Inspektorat  OB = Obiekt księgowy ";
                    break;
                case 4:
                    suby = "sub1,sub2,sub3,sub4,sub5 ";
                    kony = "RD-Par$-IN-OB-GTem";
                    hely = "RD = Rodzaj działalności   Par$ = Paragraf wydatków   IN = Inspektorat  OB = Obiekt księgowy   GTem = Temat ";
                    break;
                case 3:
                    suby = "sub1,sub2,sub3,sub4,sub5,sub6 ";
                    break;
                case 2:
                    suby = "sub1,sub2,sub3,sub4,sub5,sub6,sub7 ";
                    break;
                case 1:
                    suby = "sub1,sub2,sub3,sub4,sub5,sub6,sub7,sub8 ";
                    break;
                default:
                    suby = "sub1,";
                    break;
            }
            // The trailing comma of the last sely fragment separates it from the suby columns, and
            // the comma after suby in the template separates those from rodz.
            s1 = Replace((s1), "sely", sely);
            s1 = Replace((s1), "suby", suby);

            // Builds the invoice branch to match the plan branch: one key column and one text
            // column per level, so the union gets as many columns from self as from sely. The text
            // column is 'F-Z Lp.' followed by f.lp_fak and the line's opis.
            for (int n=1; n<=nn; n++)
            {
                n0 = (9-n);
                switch ((int)n0)
                {
                    case 8:
                        selxf = "f_p.sub2||'    ','F-Z '||'Lp.'||f.lp_fak||'-'||f_p.opis,";
                        break;
                    case 7:
                        selxf = "trim(f_p.sub2)||'-'||trim(f_p.sub1),'F-Z '||'Lp.'||f.lp_fak||'-'||f_p.opis,";
                        break;
                    case 6:
                        selxf = "f_p.sub2||'-'||f_p.sub1||'-'||f_p.sub4||'        ','F-Z '||'Lp.'||f.lp_fak||'-'||f_p.opis,";
                        break;
                    case 5:
                        selxf = "f_p.sub2||'-'||f_p.sub1||'-'||f_p.sub4||'-'||f_p.sub5||'        ','F-Z '||'Lp.'||f.lp_fak||'-'||f_p.opis,";
                        break;
                    case 4:
                        // Only this depth wraps each part in coalesce. In PostgreSQL, || with a
                        // null part yields null, so at the other depths a missing part leaves the
                        // whole key null.
                        selxf = "coalesce(f_p.sub2,'')||'-'||coalesce(f_p.sub1,'')||'-'||coalesce(f_p.sub4,'')||'-'||coalesce(f_p.sub5,'')||'-'||coalesce(f_p.sub6,''),'F-Z '||'Lp.'||f.lp_fak||'-'||f_p.opis,";
                        break;
                    case 3:
                        selxf = "";
                        break;
                    case 2:
                        selxf = "";
                        break;
                    case 1:
                        selxf = "";
                        break;
                    default:
                        selxf = "f_p.sub2||'    ','F-Z '||'Lp.'||f.lp_fak||'-'||f_p.opis,";
                        break;
                }
                self = self + selxf;
            }

            // The invoice columns take the plan branch's names in a different order: f_p.sub2
            // becomes sub1 and f_p.sub1 becomes sub2, then f_p.sub4, f_p.sub5 and f_p.sub6 follow
            // as sub3 to sub5. orderf lists the same names for the final order by.
            n0 = (9-nn);
            switch ((int)n0)
            {
                case 8:
                    subf = "f_p.sub2 as sub1 ";
                    orderf = "sub1";
                    break;
                case 7:
                    subf = "f_p.sub2 as sub1,f_p.sub1 as sub2";
                    orderf = "sub1,sub2";
                    break;
                case 6:
                    subf = "f_p.sub2 as sub1,f_p.sub1 as sub2,f_p.sub4 as sub3";
                    orderf = "sub1,sub2,sub3";
                    break;
                case 5:
                    subf = "f_p.sub2 as sub1,f_p.sub1 as sub2,f_p.sub4 as sub3,f_p.sub5 as sub4 ";
                    orderf = "sub1,sub2,sub3,sub4";
                    break;
                case 4:
                    subf = "f_p.sub2 as sub1,f_p.sub1 as sub2,f_p.sub4 as sub3,f_p.sub5 as sub4,f_p.sub6 as sub5  ";
                    orderf = "sub1,sub2,sub3,sub4,sub5";
                    break;
                case 3:
                    subf = "sub1,sub2,sub3,sub4,sub5,sub6 ";
                    break;
                case 2:
                    subf = "sub1,sub2,sub3,sub4,sub5,sub6,sub7 ";
                    break;
                case 1:
                    subf = "sub1,sub2,sub3,sub4,sub5,sub6,sub7,sub8 ";
                    break;
                default:
                    subf = "sub1,";
                    orderf = "sub1";
                    break;
            }

            s1 = Replace((s1), "self", self);
            s1 = Replace((s1), "subf", subf);
            s1 = Replace((s1), "orderf", orderf);

            // The four named parameters match :arok, :amc, :aksiegi and :wersja in the template,
            // and both branches read :arok. wersja gets WarSelekt, while WarSelekt2 was pasted
            // into Where_faz as text.
            SqlSetCommand(s1);
            SqlAddParameter("arok", roka);
            SqlAddParameter("amc", mca);
            SqlAddParameter("aksiegi", ksiegia);
            SqlAddParameter("wersja", WarSelekt);

            SqlOpenQuery(0, null);
        }
   }
}
