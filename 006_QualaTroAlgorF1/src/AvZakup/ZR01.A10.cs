/*
 * Compares the invoice header's current fields with their old values and reacts to changes. When
 * the gross amount changed and an advance is being settled, it offers to copy the new amount into
 * the advance settlement. When the description changed and line items exist, it offers to copy the
 * description into them. It may also open the specification window, show a contract message, and
 * always refreshes the specification grid and counters.
 */
using System.Windows.Forms;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvZakup
{
    public partial class ZR01: AlgorBase
    {

        public void A10()
        {
            D = ReadField("opis", "id", "id_ks_rejestry", "kwota", "kwota_zal", "id_wpx_umowy");
            dynamic stara_kwota = ReadFieldOld("opis", "kwota");
            // Runs only when a positive advance amount is set; a null advance counts as zero and
            // skips the prompt.
            if (Coalesce(D[4], ToDecimal(0d)) > ToDecimal(0d))
            {
                if (!Equals(stara_kwota[1], D[3]))
                {
                    // No prompt if the advance already matches the new gross amount. For example,
                    // kwota going from 100 to 120 with kwota_zal 100 prompts, but kwota_zal 120
                    // does not.
                    if (D[3] != D[4])
                    {
                        //zmiana kwoty faktury, pytamy czy zmienia kwote zaliczki
                        k = ShowM("Zmieniono kwotę brutto faktury.\n Czy zmienić kwotę rozliczenia zaliczki?", "Zakup", 4, 1);
                        if (k == 6)
                        {
                            SqlSetCommand(" UPDATE ks_faz SET kwota_zal=:_kwota WHERE id=:_id ");
                            SqlAddParameter("_id", D[1]);
                            SqlAddParameter("_kwota", D[3]);
                            SqlOpenQuery();
                            GridRefresh("ZR01", D[1]);
                        }
                    }
                }
            }
            if (r)
            {
                if (!IsEmpty(D[2]))
                {
                    // A null auto_open_spec in the register is read as false.
                    SqlSetCommand("SELECT coalesce(auto_open_spec,false) FROM ks_rejestry WHERE id=:_id_ks_rejestry;");
                    SqlAddParameter("_id_ks_rejestry", D[2]);
                    SqlOpenQuery();
                    TT = ReadSelect();
                    if (IsSelect)
                    {
                        if (TT[0])
                            OpenSpec("ZAR01SPEC|ZAR01SPEC");
                    }
                }
            }

            // Runs only when an old description existed and differs from the current one.
            if (!IsEmpty(stara_kwota[0]))
            {
                if (!Equals(stara_kwota[0], D[0]))
                {
                    SqlSetCommand(" SELECT exists (select 1 from ks_faz_poz where id_ks_faz=:_id)");
                    SqlAddParameter("_id", D[1]);
                    SqlOpenQuery();
                    TO = ReadSelect();

                    // Asks only if the invoice has at least one item row.
                    if (TO[0])
                    {
                        k = ShowM("Zmieniono opis główki faktury.\n Czy zmienić opis w pozycjach?", "Zakup", 4, 1);
                        if (k == 6)
                        {
                            SqlSetCommand(" UPDATE ks_faz_poz SET opis=:_opis::text WHERE id_ks_faz=:_id");
                            SqlAddParameter("_id", D[1]);
                            SqlAddParameterT<string>("_opis", D[0]);
                            SqlOpenQuery();

                            GridRefresh("ZAR01SPEC");
                        }
                    }
                }
            }

            // The contract check runs only for firm WPK with a linked contract, and an empty
            // result shows nothing.
            if (idfirm == "WPK" && !IsEmpty(D[5]))
            {
                SqlSetCommand(" SELECT public.wpx_umowy_kontrola(:_id :: bigint)");
                SqlAddParameterT<long>("_id", D[1]);
                SqlOpenQuery();
                KOM = ReadSelect();
                if (KOM[0] != "")
                {
                    ShowHtml(800, 600, "Monit umowy", KOM[0]);
                }

            }


            // Runs on every path, so the grid reflects any update made above.
            GridRefresh("ZAR01SPEC");
            RefreshCounters("ZAR01SPEC");

        }


    }
}
