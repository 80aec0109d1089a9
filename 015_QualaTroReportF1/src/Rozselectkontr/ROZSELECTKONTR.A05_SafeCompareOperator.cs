/*
 * Builds the SQL text fragments for the report's interest columns and its interest filters, and
 * stores them in instance fields of the partial class. A05 reads the odset, odsetw and odset_zw
 * flags to choose between computed CASE expressions and constant zeros, then turns the sodset and
 * sodsetw inputs into WHERE conditions. Filter values stay bound as named parameters such as
 * :sodset. Only the comparison operator is spliced into the SQL text, and SafeCompareOperator
 * first checks it against a fixed whitelist.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.Rozselectkontr
{
    public partial class ROZSELECTKONTR : ReportBase
    {
        /// <summary>
        /// Whitelist of comparison operators that may be written into SQL text. SafeCompareOperator
        /// returns "=" for any text not listed here.
        /// </summary>
        private static readonly string[] AllowedCompareOperators = { "=", "<>", "!=", "<", ">", "<=", ">=" };

        public void A05()
        {
            // An empty flag counts as false. Both branches below give the same four aliases, so
            // the select list has the same columns whether interest is on or off.
            odset = IsEmpty(odset) ? false : odset;

            // Day counts are kept only when positive. The z_ columns measure from rf.term_p to
            // rz.d_dowodu. The f_ columns measure from rf.term_p to :dzien, or to CURRENT_DATE
            // when :dzien is null.
            if (odset)
                s_ods = @"
                              case
                                   when rz.d_dowodu-rf.term_p>0 and z_kwot>0 then rz.d_dowodu-rf.term_p
                                   else 0
                               end as z_dnods,
                              case
                                   when rz.d_dowodu-rf.term_p>0 then iksys.kwoods(rf.term_p,rz.d_dowodu,z_kwot,coalesce(p_odsetek,0.0))
                                   else 0.0
                               end as z_kwods,
                              case
                                   when coalesce(:dzien,CURRENT_DATE)-rf.term_p >0 and f_fakt>f_zapl then coalesce(:dzien,CURRENT_DATE)-rf.term_p
                                   else 0
                               end as f_dnods,
                              case
                                   when coalesce(:dzien,CURRENT_DATE)-rf.term_p >0 then iksys.kwoods(rf.term_p,coalesce(:dzien,CURRENT_DATE),f_fakt-f_zapl,coalesce(p_odsetek,0.0))
                                   else 0.0
                               end as f_kwods
                             ";
            else
                s_ods = @"
                              0 as z_dnods,
                              0 as z_kwods,
                              0 as f_dnods,
                              0 as f_kwods
                             ";

            // Same pattern for the w-suffixed columns. Here iksys.kwoodsw gets a fixed 0.0 rate
            // plus rf.id_ks_waluta, instead of p_odsetek.
            odsetw = IsEmpty(odsetw) ? false : odsetw;

            if (odsetw)
                s_odsw = @"
                              case
                                   when rz.d_dowodu-rf.term_p>0 and z_kwotw>0 then rz.d_dowodu-rf.term_p
                                   else 0
                               end as z_dnodsw,
                              case
                                   when rz.d_dowodu-rf.term_p>0 then iksys.kwoodsw(rf.term_p,rz.d_dowodu,z_kwotw,0.0,rf.id_ks_waluta)
                                   else 0.0
                               end as z_kwodsw,
                              case
                                   when coalesce(:dzien,CURRENT_DATE)-rf.term_p >0 and f_faktw>f_zaplw then coalesce(:dzien,CURRENT_DATE)-rf.term_p
                                   else 0
                               end as f_dnodsw,
                              case
                                   when coalesce(:dzien,CURRENT_DATE)-rf.term_p >0 then iksys.kwoodsw(rf.term_p,coalesce(:dzien,CURRENT_DATE),f_faktw-f_zaplw,0.0,rf.id_ks_waluta)
                                   else 0.0
                               end as f_kwodsw
                             ";
            else
                s_odsw = @"
                              0 as z_dnodsw,
                              0 as z_kwodsw,
                              0 as f_dnodsw,
                              0 as f_kwodsw
                             ";

            // This fragment combines the z_ columns of both interest sets, with a 0.0 rate passed
            // to both functions.
            odset_zw = IsEmpty(odset_zw) ? false : odset_zw;

            if (odset_zw)
                s_ods_zw = @"
                              case
                                   when rz.d_dowodu-rf.term_p>0 and z_kwot>0 then rz.d_dowodu-rf.term_p
                                   else 0
                              end as z_dnods,
                              case
                                   when rz.d_dowodu-rf.term_p>0 then iksys.kwoods(rf.term_p,rz.d_dowodu,z_kwot,0.0)
                                   else 0.0
                              end as z_kwods,
                              case
                                   when rz.d_dowodu-rf.term_p>0 and z_kwotw>0 then rz.d_dowodu-rf.term_p
                                   else 0
                              end as z_dnodsw,
                              case
                                   when rz.d_dowodu-rf.term_p>0 then iksys.kwoodsw(rf.term_p,rz.d_dowodu,z_kwotw,0.0,rf.id_ks_waluta)
                                   else 0.0
                              end as z_kwodsw
                             ";
            else
                s_ods_zw = @"
                              0 as z_dnods,
                              0 as z_kwods,
                              0 as z_dnodsw,
                              0 as z_kwodsw
                             ";

            // A single-value filter takes precedence. The range bounds sodsetw1 and sodsetw2 are
            // looked at only when sodsetw is empty.
            if (!IsEmpty(sodsetw))
            {
                // The operator goes through the whitelist. For example, sodsetwO " <= " is trimmed
                // to "<=" and gives " (rz_kwodsw)<= :sodsetw ".
                where_sodsetw = (" (rz_kwodsw)" + SafeCompareOperator(sodsetwO) + " :sodsetw ");
            }
            else
            {
                // b is 1 only when both bounds are present (1*1). For example, with sodsetw1 set
                // and sodsetw2 empty, roz=1 and b=0, so the >= branch is used.
                int roz = IsEmpty(sodsetw1) ? 0 : 1;
                b = roz * (IsEmpty(sodsetw2) ? 0 : 1);

                // When neither bound is given, where_sodsetw is left as it was before the call.
                if (b == 1)
                    where_sodsetw = " ( (rz_kwodsw) between :sodsetw1 AND :sodsetw2 ) ";
                else if (!IsEmpty(sodsetw1))
                    where_sodsetw = " (rz_kwodsw)>= :sodsetw1 ";
                else if (!IsEmpty(sodsetw2))
                    where_sodsetw = " (rz_kwodsw)<= :sodsetw2 ";
            }


            // Same precedence and range logic as above, applied to rz_kwods with the sodset,
            // sodsetO, sodset1 and sodset2 inputs.
            if (!IsEmpty(sodset))
            {
                where_sodset = (" (rz_kwods)" + SafeCompareOperator(sodsetO) + " :sodset ");
            }
            else
            {
                int roz = IsEmpty(sodset1) ? 0 : 1;
                b = roz * (IsEmpty(sodset2) ? 0 : 1);

                if (b == 1)
                    where_sodset = " ( (rz_kwods) between :sodset1 AND :sodset2 ) ";
                else if (!IsEmpty(sodset1))
                    where_sodset = " (rz_kwods)>= :sodset1 ";
                else if (!IsEmpty(sodset2))
                    where_sodset = " (rz_kwods)<= :sodset2 ";
            }

            // Resetting odset_zw here means s_ods_zw always ends as the zero fragment when A05
            // returns, and odset_zw stays false afterward.
            odset_zw = false;
            if (odset_zw)
                s_ods_zw = @"
                              case
                                   when rz.d_dowodu-rf.term_p>0 and z_kwot>0 then rz.d_dowodu-rf.term_p
                                   else 0
                              end as z_dnods,
                              case
                                   when rz.d_dowodu-rf.term_p>0 then iksys.kwoods(rf.term_p,rz.d_dowodu,z_kwot,0.0)
                                   else 0.0
                              end as z_kwods,
                              case
                                   when rz.d_dowodu-rf.term_p>0 and z_kwotw>0 then rz.d_dowodu-rf.term_p
                                   else 0
                              end as z_dnodsw,
                              case
                                   when rz.d_dowodu-rf.term_p>0 then iksys.kwoodsw(rf.term_p,rz.d_dowodu,z_kwotw,0.0,rf.id_ks_waluta)
                                   else 0.0
                              end as z_kwodsw
                             ";
            else
                s_ods_zw = @"
                              0 as z_dnods,
                              0 as z_kwods,
                              0 as z_dnodsw,
                              0 as z_kwodsw
                             ";

        }

        /// <summary>
        /// Compares the trimmed text exactly against each whitelisted operator. A null, empty or
        /// unrecognised value, such as "=&gt;", yields "=", so the fragment is always a valid
        /// comparison.
        /// </summary>
        private static string SafeCompareOperator(object op)
        {
            string text = op == null ? string.Empty : op.ToString().Trim();
            foreach (string allowed in AllowedCompareOperators)
            {
                if (allowed == text)
                    return allowed;
            }
            return "=";
        }
    }
}
