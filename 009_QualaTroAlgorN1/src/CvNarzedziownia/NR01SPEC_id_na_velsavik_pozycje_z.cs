/*
 * Fills a position's details from the chosen id_na_velsavik_pozycje_z. A02 checks the choice: when
 * "opera" is "3" and the id is empty, it sets result to false and calls OpenKropki. A03 reads the
 * id's row from v_na_kpr and saves its five columns into the record. It then uses the saved
 * id_na_slin and the master's date to read a na_cennik_poz row and copy its price parts into the
 * roz_ fields.
 */
namespace QualaTro.Algor.N1.CvNarzedziownia
{
    public class NR01SPEC_id_na_velsavik_pozycje_z : AlgorBase
    {
        public void A02()
        {
            TGr = ReadField("opera", "id_na_velsavik_pozycje_z");
            if (TGr[0] == "3" && IsEmpty(TGr[1]))
            {
                result = false;
                OpenKropki();
            }
        }
        public void A03()
        {
            TGr = ReadField("id_na_velsavik_pozycje_z");
            SqlSetCommand(" SELECT nazwa, id_na_jmiar, id_na_slin, cena, id_na_slin_z FROM v_na_kpr WHERE id = :idd ");
            // The id is sent as a long, so TGr[0] must be convertible to a number.
            SqlAddParameterT<long>("idd", TGr[0]);
            SqlOpenQuery();
            TS = ReadSelect();
            // If no v_na_kpr row matches, nothing is saved and the price lookup is skipped.
            if (IsSelect)
            {
                SaveField("nazwa", TS[0], "id_na_jmiar", TS[1], "id_na_slin", TS[2], "cena", TS[3], "id_na_slin_z", TS[4]);
                // Only element 1, the master's "data" value, is used below.
                dynamic[] objekt1 = ReadFieldMaster2("id_na_cennik", "data");
                s1 = @"
            			SELECT c2.rodz_roz, c2.cena, c2.cena_obsl, c2.cena_post, c2.cena_pracy, c2.d_od
            			FROM na_cennik c1
            			JOIN na_cennik_poz c2 ON c2.id_na_cennik = c1.id AND c2.id_na_slin = :id_slin AND :dat >= c2.d_od
            		";
                SqlSetCommand(s1);
                SqlAddParameterT<long>("id_slin", TS[2]);
                // Only rows with d_od on or before this date qualify, for example d_od 2020-01-01
                // for a date of 2020-03-15.
                SqlAddParameter("dat", objekt1[1]);
                SqlOpenQuery();
                TCen = ReadSelect();
                if (IsSelect)
                {
                    // An empty rod_roz leaves all roz_ fields unchanged, even when a row was
                    // returned.
                    if (!IsEmpty(TCen[0]))
                    {
                        SaveField("rodz_roz", TCen[0], "roz_cena", TCen[1], "roz_cena_obsl", TCen[2], "roz_cena_post", TCen[3], "roz_cena_pracy", TCen[4]);
                    }
                }
            }
        }
    }
}
