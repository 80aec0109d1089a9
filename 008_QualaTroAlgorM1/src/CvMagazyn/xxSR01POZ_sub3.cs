/*
 * Looks up the variant of the mg_rejestry row two master levels up, then loads that variant's
 * account mappings for module S. For each mapping whose select text contains :sub3, it puts in the
 * current sub3 value as a quoted literal and adds a text column with that combo select. Query slot
 * 0 must be read before slot 1 is built, because the variant feeds the second query.
 */
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class xxSR01POZ_sub3 : AlgorBase
    {
        public void A03()
        {
            // T[2] (sub3) is the value later put into the mapping selects.
            T = ReadField(new string[] { "sub1", "sub2", "sub3", "sub4" });
            // T1[0] is the register id, T1[2] the year and T1[3] the books; the two queries use
            // these.
            T1 = ReadFieldMasterMaster(new string[] { "id_mg_rejestry", "id", "rok", "ksiegi" });

            SqlSetCommand(@" SELECT wariant FROM mg_rejestry WHERE id=:id_r ");
            SqlAddParameter("id_r", 0, T1[0]);
            SqlOpenQuery(0);
            TWar = ReadSelect(0);
            // With no variant, no columns are added.
            if (!(IsEmpty(TWar[0])))
            {
                // Column 2 (selek) is a ready select: taken from the analytic's own field and
                // source when analityki starts with "A:", otherwise built over sl_subanal for that
                // analytic and year.
                s1 = @"
            			SELECT mapping_name,nazwa,
            			case when analityki~'^A:' then
            			'select '||a.field||' as v,'||a.field||' as k,a.opis as o from '||a._from||' a'
            			else
            			'select s.kods as v,s.kods as k,s.opis as o from sl_anal a left join sl_subanal s on
            			a.id=s.id_sl_anal where a.analityka='||quote_literal(analityki)||' and a.rok='||:_rok::int2
            			end as selek,a.*
            			FROM ks_wariant_kont k
            			left join sl_anal a on a.analityka=k.analityki and a.rok=:_rok and ksiegi=:_ksiegi
            			where wariant=trim(:war) AND modul='S' order by mapping_name
            		";
                SqlSetCommand(s1);
                SqlAddParameter("war", 0, TWar[0]);
                SqlAddParameter("_rok", 0, T1[2]);
                SqlAddParameter("_ksiegi", 0, T1[3]);
                SqlOpenQuery(1);
                TL = ReadSelect(1);
                licz = 1;
                zam = "";
                if (IsSelect)
                {
                    CurRecordZero(1);
                    dynamic r;
                    while (SqlRead(1, out r))
                    {
                        TL = r;
                        if (!(IsEmpty(r[0])))
                        {
                            // Rows whose select lacks :sub3 get no column.
                            if (Contains(r[2], ":sub3"))
                            {
                                string sub3 = SqlLiteral(T[2]);
                                // The quoted form is replaced first so ':sub3' does not end up
                                // double-quoted; sub3 O'K becomes 'O''K'.
                                r[2] = Replace(Replace(r[2], "':sub3'", sub3), ":sub3", sub3);
                                TextColumn(r[0], r[1]);
                                GridSetComboSelect(r[0], r[2]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Null becomes '' and each quote is doubled.
        /// </summary>
        private static string SqlLiteral(object value)
        {
            string s = value == null ? "" : value.ToString();
            return "'" + s.Replace("'", "''") + "'";
        }
    }
}
