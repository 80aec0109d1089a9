
/*
 * Fills in up to five price fields of the current record from the database. The method reads nine
 * fields once. For each price still equal to zero, it calls the database function
 * zallelor_rap_dzienne_cena with the same four record values plus a selector from 1 to 5. It then
 * saves the first returned value into that price field. Prices that are already nonzero are left
 * untouched and cost no query.
 */
namespace QualaTro.Algor.M1.ElnoRix
{
    public class PKPREJ3_rodzaj_dnia: AlgorBase
    {
        public void A03()
        {
            // The field order fixes the TStan indexes used below: 0 to 3 are the query inputs and
            // 4 to 8 are the five prices, in the same order as the blocks that follow.
            TStan = ReadField2("id_zallelor_slurz", "id_kontr_perso", "rodzaj_kontr", "rodzaj_dnia", "cena_efekt"
                , "cena_przejazd", "cena_postoj", "cena_konwoj", "cena_geodezja");

            //---------------- cena efekt ----------------
            if (TStan[4] == 0m)
            {
                // Cena starts as a zero before the query; the value saved is the first element of
                // whatever ReadSelect returns.
                Cena = Tabl(0);
                Cena[0] = 0;
                // The :: casts pin the parameter types so PostgreSQL can resolve which
                // zallelor_rap_dzienne_cena overload to call.
                SqlSetCommand(@"select zallelor_rap_dzienne_cena(:_id_zallelor_slurz,:_id_kontr_perso,:_rodzaj_kontr::character varying,:_rodzaj_dnia::character varying,:_rodzaj::smallint)");
                SqlAddParameter("_id_zallelor_slurz", TStan[0]);
                SqlAddParameter("_id_kontr_perso", TStan[1]);
                SqlAddParameter("_rodzaj_kontr", TStan[2]);
                SqlAddParameter("_rodzaj_dnia", TStan[3]);
                // Selector 1 goes with cena_efekt; the later blocks pass 2 to 5 for the remaining
                // prices in field order.
                SqlAddParameter("_rodzaj", 1);
                SqlOpenQuery();
                Cena = ReadSelect();

                sp = Cena[0];
                // A price is written only when it read as zero, so a set price is never
                // recalculated, while a zero result stays eligible for the next run.
                SaveField("cena_efekt", sp);
            }

            //---------------- cena przejazd ----------------
            if (TStan[5] == 0m)
            {
                Cena = Tabl(0);
                Cena[0] = 0;
                // Same command and first four parameters as the block above; only the _rodzaj
                // selector and the target field change.
                SqlSetCommand(@"select zallelor_rap_dzienne_cena(:_id_zallelor_slurz,:_id_kontr_perso,:_rodzaj_kontr::character varying,:_rodzaj_dnia::character varying,:_rodzaj::smallint)");
                SqlAddParameter("_id_zallelor_slurz", TStan[0]);
                SqlAddParameter("_id_kontr_perso", TStan[1]);
                SqlAddParameter("_rodzaj_kontr", TStan[2]);
                SqlAddParameter("_rodzaj_dnia", TStan[3]);
                // Selector 2 is saved into cena_przejazd.
                SqlAddParameter("_rodzaj", 2);
                SqlOpenQuery();
                Cena = ReadSelect();

                sp = Cena[0];
                SaveField("cena_przejazd", sp);
            }

            //---------------- cena postoj ----------------
            if (TStan[6] == 0m)
            {
                Cena = Tabl(0);
                Cena[0] = 0;
                SqlSetCommand(@"select zallelor_rap_dzienne_cena(:_id_zallelor_slurz,:_id_kontr_perso,:_rodzaj_kontr::character varying,:_rodzaj_dnia::character varying,:_rodzaj::smallint)");
                SqlAddParameter("_id_zallelor_slurz", TStan[0]);
                SqlAddParameter("_id_kontr_perso", TStan[1]);
                SqlAddParameter("_rodzaj_kontr", TStan[2]);
                SqlAddParameter("_rodzaj_dnia", TStan[3]);
                // Selector 3 is saved into cena_postoj.
                SqlAddParameter("_rodzaj", 3);
                SqlOpenQuery();
                Cena = ReadSelect();

                sp = Cena[0];
                SaveField("cena_postoj", sp);
            }

            //---------------- cena konwoj ----------------
            if (TStan[7] == 0m)
            {
                Cena = Tabl(0);
                Cena[0] = 0;
                SqlSetCommand(@"select zallelor_rap_dzienne_cena(:_id_zallelor_slurz,:_id_kontr_perso,:_rodzaj_kontr::character varying,:_rodzaj_dnia::character varying,:_rodzaj::smallint)");
                SqlAddParameter("_id_zallelor_slurz", TStan[0]);
                SqlAddParameter("_id_kontr_perso", TStan[1]);
                SqlAddParameter("_rodzaj_kontr", TStan[2]);
                SqlAddParameter("_rodzaj_dnia", TStan[3]);
                // Selector 4 is saved into cena_konwoj.
                SqlAddParameter("_rodzaj", 4);
                SqlOpenQuery();
                Cena = ReadSelect();

                sp = Cena[0];
                SaveField("cena_konwoj", sp);
            }

            //---------------- cena geodezja ----------------
            if (TStan[8] == 0m)
            {
                Cena = Tabl(0);
                Cena[0] = 0;
                SqlSetCommand(@"select zallelor_rap_dzienne_cena(:_id_zallelor_slurz,:_id_kontr_perso,:_rodzaj_kontr::character varying,:_rodzaj_dnia::character varying,:_rodzaj::smallint)");
                SqlAddParameter("_id_zallelor_slurz", TStan[0]);
                SqlAddParameter("_id_kontr_perso", TStan[1]);
                SqlAddParameter("_rodzaj_kontr", TStan[2]);
                SqlAddParameter("_rodzaj_dnia", TStan[3]);
                // Selector 5 is saved into cena_geodezja, the last of the five prices.
                SqlAddParameter("_rodzaj", 5);
                SqlOpenQuery();
                Cena = ReadSelect();

                sp = Cena[0];
                SaveField("cena_geodezja", sp);
            }
        }
    }
}
