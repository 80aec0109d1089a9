/*
 * Handlers for the OR02NAP form. A00 follows the master repair order to its order register and
 * shows the four currency columns only when that register's sales register has b_waluty set. A01
 * and A03 allow editing of the OR02SPEC panel only at status 1. A04 and A06 refuse adding or
 * editing by setting result to false. The handlers share the inherited fields Tid, TW, TStatus,
 * TF, status and b, and each handler reloads the ones it reads.
 */
using System.Linq;

namespace QualaTro.Algor.M1.AvZamowienia
{
    public class OR02NAP : AlgorBase
    {
        public void A00()
        {
            Tid = (ReadFieldMaster2(new string[] { "id" }));
            // Links repair order to repair register to order register by matching register codes;
            // the left joins still return a row when a link is missing, leaving c.id null.
            s1 = @"
            	    select c.id
                    from na_zlec_naprawy a
                    left join na_zlec_rejestry b on b.id = a.id_na_zlec_rejestry
                    left join mg_zam_rejestry c on b.rejestr = c.rejestr
                    where a.id = :id_rej
               ";
            SqlSetCommand(s1);
            SqlAddParameter("id_rej", Tid[0]);
            SqlOpenQuery(0);
            TW = (ReadSelect(0));
            // A null id becomes 0 and is passed as a long to the next query.
            id_rz = Coalesce(TW[0], 0);

            s1 = @"
            	SELECT coalesce(b_waluty,false)
            	FROM mg_zam_rejestry zam
            	JOIN mg_rejestry sp ON sp.id = zam.id_mg_rejestry AND zam.id = :id_rej
               ";
            SqlSetCommand(s1);
            SqlAddParameterT<long>("id_rej", id_rz);
            SqlOpenQuery(0);
            TW = (ReadSelect(0));
            // When IsSelect is false the columns are hidden just as for a false b_waluty, so they
            // are shown only when both hold.
            if (IsSelect)
            {
                if (TW[0]) {
                    HideColumn("OR02NAP", "id_ks_waluta", false);
                    HideColumn("OR02NAP", "data_kurs", false);
                    HideColumn("OR02NAP", "nr_tabeli", false);
                    HideColumn("OR02NAP", "kurs", false);
                }
                else
                {
                    HideColumn("OR02NAP", "id_ks_waluta", true);
                    HideColumn("OR02NAP", "data_kurs", true);
                    HideColumn("OR02NAP", "nr_tabeli", true);
                    HideColumn("OR02NAP", "kurs", true);
                }
            }
            else
            {
                HideColumn("OR02NAP", "id_ks_waluta", true);
                HideColumn("OR02NAP", "data_kurs", true);
                HideColumn("OR02NAP", "nr_tabeli", true);
                HideColumn("OR02NAP", "kurs", true);
            }


            RefreshCounters("OR02SPEC");
        }

        public void A01()
        {
            TStatus = (ReadField(new string[] { "status" }));
            status = Coalesce(TStatus[0], 0);
            // Only status 1 allows editing; a null status becomes 0 and locks the panel.
            b = (status == 1);
            PanelEdycja("OR02SPEC", b, b, b);
            RefreshCounters("OR02NAP");
        }

        public void A03()
        {
            TStatus = (ReadField(new string[] { "status" }));
            status = Coalesce(TStatus[0], 0);
            b = (status == 1);
            // Unlike A01, also sets the form's own edit state from the same status flag.
            Edycja(true, b, b);
            PanelEdycja("OR02SPEC", b, b, b);
            RefreshCounters("OR02NAP");
        }

        public void A04()
        {
            TF = (ReadFieldMaster(new string[] { "id_mg_sprzedaz" }));
            // A filled id_mg_sprzedaz on the master record blocks adding, and result is set to
            // false.
            if (!IsEmpty(TF[0]))
            {
                ShowM("Nie można dodawać rekordu. Wystawiona faktura", "Komunikat", 0, 2);
                result = false;
            }
        }

        public void A06()
        {
            TStatus = (ReadField(new string[] { "status" }));
            status = Coalesce(TStatus[0], 0);
            b = (status == 1);
            // No return follows, so the id_mg_sprzedaz check below still runs and may show its
            // message even after the status check has failed.
            if (!b)
            {
                PanelEdycja("OR02SPEC", b, b, b);
                result = false;
            }

            TF = (ReadFieldMaster(new string[] { "id_mg_sprzedaz" }));
            if (!IsEmpty(TF[0]))
            {
                ShowM("Nie można poprawiać rekordu. Wystawiona faktura", "Komunikat", 0, 2);
                result = false;
            }
        }
    }
}
