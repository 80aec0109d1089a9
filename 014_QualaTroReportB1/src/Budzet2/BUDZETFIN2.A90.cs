/*
 * Builds the report's data source in two steps. First it sends thirteen filter values through the
 * database with empty-string defaults and reads them into Col, which A91 later binds as header
 * parameters, so this method must run before A91. Then it assembles the main query, which sums
 * planned and executed amounts per inspectorate, topic, section and paragraph, keeps only topics
 * with an sl_temat entry and a nonzero amount, and attaches dictionary descriptions. The two
 * grouping choices s_g1 and s_g2 pick the ORDER BY columns, fill TOrder, TKumul and alg for A00's
 * SqlSorti call, and set the war*_opis labels that A91 prints in the heading.
 */
using System;
using System.Linq;
using System.Drawing.Imaging;
using Microsoft.Win32;
using System.Drawing.Text;

namespace QualaTro.Report.B1.Budzet2
{
    public partial class BUDZETFIN2 : QualaTro.Algor.ReportBase
    {
        #region A90

        public void A90()
        {
            // Each placeholder is wrapped in coalesce so a null filter comes back as an empty
            // string, and rodzf falls back to rodzf_w before that. Result positions 0 to 12 are
            // the Col indexes A91 reads, so reordering this list changes which value each A91
            // parameter receives.
            col = @"SELECT coalesce(:_sub1,''),
                     coalesce(:_sub2,''),
                     coalesce(:_sub3,''),
                     coalesce(:_sub4,''),
                     coalesce(:_rodzf,:_rodzf_w,''),
                     coalesce(:_rodzk,''),
                     coalesce(:_obiekt_nazwa,''),
                     coalesce(:_obiekt_ksiegowy,''),
                     coalesce(:_wojewodztwo,''),
                     coalesce(:_powiat,''),
                     coalesce(:_gmina,''),
                     coalesce(:_grupa,''),
                     coalesce(:_sub8,'')
                     ";

            SqlSetCommand(col);

            // Parameters are bound by name, so their order here need not follow the SELECT list.
            SqlAddParameterT<string>("_sub1", sub1);
            SqlAddParameterT<string>("_sub2", sub2);
            SqlAddParameterT<string>("_sub3", sub3);
            SqlAddParameterT<string>("_sub4", sub4);
            SqlAddParameterT<string>("_sub8", sub8);
            SqlAddParameterT<string>("_rodzf", rodzf);
            SqlAddParameterT<string>("_rodzf_w", rodzf_w);
            SqlAddParameterT<string>("_rodzk", rodzk);
            SqlAddParameterT<string>("_obiekt_nazwa", obiekt_nazwa);
            SqlAddParameterT<string>("_obiekt_ksiegowy", obiekt_ksiegowy);
            SqlAddParameterT<string>("_wojewodztwo", wojewodztwo);
            SqlAddParameterT<string>("_powiat", powiat);
            SqlAddParameterT<string>("_gmina", gmina);
            SqlAddParameterT<string>("_grupa", grupa);


            // Col is read at once, before the command text is replaced by the main query below.
            SqlOpenQuery(2);
            Col = ReadSelect(2);

            // Rows from both plan sources are combined with UNION ALL. Rows with an empty sub3 or
            // sub5 are dropped, and the HAVING clause drops any group whose four n_kw sums are all
            // zero. The outer inner join to sl_temat then drops topics with no entry for that
            // year. Every dictionary join is a left join, so a missing description gives null
            // rather than losing the row.
            s1 = @"
            select rpad(coalesce(sub3,''),2) as sub3,coalesce(sp_i.opis,nazw_insp,'') as nazw_insp,
                   rpad(coalesce(st.obiekt_nazwa,''),70) as nr_obiekt, coalesce(sp_o.opis,'') as nazw_obiekt,
                   rpad(coalesce(sub5,''),6) as sub5, replace(coalesce(st.temat_opis,''),'\n',' ') as temat_opis,
                   rpad(coalesce(st.grupa,''),1) as grupa,sp_g.opis,
                   rpad(coalesce(st.rodzk,''),1) as rodzk,sp_k.opis,
                   rpad(coalesce(st.rodzf,''),2) as rodzf,sp_f.opis,
                   n_kw_p0,n_kw_p1,n_kw_w0,n_kw_w1,
                   rpad(coalesce(sub1,''),2) as sub1,
                   rpad(coalesce(obiekt_ksiegowy,''),2) as obiekt_ksiegowy,
                   substring(rpad(coalesce(wojewodztwo,''),30),1,30) as wojewodztwo,
                   substring(rpad(coalesce(powiat,''),30),1,30) as powiat,
                   substring(rpad(coalesce(gmina,''),30),1,30) as gmina,
            /*marek 05092012 dodanie ponizszej linijki */
              rpad(coalesce(sub2,''),4) as sub2
            from (
                   select sum(m_kw_p0) as m_kw_p0, sum(m_kw_p1) as m_kw_p1, sum(m_kw_w0) as m_kw_w0, sum(m_kw_w1) as m_kw_w1,
                          sum(n_kw_p0) as n_kw_p0, sum(n_kw_p1) as n_kw_p1, sum(n_kw_w0) as n_kw_w0, sum(n_kw_w1) as n_kw_w1,
                          budzet.array_add( Array[id_ks_planzsz]) as a_id_ks_planzsz,
                          sub3,  sub5, x.rok, ksiegi, modulf1.nazwa_konta('992'||sub3,x.rok,x.ksiegi) as nazw_insp,
                          sub1
            /*marek 05092012 dodanie ponizszej linijki */
                        ,sub2
                    from (
                           select * from budzet.sel_planzsz( :roka::smallint, :mca::smallint, :ksiegia::smallint, 'o.wersja::text~*''^(1|3|6)'''::character varying)
                                 x( rok smallint,ksiegi smallint,wersja integer,id_ks_planzsz bigint,
                                    sub1 character varying, sub2 character varying, sub3 character varying, sub4 character varying, sub5 character varying, sub6 character varying, sub7 character varying, sub8 character varying,
                                    m_kw_p0 numeric, m_kw_p1 numeric, m_kw_w0 numeric, m_kw_w1 numeric,
                                    n_kw_p0 numeric, n_kw_p1 numeric, n_kw_w0 numeric, n_kw_w1 numeric )
                           union all
                           select * from budzet.sel_planzsz_m( :roka::smallint, :mca::smallint, :ksiegia::smallint, 4::character varying)
                                 x( rok smallint,ksiegi smallint,wersja integer,id_ks_planzsz bigint,
                                    sub1 character varying, sub2 character varying, sub3 character varying, sub4 character varying, sub5 character varying, sub6 character varying, sub7 character varying, sub8 character varying,
                                    m_kw_p0 numeric, m_kw_p1 numeric, m_kw_w0 numeric, m_kw_w1 numeric,
                                    n_kw_p0 numeric, n_kw_p1 numeric, n_kw_w0 numeric, n_kw_w1 numeric )
                           ) x
                   left join sl_temat st on (st.inspektorat,st.temat_nr,st.rok)=(sub3,sub5,x.rok)
                   WHERE coalesce(sub3,'')<>'' and coalesce(sub5,'')<>''
                   group by x.rok,ksiegi,sub3,sub5,sub1
            /*marek 05092012 dodanie ponizszej linijki */
              ,sub2
                   having sum(n_kw_p0)<>0 or  sum(n_kw_p1)<>0 or  sum(n_kw_w0)<>0 or  sum(n_kw_w1)<>0
                  ) y
            /*left join sl_temat            st on (st.inspektorat,st.temat_nr,st.rok)=(sub3,sub5,y.rok) wchodzily rzeczy od ewy */
            join sl_temat            st on (st.inspektorat,st.temat_nr,st.rok)=(sub3,sub5,y.rok)
            left join firma_slownik     sg_g on sg_g.kods='BTGRUPA'
            left join firma_slownik_poz sp_g on sp_g.kods=st.grupa and sp_g.id_firma_slownik=sg_g.id
            left join firma_slownik     sg_k on sg_k.kods='BTRODZK'
            left join firma_slownik_poz sp_k on sp_k.kods=st.rodzk and sp_k.id_firma_slownik=sg_k.id
            left join firma_slownik     sg_f on sg_f.kods='BTRODZF'
            left join firma_slownik_poz sp_f on sp_f.kods=st.rodzf and sp_f.id_firma_slownik=sg_f.id
            left join firma_slownik     sg_o on sg_o.kods='BOBIEKTY'
            left join firma_slownik_poz sp_o on sp_o.kods=st.obiekt_nazwa and sp_o.id_firma_slownik=sg_o.id
            left join firma_slownik     sg_i on sg_i.kods='BTINSPEKT'
            left join firma_slownik_poz sp_i on sp_i.kods=st.inspektorat and sp_i.id_firma_slownik=sg_i.id
            	";

            // The extra condition is spliced after the only uppercase "WHERE " in s1, the one
            // inside the grouping subquery. It can therefore refer only to columns available
            // there, such as sub1, sub3 or sub5, and it must be a complete boolean expression
            // because " AND " follows it.
            if (WarSelekt != "")
            {
                s1 = Replace(s1, "WHERE ", "WHERE " + WarSelekt + " AND ");
            }




            // A missing choice becomes "><", which matches no branch below, so that level gets no
            // column.
            if (IsNull(s_g1)) s_g1 = "><";
            if (IsNull(s_g2)) s_g2 = "><";

            // The description indexes and labels are cleared first because the sub1,
            // obiekt_ksiegowy, wojewodztwo, powiat and gmina branches never set i_order*c, so
            // those keys keep 0.
            i_order1c = 0;
            i_order2c = 0;
            war1_opis = "";
            war2_opis = "";


            // Index values are positions in the main query's result: 0 sub3, 2 nr_obiekt, 4 sub5,
            // 6 grupa, 8 rodzk, 10 rodzf, each followed by its description column. Positions 12 to
            // 15 are the amounts that A02, A03 and A12 print as t[12] to t[15]. After them come 16
            // sub1, 17 obiekt_ksiegowy, 18 to 20 wojewodztwo, powiat and gmina, and 21 sub2. For
            // example, "nr_obiekt" gives i_order1 2, width 70 and description position 3.
            if (s_g1 == "sub3")
            {
                c_order1 = "sub3";
                i_order1 = 0; i_kumul1 = 2;
                i_order1c = 1;
                war1_opis = "INSP.";

            }
            else
            {
                if (s_g1 == "nr_obiekt")
                {
                    c_order1 = "nr_obiekt";
                    i_order1 = 2; i_kumul1 = 70;
                    i_order1c = 3;
                    war1_opis = "OBIEKT";

                }
                else if (s_g1 == "sub5")
                {
                    c_order1 = "sub5";
                    i_order1 = 4; i_kumul1 = 4;
                    i_order1c = 5;
                    war1_opis = "TEMAT";

                }
                else if (s_g1 == "grupa")
                {
                    c_order1 = "grupa";
                    i_order1 = 6; i_kumul1 = 1;
                    i_order1c = 7;
                    war1_opis = "GRUPA";

                }
                else if (s_g1 == "rodzk")
                {
                    c_order1 = "rodzk";
                    i_order1 = 8; i_kumul1 = 1;
                    i_order1c = 9;
                    war1_opis = "R.KOSZ.";

                }
                else if (s_g1 == "rodzf")
                {
                    c_order1 = "rodzf";
                    i_order1 = 10; i_kumul1 = 2;
                    i_order1c = 11;
                    war1_opis = "R.FIN.";


                }
                else if (s_g1 == "sub1")
                {
                    c_order1 = "sub1";
                    i_order1 = 16; i_kumul1 = 1;
                    war1_opis = "DZIAŁ.";

                }
                else if (s_g1 == "obiekt_ksiegowy")
                {
                    c_order1 = "obiekt_ksiegowy";
                    i_order1 = 17; i_kumul1 = 2;
                    war1_opis = "OB.KS.";

                }
                else if (s_g1 == "wojewodztwo")
                {
                    c_order1 = "wojewodztwo";
                    i_order1 = 18; i_kumul1 = 30;
                    war1_opis = "WOJEW.";

                }
                else if (s_g1 == "powiat")
                {
                    c_order1 = "powiat";
                    i_order1 = 19; i_kumul1 = 30;
                    war1_opis = "POWIAT";

                }
                else if (s_g1 == "gmina")
                {
                    c_order1 = "gmina";
                    i_order1 = 20; i_kumul1 = 30;
                    war1_opis = "GMINA";

                }
                else if (s_g1 == "sub2")
                {
                    // For sub2 the description position is the key position itself, 21, because
                    // the query returns no separate paragraph name.
                    c_order1 = "sub2";
                    i_order1 = 21; i_kumul1 = 4;
                    war1_opis = "PARAGRAF"; i_order1c = 21;

                }
                else
                {
                    // An unknown first choice clears c_order1. The whole ordering then falls to
                    // the default branch at the end, even when s_g2 is valid.
                    c_order1 = ""; i_order1 = 0; i_kumul1 = 0;
                }

            }


            // The mapping is the same as for the first level. These values take effect only when
            // the first level is also set.
            if (s_g2 == "sub3")
            {
                c_order2 = "sub3"; i_order2 = 0; i_kumul2 = 2; i_order2c = 1;
                war2_opis = "INSP.";

            }

            else
            {
                if (s_g2 == "nr_obiekt")
                {
                    c_order2 = "nr_obiekt";
                    i_order2 = 2; i_kumul2 = 70;
                    i_order2c = 3;
                    war2_opis = "OBIEKT";

                }
                else if (s_g2 == "sub5")
                {
                    c_order2 = "sub5";
                    i_order2 = 4; i_kumul2 = 4;
                    i_order2c = 5;
                    war2_opis = "TEMAT";

                }
                else if (s_g2 == "grupa")
                {
                    c_order2 = "grupa";
                    i_order2 = 6; i_kumul2 = 1;
                    i_order2c = 7;
                    war2_opis = "GRUPA";

                }
                else if (s_g2 == "rodzk")
                {
                    c_order2 = "rodzk";
                    i_order2 = 8; i_kumul2 = 1;
                    i_order2c = 9;
                    war2_opis = "R.KOSZ.";

                }
                else if (s_g2 == "rodzf")
                {
                    c_order2 = "rodzf";
                    i_order2 = 10; i_kumul2 = 2;
                    i_order2c = 11;
                    war2_opis = "R.FIN";

                }
                else if (s_g2 == "sub1")
                {
                    c_order2 = "sub1";
                    i_order2 = 16; i_kumul2 = 1;
                    war2_opis = "DZAIŁ.";

                }
                else if (s_g2 == "obiekt_ksiegowy")
                {
                    c_order2 = "obiekt_ksiegowy";
                    i_order2 = 17; i_kumul2 = 2;
                    war2_opis = "OB.KS.";

                }
                else if (s_g2 == "wojewodztwo")
                {
                    c_order2 = "wojewodztwo";
                    i_order2 = 18; i_kumul2 = 30;
                    war2_opis = "WOJEW.";

                }
                else if (s_g2 == "powiat")
                {
                    c_order2 = "powiat";
                    i_order2 = 19; i_kumul2 = 30;
                    war2_opis = "POWIAT";
                }
                else if (s_g2 == "gmina")
                {
                    c_order2 = "gmina";
                    i_order2 = 20; i_kumul2 = 30;
                    war2_opis = "GMINA";

                }
                else if (s_g2 == "sub2")
                {
                    c_order2 = "sub2";
                    i_order2 = 21; i_kumul2 = 4;
                    i_order2c = 21; war2_opis = "PARAGRAF";

                }
                else
                {
                    c_order2 = ""; i_order2 = 0; i_kumul2 = 0;
                }

            }


            // With two levels, TOrder lists both positions, and TKumul holds the combined width,
            // the first width and 0. Example: grupa then rodzk gives TOrder (6, 8), TKumul (1+1,
            // 1, 0) = (2, 1, 0) and alg 1.
            if (c_order1 != "" && c_order2 != "")
            {
                c_order = c_order1 + "," + c_order2; TOrder = Tabl(i_order1, i_order2);
                TKumul = Tabl(i_kumul1 + i_kumul2, i_kumul1, 0);
                alg = 1;
            }
            else if (c_order1 != "")
            {
                // A single level gives TOrder (i_order1), TKumul (i_kumul1, 0) and alg 11.
                // Example: sub5 alone gives TOrder (4) and TKumul (4, 0).
                c_order = c_order1; TOrder = Tabl(i_order1); TKumul = Tabl(i_kumul1, 0);
                alg = 11;
            }
            else
            {
                // The fallback orders by inspectorate, then object. It sets the same values an
                // explicit sub3 plus nr_obiekt choice would: TOrder (0, 2), TKumul (2+70 = 72, 2,
                // 0) and alg 1, with matching labels.
                c_order = "sub3,nr_obiekt";
                i_order1 = 0; i_order2 = 2;
                i_order1c = 1; i_order2c = 3; war1_opis = "INSP.";
                war2_opis = "OBIEKT";
                TOrder = Tabl(0, 2);
                TKumul = Tabl(72, 2, 0);
                alg = 1;
            }



            // ORDER BY is appended last, after all joins, and topic text breaks ties within the
            // chosen keys.
            s1 = s1 + " order by " + c_order + ",st.temat_opis";





            SqlSetCommand(s1);


            // These fill :roka, :mca and :ksiegia, which are cast to smallint in the query and
            // used in both halves of the UNION ALL.
            SqlAddParameter("roka", roka);
            SqlAddParameter("mca", mca);
            SqlAddParameter("ksiegia", ksiegia);


            // Nothing is read here; the result is opened in slot 0 and left for the caller.
            SqlOpenQuery(0);
 
        }
        #endregion


    }


}
