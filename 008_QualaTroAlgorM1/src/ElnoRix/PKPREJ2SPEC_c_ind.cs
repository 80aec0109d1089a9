/*
 * Looks up a price in the zallelor_cennik table and stores it in cena1 when cena1 is empty or
 * zero. A03 reads the date, the id_zallelor_slurz keys and rozn_dn from the master record, and
 * cena1, id_kontr_perso and c_ind from the current record. It fills in defaults for missing values
 * and runs one parameterized query. The result is saved only when the query returns a row.
 */
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.ElnoRix
{
    public class PKPREJ2SPEC_c_ind : AlgorBase
    {
        public void A03()
        {
            dynamic[] D000_parametry = base.ReadFieldMaster("data", "id_zallelor_slurz", "id_zallelor_slurz2", "rozn_dn");
            base.Tid = base.ReadField("cena1", "id_kontr_perso", "c_ind");
            // A missing second key or rozn_dn becomes 0, which the query's coalesce(...,0)
            // comparisons treat the same as a null column.
            if (IsEmpty(D000_parametry[2]))
                D000_parametry[2] = 0;
            if (IsEmpty(D000_parametry[3]))
                D000_parametry[3] = 0;
            // An empty c_ind gets a code that matches no CASE branch, so any matching row yields
            // 0.00.
            if (IsEmpty(base.Tid[2]))
                base.Tid[2] = "xxxxx";
            if (IsEmpty(base.Tid[0]))
                base.Tid[0] = 0M;
            // A nonzero cena1 is kept as it is, and no lookup runs.
            if (base.Tid[0] == 0M)
            {
                // A null id_kontr_perso or id_zallelor_slurz in a price row matches any parameter
                // value. Among the matches, the latest data_od wins, and on a tie a row with a
                // nonzero id_zallelor_slurz2 comes before a row with 0 or null.
                base.s1 = @" select coalesce(case when :c_ind='EF' then cena_efekt
                                            when :c_ind='DO' then cena_przejazd
                                            when :c_ind='PO' then cena_postoj
                                            when :c_ind='KO' then cena_konwoj
                                            when :c_ind='DZ' then cena_jedn
                                            when :c_ind='PM' then cena_dod_1
                                            when :c_ind='KM' then cena_dod_2
                                            when :c_ind='TN' then cena_dod_3
                                            else 0.00
                                        end,0.00
                                      ) as cena
            
                       from zallelor_cennik
                       where data_od<=:_data
                             and coalesce(id_kontr_perso,:_id_kontr_perso) =:_id_kontr_perso
                             and coalesce(id_zallelor_slurz,  :_id_zallelor_slurz)   =:_id_zallelor_slurz
                             and coalesce(id_zallelor_slurz2, :_id_zallelor_slurz2,0)=coalesce(:_id_zallelor_slurz2,0)
                             and coalesce(rozn_dn, 0)=coalesce(:_rozn_dn,0)
                       order by data_od desc, coalesce(id_zallelor_slurz2,0) desc
                       limit 1
            			";
                SqlSetCommand(base.s1);

                SqlAddParameter("_data", D000_parametry[0]);
                SqlAddParameter("_id_zallelor_slurz", D000_parametry[1]);
                SqlAddParameter("_id_zallelor_slurz2", D000_parametry[2]);
                SqlAddParameter("_rozn_dn", D000_parametry[3]);
                SqlAddParameterT<long>("_id_kontr_perso", base.Tid[1]);
                SqlAddParameter("c_ind", base.Tid[2]);

                base.SqlOpenQuery(0);
                base.T = base.ReadSelect();
                // With no matching row, SaveField is not called and cena1 keeps its stored value.
                if (base.IsSelect)
                {
                    SaveField("cena1", base.T[0]);
                }
            }
        }
    }
}
