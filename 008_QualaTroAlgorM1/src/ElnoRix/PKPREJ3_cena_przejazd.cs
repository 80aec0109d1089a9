/*
 * Fills cena_przejazd, when it is zero, with the first value returned by the database function
 * zallelor_rap_dzienne_cena for the record's four other read fields.
 */
namespace QualaTro.Algor.M1.ElnoRix
{
    public class PKPREJ3_cena_przejazd : AlgorBase
    {
        public void A01()
        {
            TStan = ReadField2("id_zallelor_slurz", "id_kontr_perso", "rodzaj_kontr", "rodzaj_dnia", "cena_przejazd");
            // Nonzero stored prices are kept; only a zero one triggers the query.
            if (TStan[4] == 0m)
            {
                Cena = Tabl(0);
                Cena[0] = 0;
                SqlSetCommand("select zallelor_rap_dzienne_cena(:_id_zallelor_slurz,:_id_kontr_perso,:_rodzaj_kontr::character varying,:_rodzaj_dnia::character varying,:_rodzaj::smallint)", 0);
                SqlAddParameter("_id_zallelor_slurz", TStan[0]);
                SqlAddParameter("_id_kontr_perso", TStan[1]);
                SqlAddParameter("_rodzaj_kontr", TStan[2]);
                SqlAddParameter("_rodzaj_dnia", TStan[3]);
                SqlAddParameter("_rodzaj", 2);
                SqlOpenQuery();
                Cena = ReadSelect();
                // Only the first element of the query result is saved.
                sp = Cena[0];
                SaveField("cena_przejazd", sp);
            }
        }
    }
}
