/*
 * Copies stock positions from the selected row into the offer that owns the current panel, after
 * the user confirms. It stops at once when the master panel is PRR01, and it does nothing when the
 * grid has no records. State such as pn, il, T and TMM is held in members that A00 does not
 * declare. The reservation call runs only for one magazyn value and always before the copy call.
 */
using System;

namespace QualaTro.Algor.M1.KrFunkcje
{
    public class PRR01SPECMAGP : AlgorBase
    {
        public void A00()
        {
            // The early return keeps the copy from running when the master panel is PRR01 itself.
            pn = MasterPanelName();

            if ((pn=="PRR01")) { ShowM("Przepisanie możliwe tylko w specyfikacji oferty.","Kraty",0, 2); return; }

            il = RecCount();

            if (il > 0)
            {
                    // il is reused: it first holds the record count, then is overwritten with the
                    // toolbar quantity that both SQL calls send as _ilosc.
                    il = GetToolStripValue("PRR01SPECMAG", "PRR01SPECMAG_ilosc_przepisz");

                    T = ReadField(new[] { "id", "opera", "id_mg_magazyny", "magazyn" });
                    // TMM[0] is sent as _id_kro_zlec, while T[0] is sent as _id_kpr.
                    TMM = ReadFieldMasterMaster(new[] { "id" });

                    if (T[1] != "8")
                    {
                        if (!IsEmpty(il))
                        {
                            k = ShowM("Czy chcesz przepisać pozycje magazynowe?", "Magazyny", 4, 1);

                            if ((k == 6))
                            {
                                // Reservation runs only when magazyn is "30" and the second prompt
                                // returns 6; the copy at the next query runs either way.
                                if ((T[3] == "30"))
                                {
                                    l = ShowM("Czy chcesz wykonać od razu rezerwacje?", "Magazyny", 4, 1);

                                    if ((l == 6)) //Rezerwacyje
                                    {
                                        SqlSetCommand(" SELECT kraty.oferta_przepisz_rez_mag(:_id_kro_zlec::bigint,:_id_kpr::bigint,:_ilosc::smallint)");
                                        SqlAddParameterT<Int64>("_id_kro_zlec", TMM[0]);
                                        SqlAddParameterT<Int64>("_id_kpr", T[0]);
                                        SqlAddParameterT<Int16>("_ilosc", il);

                                        SqlOpenQuery();
                                        ID = ReadSelect();
                                        // The first column of the row returned by the SQL function
                                        // is shown as the message.
                                        ShowM(ID[0], "Kraty", 0, 0);

                                        GridRefresh("PRR01SPECMAG");
                                    }
                                }

                                SqlSetCommand(" SELECT kraty.oferta_przepisz_poz_mag(:_id_kro_zlec::bigint,:_id_kpr::bigint,:_ilosc::smallint)");
                                SqlAddParameterT<Int64>("_id_kro_zlec", TMM[0]);
                                SqlAddParameterT<Int64>("_id_kpr", T[0]);
                                SqlAddParameterT<Int16>("_ilosc", il);

                                SqlOpenQuery();
                                ID = ReadSelect();
                                ShowM(ID[0],"Kraty",0,0);

                                // This call refreshes PRR01SPEC, while the reservation branch
                                // refreshed PRR01SPECMAG.
                                GridRefresh("PRR01SPEC");
                            }
                            else
                            {
                                ShowM("Przepisanie niemożliwe, brak wypełnionej ilości do przepisania.", "Kraty", 0, 2);
                            }
                        }
                        else
                        {
                            ShowM("Przepisanie możliwe tylko z dokumentów przychodowych !!!", "Kraty", 0, 2);
                        }
                    }
            }
        }

    }
}
