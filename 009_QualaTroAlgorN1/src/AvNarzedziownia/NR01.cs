/*
 * Looks up a record of na_dowody by the id held in the NR01 tool strip and uses its opera code and
 * b_zestaw flag to set which grid columns are hidden. For some codes it also relabels the
 * id_kontr_perso column. If the id is empty, no column changes. Opera codes other than 1, 2, 3, 4
 * and 6 also leave every column as it was.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.N1.AvNarzedziownia
{ 
    public class NR01 : AlgorBase
    {

        public void A00()
        {
            // The id comes from the tool strip each time A00 runs, so the columns follow whichever
            // record is currently selected there.
            id_velsavik = GetToolStripValue("NR01", "NR01_id_na_dowody");
            if (!IsEmpty(id_velsavik))
            {
                // coalesce turns a null b_zestaw into false, so TO[1] is always true or false when
                // the branches below test it.
                this.SqlSetCommand($@" SELECT opera, coalesce(b_zestaw,false) FROM na_dowody WHERE id =:idd::bigint ");
                this.SqlAddParameterT<long>("idd", id_velsavik);

                this.SqlOpenQuery(0);

                this.TO = ReadSelect(0);

                // For example, opera "1" with b_zestaw true hides zlepr, id_kontr_perso,
                // id_na_miejsca and b_remont, and shows id_ks_faz.
                if(TO[0]=="1")
                {
                    if (TO[1])
                    {
                        this.HideColumn("zlepr", true);
                        this.HideColumn("id_kontr_perso", true);
                    }
                    else
                    {
                        this.HideColumn("zlepr", false);
                        this.HideColumn("id_kontr_perso", false);
                    }
                    this.HideColumn("id_na_miejsca", true);
                    this.HideColumn("b_remont", true);
                    this.HideColumn("id_ks_faz", false);
                }
                else if (TO[0] == "2" || TO[0] == "6")
                {
                    // Codes 2 and 6 share this branch, and branch 3 differs from it only by the
                    // label it sets.
                    if (TO[1])
                    {
                        this.HideColumn("zlepr", true);
                        this.HideColumn("id_kontr_perso", true);
                        this.HideColumn("id_na_miejsca", true);
                    }
                    else
                    {
                        this.HideColumn("zlepr", false);
                        this.HideColumn("id_kontr_perso", false);
                        this.HideColumn("id_na_miejsca", false);
                    }
                    this.HideColumn("b_remont", false);
                    // This label is replaced only when a later call reaches branch 3.
                    this.TextColumn("id_kontr_perso", "Wypożyczający");
                }
                else if (TO[0] == "3")
                {
                    if (TO[1])
                    {
                        this.HideColumn("zlepr", true);
                        this.HideColumn("id_kontr_perso", true);
                        this.HideColumn("id_na_miejsca", true);
                    }
                    else
                    {
                        this.HideColumn("zlepr", false);
                        this.HideColumn("id_kontr_perso", false);
                        this.HideColumn("id_na_miejsca", false);
                    }
                    this.HideColumn("b_remont", false);
                    this.TextColumn("id_kontr_perso", "Zwracający");
                }
                else if (TO[0] == "4")
                {
                    // Code 4 does not read b_zestaw and hides all five columns.
                    this.HideColumn("zlepr", true);
                    this.HideColumn("id_kontr_perso", true);
                    this.HideColumn("id_na_miejsca", true);
                    this.HideColumn("b_remont", true);
                    this.HideColumn("id_ks_faz", true);
                }
                
            }
        }
    }
}
