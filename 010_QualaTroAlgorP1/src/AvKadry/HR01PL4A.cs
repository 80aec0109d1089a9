/*
 * Fills panel fields for one person from the database. A05 picks a query by the master panel's
 * name, binds the person id read from the panel, and writes the first returned row back to the
 * panel. Under HR01 it saves a code id and v_d_zwolnienia, under HR02 only the code id, and under
 * any other master it changes nothing.
 */
using System.Linq;

namespace QualaTro.Algor.P1.AvKadry
{
    /// <summary>
    /// HR01PL4A
    /// </summary>
    public class HR01PL4A : AlgorBase
    {
        /**
         * HR01PL4A A05 Zwolnienie
         * Wyliczenie wartości zmiennej (zmienna v_d_zwolnienia na panelu)
         * Tu dodano obsługę 'kodu ZUS'
         */
        public void A05()
        /**
         * HR01PL4A_A05 Zwolnienie
         * Wyliczenie wartości zmiennej (zmienna v_d_zwolnienia na panelu)
         */
        {
            master_name = MasterPanelName();
            T = ReadField("id_ka_perso");
            s1 = "";
            ID = "";
            if (master_name == "HR01")
            {
                // The code comes from the newest ka_zua row by d_nadania. If there is none,
                // coalesce falls back to k.id_ka_zus_kod_poz from the row with the latest
                // u.d_start, then the latest k.d_od. The left joins still return a row for a
                // person with no contract, so both values may be null.
                s1 = @"
            	SELECT coalesce((select id_ka_zus_kod_poz from ka_zua where id_ka_perso=:_id order by d_nadania desc limit 1),
            						k.id_ka_zus_kod_poz),
                        u.d_end
            	FROM ka_perso p
            	LEFT JOIN ka_umowy u ON p.id=u.id_ka_perso
            	LEFT JOIN ka_kod_ubez k ON k.id_ka_umowy=u.id
            	WHERE p.id=:_id
            	ORDER BY u.d_start DESC,k.d_od DESC limit 1
            	";
                SqlSetCommand(s1);
                SqlAddParameterT<long>("_id", T[0]);
                SqlOpenQuery(0);
                ID = ReadSelect(0);
                // Fields are saved only when a row came back. Otherwise the panel keeps its
                // previous values.
                if (IsSelect)
                {		//id kodu ZUS
                    SaveField("id_ka_zus_kod_poz", ID[0]);
                    SaveField("v_d_zwolnienia", ID[1]);
                    return;
                }
            }
            else if (master_name == "HR02")
            {
                // Only ka_umowa rows whose id_ka_umowy is null are joined. The one with the newest
                // u.d_od supplies the fallback code.
                s1 = @"
            			SELECT coalesce((select id_ka_zus_kod_poz from ka_zua where id_ka_perso=:_id order by d_nadania desc limit 1),
            					u.id_ka_zus_kod_poz)
            			FROM ka_perso p
            			LEFT JOIN ka_umowa u ON u.id_ka_umowy is null AND p.id=u.id_ka_perso
            			WHERE p.id=:_id
            			ORDER BY u.d_od DESC limit 1
            			";
                SqlSetCommand(s1);
                SqlAddParameterT<long>("_id", T[0]);
                SqlOpenQuery(0);
                ID = ReadSelect(0);
                if (IsSelect)
                {		//id kodu ZUS
                    SaveField("id_ka_zus_kod_poz", ID[0]);
                }
            }
        }
    }
}
