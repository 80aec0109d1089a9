/*
 * Holds three algorithm steps that share the base class's fields T, TP, S and result. A10 appends
 * a foreign order item id to a cost estimate row. A11 checks a database permission for the
 * project, stops with a message if it is denied, and otherwise runs step 40 when a row is
 * selected. A37 only sets report and printer names.
 */
using System.Data.SqlClient;
using System.Security.Cryptography;

namespace QualaTro.Algor.M1.MelvaRia
{
    public partial class PRO01ZAMN2 : AlgorBase
    {
        // dodanie obcego przedmiotu zamówienia
        public void A10()
        {
            T                               = ReadField("id", "id_table");
            // The || operator appends T[0] to the existing array of the row whose id is T[1], and
            // repeated ids are not checked.
            SqlSetCommand(" UPDATE produkcja.kosztorys"
                            + " SET id_mg_zam_obce_poz=id_mg_zam_obce_poz||array[:_idz::bigint]"
                            + " WHERE id = :_idk::bigint ");
            SqlAddParameterT<long>("_idz", T[0]);
            SqlAddParameterT<long>("_idk", T[1]);
            SqlOpenDml();
        }

        // sprwadznie uprawnień typów zdefiniowanych w badu projektu
        public void A11()
        {
            // id projektu
            TP                              = ReadFieldPanel("PRO00", "id");
            SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text) ");
            SqlAddParameterT<string>("_id", TP[0]);
            SqlOpenQuery();
            S                               = ReadSelect();
            // A false first value ends the step with result false, so step 40 is skipped.
            if (!S[0])
            {
                ShowM("Projekt zamknięty", "Komunikat");
                result                      = false;
                return;
            }
            T                               = ReadFieldPanel("PRO01ZAMN1", "id");
            idprojekt                       = T[0];
            // idprojekt is assigned even when empty, but step 40 runs only for a selected id.
            if (!IsEmpty(T[0]))
            {
                RunAlgor("PRO01ZAMN2", 40);
            }
        }

        // Drukowanie kwitka
        public void A37()
        {
            raportDruk                      = "BPRO01ZZAM2KK";
            drukarkaName                    = "ZEBRA_PROGRAMISCI";
        }
    }
}
