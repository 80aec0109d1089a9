/*
 * Fits the grid's columns to one na_dowody record: A07 reads the id from the NR01 tool strip,
 * fetches that row's opera and b_zestaw, then shows or hides four columns and relabels
 * id_kontr_perso according to opera.
 */
namespace QualaTro.Algor.N1.CvNarzedziownia
{
    public class NR01_id_na_dowody : AlgorBase
    {
        public void A07()
        {
            id_velsavik = GetToolStripValue("NR01", "NR01_id_na_dowody");
            // coalesce turns a null b_zestaw into false, so such rows take the branches that show
            // columns.
            SqlSetCommand(@" SELECT opera, coalesce(b_zestaw,false) FROM na_dowody WHERE id =:idd ");
            SqlAddParameter("idd", id_velsavik);
            SqlOpenQuery(0);
            TO = ReadSelect(0);

            // For opera 1, id_na_miejsca and b_remont are hidden whatever b_zestaw is; only zlepr
            // and id_kontr_perso follow the flag.
            if (TO[0] == "1")
            {
                if (TO[1]) 
                {
                    HideColumn("zlepr", true);
                    HideColumn("id_kontr_perso", true);
                }
                else 
                {
                    HideColumn("zlepr", false);
                    HideColumn("id_kontr_perso", false);
                }
                HideColumn("id_na_miejsca", true);
                HideColumn("b_remont", true);
                TextColumn("id_kontr_perso", "Dostawca");
            }
            else if (TO[0] == "2" || TO[0] == "6")
            {
                // Codes 2 and 6 share this branch: b_zestaw shows or hides zlepr, id_kontr_perso
                // and id_na_miejsca together, while b_remont is shown.
                if (TO[1])
                {
                    HideColumn("zlepr", true);
                    HideColumn("id_kontr_perso", true);
                    HideColumn("id_na_miejsca", true);
                }
                else
                {
                    HideColumn("zlepr", false);
                    HideColumn("id_kontr_perso", false);
                    HideColumn("id_na_miejsca", false);
                }
                HideColumn("b_remont", false);
                TextColumn("id_kontr_perso", "Wypożyczający");
            }
            else if (TO[0] == "3")
            {
                // Code 3 follows the 2/6 rules and differs only in the label.
                if (TO[1])
                {
                    HideColumn("zlepr", true);
                    HideColumn("id_kontr_perso", true);
                    HideColumn("id_na_miejsca", true);
                }
                else
                {
                    HideColumn("zlepr", false);
                    HideColumn("id_kontr_perso", false);
                    HideColumn("id_na_miejsca", false);
                }
                HideColumn("b_remont", false);
                TextColumn("id_kontr_perso", "Zwracający");
            }
            else if (TO[0] == "4")
            {
                // Code 4 hides all four columns regardless of b_zestaw; any other opera value
                // leaves visibility and labels unchanged.
                HideColumn("zlepr", true);
                HideColumn("id_kontr_perso", true);
                HideColumn("id_na_miejsca", true);
                HideColumn("b_remont", true);
                TextColumn("id_kontr_perso", "Wypożyczający");
            }
        }
    }
}
