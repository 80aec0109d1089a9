/*
 * Passes the ids selected in the SR01POZZALPOZ grid and the id_mg_velsavik record to the database
 * function mg.faktura_przepisz_poz_zaliczki, then stores a settlement status in tekst3 of the
 * SR01POZZAL row. On success the SR01POZ views are refreshed and the user picks full or partial
 * settlement.
 */
using System;
using System.Windows.Forms;
using System.Data.Common;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class BSR01POZZALPOZP : AlgorBase
    {
        public void A00()
        {
            st = GridSelRow("SR01POZZALPOZ");
            if (!IsEmpty(st))
            {
                T = ReadFieldPanel("SR01POZ", "id_mg_velsavik");
                T1 = ReadFieldPanel("SR01POZZAL", "id", "tekst3");

                // With no id_mg_velsavik on the SR01POZ panel, the id is taken from the
                // SR01VELSAVIK panel.
                if (IsEmpty(T[0]))
                    T = ReadFieldPanel("SR01VELSAVIK", "id");

                // An empty status is normalized to an empty string so the comparison below can
                // run.
                if (IsEmpty(T1[1]))
                    T1[1] = "";

                // A row already marked Rozliczona is refused until its status is changed.
                if (T1[1] == "Rozliczona")
                {
                    ShowM("Faktura rozliczona najpierw zmień status!", "Kraty",0, 2);
                    return;
                }

                SqlSetCommand("SELECT mg.faktura_przepisz_poz_zaliczki(:_id_mg_velsavik::bigint,:_id::text)");
                SqlAddParameterT<long>("_id_mg_velsavik", T[0]);
                SqlAddParameterT<String>("_id", st);

                SqlOpenQuery();

                TC = ReadSelect();
                // A non-empty first result value is shown as an error message, and nothing is
                // refreshed or updated.
                if (TC[0] != "")
                {
                    ShowM(TC[0], "Komunikat", 0, 2);
                    return;  
                }

                GridRefresh("SR01POZ");
                RefreshCounters("SR01POZ");
                RefreshPictureBox("SR01POZ");
                k = ShowM("Przepisanie zakończone. \n Czy zmienić status zaliczki na 'Rozliczona' ?", "Kraty", 4,1);

                // 6 is DialogResult.Yes; any other answer stores the partial status.
                if (k == 6)
                {
                    SqlSetCommand(" UPDATE mg_sprzedaz SET tekst3='Rozliczona' WHERE id=:_id_mg_sprz");
                    SqlAddParameterT<long>("_id_mg_sprz", T1[0]);
                    SqlOpenDml();
                    GridRefresh("SR01POZZAL", T1[0]);
                }
                else
                {
                    SqlSetCommand(" UPDATE mg_sprzedaz SET tekst3='Rozliczona częściowo' WHERE id=:_id_mg_sprz");
                    SqlAddParameterT<long>("_id_mg_sprz", T1[0]);
                    SqlOpenDml();
                    GridRefresh("SR01POZZAL", T1[0]);
                }
            }
            else
            {
                ShowM("Nie zaznaczono żadnego rekordu!", "Kraty", 0, 2);
            }
        }
    }
}
