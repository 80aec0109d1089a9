/*
 * Builds and runs one SQL query for the budget control report, and sets the header text fields
 * that go with it. The query joins two parts with a union: plan and execution totals from
 * budzet.sel_planzsz grouped by a prefix of the sub8 code, and invoice items from ks_faz_poz with
 * the same column layout. The depth of grouping comes from cnn. Column placeholders in the text
 * are replaced step by step before the command is sent. The method leaves n0 at the deepest level
 * used, and A04, A05 and A08 test n0 when they print rows.
 */
using QualaTro.Algor;


namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01DRUBZ : ReportBase
    {
        public void A90()
        {
            // Words such as sely, suby, ordery, self, subf, orderf and Where_faz are placeholders
            // that are replaced below. Both halves of the union must end up with the same number
            // and order of columns: eight amounts, one id array, one code/name pair per level,
            // then the grouping columns. The having clause drops groups whose four base amounts
            // all sum to zero.
            s1 = @"
            select * from (
            select
                    sum(m_kw_p0) as m_kw_p0, sum(m_kw_p1) as m_kw_p1, sum(m_kw_w0) as m_kw_w0, sum(m_kw_w1) as m_kw_w1,
                    sum(n_kw_p0) as n_kw_p0, sum(n_kw_p1) as n_kw_p1, sum(n_kw_w0) as n_kw_w0, sum(n_kw_w1) as n_kw_w1,
                    budzet.array_add( Array[id_ks_planzsz]) as a_id_ks_planzsz,
                    sely
                    suby
            from (
                   select  rok,ksiegi,wersja,id_ks_planzsz,
                           sub1, sub2, coalesce(sub3,'  ') as sub3, coalesce(sub4,'  ') as sub4, sub5, sub6, sub7, sub8,
                                    m_kw_p0, m_kw_p1, m_kw_w0, m_kw_w1,
                                    n_kw_p0, n_kw_p1, n_kw_w0, n_kw_w1
                                 from budzet.sel_planzsz( :arok::smallint, :amc::smallint, :aksiegi::smallint, :wersja::character varying)
                                 x( rok smallint,ksiegi smallint,wersja integer,id_ks_planzsz bigint,
                                    sub1 character varying, sub2 character varying, sub3 character varying, sub4 character varying, sub5 character varying, sub6 character varying, sub7 character varying, sub8 character varying,
                                    m_kw_p0 numeric, m_kw_p1 numeric, m_kw_w0 numeric, m_kw_w1 numeric,
                                    n_kw_p0 numeric, n_kw_p1 numeric, n_kw_w0 numeric, n_kw_w1 numeric )
                  ) x
            WHERE sub8 is not null and sub8<>''
            group by rok,ksiegi,
            ordery
            having sum(m_kw_p0)<>0 or  sum(m_kw_w0)<>0 or  sum(n_kw_p0)<>0 or  sum(n_kw_w0)<>0
            order by
            ordery  ) xxx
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
            subf
            from ks_faz_poz f_p
            left join ks_faz f on f.id=f_p.id_ks_faz
            where f.wariant='W' and Where_faz
            order by
            orderf
            	";


            // An empty invoice filter becomes the SQL literal true, so the clause reads
            // "f.wariant='W' and true" and stays valid.
            if (IsEmpty(WarSelekt2)) { WarSelekt2 = "true"; }



            // WarSelekt2 is put into the text as a raw SQL condition and is not passed as a
            // parameter.
            s1 = Replace(s1, "Where_faz", WarSelekt2);




            // nn is the number of levels to show, and it ends up between 1 and 6.
            nn = ToInt(cnn);
            
            nn =nn<1? 1: nn;

            // A value above 6 falls back to 1, not to 6, so cnn 7 shows one level just as cnn 0
            // does.
            nn = nn > 6 ? 1 : nn;

            // The accumulators are cleared because the loops below only append to them.
            hely = "";
            kony = "";  suby = ""; sely = "";
            subf = ""; self = "";
            orderf = "";
            // Level n0 runs from 8 down to 9-nn. For example, nn 3 gives levels 8, 7 and 6, which
            // show the codes XX, XX-Y and XX-Y-Z, each with its account name.
            for (int i = 1; i <= nn; i++)
            {
                // A lower n0 takes a longer prefix of sub8. For example, level 6 uses characters
                // 1-2, 3 and 4.
                n0 = (9 - i);
                var x1 = (int)n0;


                switch (x1)
                {
                    case 8:
                        selx = "substring(sub8,1,2)||'    ', modulf1.nazwa_konta('Z'||substring(sub8,1,2),rok,ksiegi) as naz1,"; break;
                    case 7:
                        selx = "substring(sub8,1,2)||'-'||substring(sub8,3,1)||'        ', modulf1.nazwa_konta('Z'||substring(sub8,1,2)||substring(sub8,3,1),rok,ksiegi),"; break;
                    case 6:
                        selx = "substring(sub8,1,2)||'-'||substring(sub8,3,1)||'-'||substring(sub8,4,1)||'        ', modulf1.nazwa_konta('Z'||substring(sub8,1,2)||substring(sub8,3,1)||substring(sub8,4,1),rok,ksiegi),"; break;
                    case 5:
                        selx = "substring(sub8,1,2)||'-'||substring(sub8,3,1)||'-'||substring(sub8,4,1)||'-'||substring(sub8,5,2)||'        ', modulf1.nazwa_konta('Z'||substring(sub8,1,2)||substring(sub8,3,1)||substring(sub8,4,1)||substring(sub8,5,2),rok,ksiegi),"; break;
                    case 4:
                        selx = "substring(sub8,1,2)||'-'||substring(sub8,3,1)||'-'||substring(sub8,4,1)||'-'||substring(sub8,5,2)||'-'||sub3||'        ', modulf1.nazwa_konta('Z'||substring(sub8,1,2)||substring(sub8,3,1)||substring(sub8,4,1)||substring(sub8,5,2)||sub3,rok,ksiegi),"; break;
                    case 3:
                        selx = "substring(sub8,1,2)||'-'||substring(sub8,3,1)||'-'||substring(sub8,4,1)||'-'||substring(sub8,5,2)||'-'||sub3||'-'||sub4||'   ', modulf1.nazwa_konta('Z'||substring(sub8,1,2)||substring(sub8,3,1)||substring(sub8,4,1)||substring(sub8,5,2)||sub3||sub4,rok,ksiegi),"; break;
                    case 2:
                        selx = "sub1||'-'||sub2||'-'||sub3||'-'||sub4||'-'||sub5||'-'||sub6||'-'||sub7, modulf1.nazwa_konta('990'||sub1||sub2||sub3||sub4||sub5||sub6||sub7,rok,ksiegi),"; break;
                    case 1:
                        selx = "sub1||'-'||sub2||'-'||sub3||'-'||sub4||'-'||sub5||'-'||sub6||'-'||sub7||'-'||sub8, modulf1.nazwa_konta('990'||sub1||sub2||sub3||sub4||sub5||sub6||sub7||sub8,rok,ksiegi),"; break;
                    default:
                        selx = "substring(sub8,1,2)||'    ', modulf1.nazwa_konta('Z'||substring(sub8,1,2),rok,ksiegi) as naz1,";
                        break;
                }

                
                
                // Each selx ends with a comma, and suby follows sely in the template as the last
                // select column, so the trailing comma is needed.
                sely = sely + selx;

            }

            // After the loop n0 is set to the deepest level chosen. Since nn is 1 to 6, n0 here is
            // 3 to 8.
            n0 = 9 - nn;
            var x2 = (int)n0;
            switch (x2)
            {
                case 8:
                    suby = "substring(sub8,1,2) as xx";
                    ordery = "xx";
                    kony = "XX";

                    hely = "XX = Funkcja ";
                    break;
                case 7:
                    suby = "substring(sub8,1,2) as xx,substring(sub8,3,1) as y";
                    ordery = "xx,y";
                    kony = "XX-Y";

                    hely = "XX = Funkcja   Y = Zadanie" ;
                    break;
                case 6:
                    suby = "substring(sub8,1,2) as xx,substring(sub8,3,1) as y,substring(sub8,4,1) as z";
                    ordery = "xx,y,z";
                    kony = "XX-Y-Z";
                    hely = "XX = Funkcja   Y = Zadanie   Z = Podzadanie ";
                    break;
                case 5:
                    suby = "substring(sub8,1,2) as xx,substring(sub8,3,1) as y,substring(sub8,4,1) as z,substring(sub8,5,2) as ww";
                    ordery = "xx,y,z,ww";
                    kony = "XX-Y-Z-WW"; 
                    
                    hely = "XX = Funkcja   Y = Zadanie   Z = Podzadanie    WW = Działanie ";
                    break;
                case 4:
                    suby = "substring(sub8,1,2) as xx,substring(sub8,3,1) as y,substring(sub8,4,1) as z,substring(sub8,5,2) as ww,sub3 ";
                    ordery = "xx,y,z,ww,sub3";
                    kony = "XX-Y-Z-WW-IN"; 

                    hely = "XX = Funkcja   Y = Zadanie   Z = Podzadanie    WW = Działanie  IN = inspektorat";

                    break;
                case 3:

                    suby = "substring(sub8,1,2) as xx,substring(sub8,3,1) as y,substring(sub8,4,1) as z,substring(sub8,5,2) as ww,sub3,sub4 ";
                    ordery = "xx,y,z,ww,sub3,sub4";
                    kony = "XX-Y-Z-WW-IN-OB";
                    hely = "XX = Funkcja   Y = Zadanie   Z = Podzadanie   WW = Działanie   IN = inspektorat  OB = obiekt";

                    break;
                case 2:
                    // kony and hely are not set in this branch, so they keep the empty values set
                    // above.
                    suby = "sub1,sub2,sub3,sub4,sub5,sub6,sub7 ";
                    break;
                case 1:
                    suby = "sub1,sub2,sub3,sub4,sub5,sub6,sub7,sub8 ";
                    break;
                default:  suby = "substring(sub8,1,2) ";   kony = "XX"; hely = "XX = Funkcja"; break;
            }



            // ordery appears twice in the template, once in group by and once in order by, so the
            // grouping and the sort use the same columns.
            s1 = Replace(s1, "sely", sely);
            s1 = Replace(s1, "suby", suby);
            s1 = Replace(s1, "ordery", ordery);

            // This loop builds the invoice half in the same way, level for level, so its columns
            // line up with sely.
            for (int i = 1; i <= nn; i++)
            {
                n0 = (9 - i);
                
                var x1 = (int)n0;
                switch ( x1)
                {
                    
                    // Level 8 names the row by account, as the plan half does.
                    case 8:  selxf = "substring(f_p.sub8,1,2)||'    ',modulf1.nazwa_konta('Z'||substring(f_p.sub8,1,2),f.rok,f.ksiegi),"; break;
                    // From level 7 down, the name column shows the invoice number and item
                    // description instead of an account name.
                    case 7: selxf = "substring(f_p.sub8,1,2)||'-'||substring(f_p.sub8,3,1)||'        ','F-Z '||'Lp.'||f.lp_fak||'-'||f_p.opis,"; break;
                    case 6:  selxf = "substring(f_p.sub8,1,2)||'-'||substring(f_p.sub8,3,1)||'-'||substring(f_p.sub8,4,1)||'        ','F-Z '||'Lp.'||f.lp_fak||'-'||f_p.opis,"; break;
                    case 5:  selxf = "substring(f_p.sub8,1,2)||'-'||substring(f_p.sub8,3,1)||'-'||substring(f_p.sub8,4,1)||'-'||substring(f_p.sub8,5,2)||'        ','F-Z '||'Lp.'||f.lp_fak||'-'||f_p.opis,"; break;
                    case 4:  selxf = "substring(f_p.sub8,1,2)||'-'||substring(f_p.sub8,3,1)||'-'||substring(f_p.sub8,4,1)||'-'||substring(f_p.sub8,5,2)||'-'||f_p.sub4||'        ','F-Z '||'Lp.'||f.lp_fak||'-'||f_p.opis,"; break;
                    case 3: selxf = "substring(f_p.sub8,1,2)||'-'||substring(f_p.sub8,3,1)||'-'||substring(f_p.sub8,4,1)||'-'||substring(f_p.sub8,5,2)||'-'||f_p.sub4||'-'||f_p.sub5||'   ','F-Z '||'Lp.'||f.lp_fak||'-'||f_p.opis,"; break;
                    // Levels 2 and 1 add no columns to the invoice half.
                    case 2: selxf = ""; break;
                    case 1:  selxf = "";  break;
                    default: selxf = "substring(f_p.sub8,1,2)||'    ',modulf1.nazwa_konta('Z'||substring(f_p.sub8,1,2),f.rok,f.ksiegi),"; break;
                }


                self = self + selxf;
            }

            n0 = 9 - nn;
            x2 = (int)n0;
            switch (x2)
            {
                
                case 8: subf = "substring(f_p.sub8,1,2) as xx "; orderf = "xx"; break;
                case 7: subf = "substring(f_p.sub8,1,2) as xx,substring(f_p.sub8,3,1) as y "; orderf = "xx,y"; break;
                case 6: subf = "substring(f_p.sub8,1,2) as xx,substring(f_p.sub8,3,1) as y,substring(f_p.sub8,4,1) as z "; orderf = "xx,y,z"; break;
                case 5: subf = "substring(f_p.sub8,1,2) as xx,substring(f_p.sub8,3,1) as y,substring(f_p.sub8,4,1) as z,substring(f_p.sub8,5,2) as ww "; orderf = "xx,y,z,ww"; break;
                // The invoice's sub4 and sub5 are given the names sub3 and sub4, so orderf uses
                // the same column names as the plan half.
                case 4: subf = "substring(f_p.sub8,1,2) as xx,substring(f_p.sub8,3,1) as y,substring(f_p.sub8,4,1) as z,substring(f_p.sub8,5,2) as ww,f_p.sub4 as sub3"; orderf = "xx,y,z,ww,sub3"; break;
                case 3: subf = "substring(f_p.sub8,1,2) as xx,substring(f_p.sub8,3,1) as y,substring(f_p.sub8,4,1) as z,substring(f_p.sub8,5,2) as ww,f_p.sub4 as sub3,f_p.sub5 as sub4"; orderf = "xx,y,z,ww,sub3,sub4"; break;
                case 2: subf = "sub1,sub2,sub3,sub4,sub5,sub6,sub7 "; orderf = ""; break;
                case 1: subf = "sub1,sub2,sub3,sub4,sub5,sub6,sub7,sub8 "; orderf = ""; break;
                default: subf = "substring(sub8,1,2) "; orderf = ""; break;
            }


            // Every placeholder must be replaced before the command is set. The inserted SQL must
            // not contain a later placeholder word, because the later Replace calls work on the
            // whole text, including parts inserted earlier.
            s1 = Replace(s1, "self", self);
            s1 = Replace(s1, "subf", subf);
            s1 = Replace(s1, "orderf", orderf);
            // The four parameters below fill :arok, :amc, :aksiegi and :wersja, which the SQL
            // casts to smallint or character varying.
            SqlSetCommand(s1);
            SqlAddParameter("arok", roka);
            SqlAddParameter("amc", mca);
            SqlAddParameter("aksiegi", ksiegia);

            // WarSelekt is passed as the version parameter. WarSelekt2 only filters the invoice
            // half.
            SqlAddParameter("wersja", WarSelekt );
            
            
            // The query is opened only after the command text and all parameters are set.
            SqlOpenQuery(0, null);
        }
        

    }
}
