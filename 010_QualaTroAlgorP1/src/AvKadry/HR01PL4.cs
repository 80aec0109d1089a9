/*
 * Fills form fields from the current record, working through the inherited AlgorBase helpers for
 * field reads, field saves and parameterised SQL. A05 reads the person id and picks one of two
 * queries by master panel name, saving the result into id_ka_zus_kod_poz. A09 copies or clears
 * date and reason fields depending on typ_dok.
 */
using System;
using System.Net.Mail;
using QualaTro.Algor;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace QualaTro.Algor.P1.AvKadry
{
    public class HR01PL4 : AlgorBase
    {
        public void A05()
        {
            master_name = MasterPanelName();
            T = ReadField("id_ka_perso");
            s1 = "";
            ID = "";
            if (master_name == "HR01")
            {
                // coalesce prefers the ka_zua row with the newest d_nadania; otherwise it takes
                // the code from the joined row with the latest u.d_start, then k.d_od. LEFT JOINs
                // keep the person row without contracts, so the value can be null.
                s1 = @"
            	SELECT coalesce((select id_ka_zus_kod_poz from ka_zua where id_ka_perso=:_id order by d_nadania desc limit 1),
            						k.id_ka_zus_kod_poz)
            	FROM ka_perso p
            	LEFT JOIN ka_umowy u ON p.id=u.id_ka_perso
            	LEFT JOIN ka_kod_ubez k ON k.id_ka_umowy=u.id
            	WHERE p.id=:_id
            	ORDER BY u.d_start DESC,k.d_od DESC limit 1
            	";
                SqlSetCommand(s1);
                SqlAddParameterT<long>("_id",T[0]);
                SqlOpenQuery();
                ID = ReadSelect(0);
                // Saves only when the query returned a row; otherwise the field is left as it was.
                if (IsSelect)
                {
                    SaveField("id_ka_zus_kod_poz",ID[0]);
                    return;
                }
            }
            else
            {
                if (master_name == "HR02")
                {
                    // Only ka_umowa rows whose id_ka_umowy is null are joined, ordered by u.d_od.
                    s1 = @"
            			SELECT coalesce((select id_ka_zus_kod_poz from ka_zua where id_ka_perso=:_id order by d_nadania desc limit 1),
            					u.id_ka_zus_kod_poz)
            			FROM ka_perso p
            			LEFT JOIN ka_umowa u ON u.id_ka_umowy is null AND p.id=u.id_ka_perso
            			WHERE p.id=:_id
            			ORDER BY u.d_od DESC limit 1
            			";
                    SqlSetCommand(s1);
                    SqlAddParameterT<long>("_id",T[0]);
                    SqlOpenQuery();
                    ID = ReadSelect(0);
                    if (IsSelect)
                    {
                        SaveField("id_ka_zus_kod_poz",ID[0]);
                    }
                }
            }
        }

        /// <summary>
        /// TGr holds typ_dok, emer_p, d_emer, przycz_emer in that order; TGr[1] is not used.
        /// </summary>
        public void A09()
        {
            TGr = ReadField("typ_dok","emer_p","d_emer","przycz_emer");
            if(TGr[0] == "1")
            {
                // For typ_dok "1", d_emer (TGr[2]) is copied into four date fields and przycz_emer
                // (TGr[3]) into the matching reason fields.
                SaveField("d_rent",TGr[2],"d_chor",TGr[2],"d_wyp",TGr[2],"d_zdrow",TGr[2]);
                SaveField("przycz_rent",TGr[3],"przycz_chor",TGr[3],"przycz_wyp",TGr[3],"przycz_zdrow",TGr[3]);
            } else
            {
                if(TGr[0] == "3")
                {
                    // Only zdrow is set true. The dates and reasons for emer, rent, chor and wyp
                    // are nulled, while d_zdrow and przycz_zdrow are kept.
                    SaveField("emer",false,"rent",false,"chor",false,"wyp",false,"zdrow",true);
                    SaveField("d_emer",DBNull.Value,"d_rent",DBNull.Value,"d_chor",DBNull.Value,"d_wyp",DBNull.Value);
                    SaveField("przycz_emer",DBNull.Value,"przycz_rent",DBNull.Value,"przycz_chor",DBNull.Value,"przycz_wyp",DBNull.Value);
                }
            }
        }
    }       
}
