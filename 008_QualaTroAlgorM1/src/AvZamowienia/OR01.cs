/*
 * Handles events of the ALGOR orders panel "OR01", which is backed by table mg_zam_wlasne. Each
 * check handler sets result to false to stop the action and usually shows a message through ShowM.
 * A04 compares the year picked in the toolbar with the module year. A06, A09 and A11 guard status
 * changes, supplier changes and deletes. A13 passes any of three combo changes to A41, which
 * refreshes the grid. A42 builds that grid's query from the same toolbar and combo values.
 */
using QualaTro.Algor.M1;
using System.Linq;

namespace QualaTro.Algor.M1.AvZamowienia
{
    /// <summary>
    /// Zamówienia ALGOR.
    /// </summary>
    public class OR01 : AlgorBase
    {

        public void A00()
        {
        }
        // A04 // wykonuje się po INSERT
        public void A04()
        {
            // wykonuje się po Insert

            rk = rokKal;

            rodz = GetToolStripValue("OR01", "OR01_rok_kal");
            // A "." from the toolbar means no year has been picked, so checking stops here.
            if (rodz == ".")
            {
                ShowM("Nie można dodać zamówienia. Najpierw wybierz rok ", "Komunikat", 0, 2);
                result = false;
                return;
            }
            // Both values are compared as strings, so rok 2024 and "2024" count as equal.
            if (ToString(rodz) != ToString(rk))
            {
                ShowM("Zamówienie jest dodawane przez inny rok modułowy niż wybrany w combie \n Rok Zmień rok w combie na " + ToString(rk), "Komunikat", 0, 2);
                result = false;
            }
        }

        public void A06()
        {
            TStatus = ReadField2("status");
            // A status of -1 marks an order that is locked for this action; A11 and the grid
            // colour in A42 use the same value.
            if (TStatus[0] == -1)
            {
                result = false;
            }
        }

        public void A09()
        {
            T1 = ReadFieldOld("id_kontr_perso");
            T2 = ReadField("id_kontr_perso", "id");

            // Only a changed supplier contact is checked, and it is refused while any
            // contact-person rows still point at this order.
            if (!Equals(T1[0], T2[0]))
            {
                SqlSetCommand(" SELECT id FROM mg_zam_wlasne_os_kontakt WHERE id_mg_zam_wlasne = :id_zam ");
                SqlAddParameterT<long>("id_zam", T2[1]);
                SqlOpenQuery();
                N = ReadSelect();
                if (IsSelect)
                {
                    ShowM("Przy zmianie 'Dostawcy' wykasuj najpierw pozycje 'Osoby do kontaktu'", "Komunikat", 0, 2);
                    result = false;
                }
            }
        }


        public void A10()
        {
            // A10 // wywoływana po rozwinięciu detalu

            TC = ReadField("id");

            // The second argument is passed as null, so the database function gets only the order
            // id.
            SqlSetCommand(" SELECT zam.zam_wlasne_cena(:_id_mg_zam::bigint, null::bigint )");

            SqlAddParameterT<long>("_id_mg_zam", TC[0]);
            SqlOpenQuery();
            ZZ = ReadSelect();
        }
        // A11 // wywoływana przed kasowaniem detalu
        public void A11()
        {
            T = ReadField2("id", "status");
            // An order with status -1 is refused before the database lookup runs.
            if (T[1] == -1)
            {
                result = false;
                return;
            }

            // exists() always returns one boolean row, so TP[0] is true exactly when the order
            // still has lines.
            SqlSetCommand(" SELECT exists (select 1 FROM mg_zam_wlasne_poz WHERE id_mg_zam_wlasne = :_id)");
            SqlAddParameter("_id", T[0]);
            SqlOpenQuery();
            TP = ReadSelect();
            if (TP[0])
            {
                ShowM("Wykasuj najpierw pozycje zamówienia", "Komunikat", 0, 2);
                result = false;
            }
        }

        public void A13()
        {
            // A13 // wywoływana po zmianie wartości combo

            if (Combo == "OR01_id_mg_zam_rejestry")
            {
                A41();
            }
            if (Combo == "CBZAMWLASNE")
            {
                A41();
            }
            if (Combo == "OR01_rok_kal")
            {
                A41();
            }
        }

        public void A16()
        {
            // A16 // wywoływana po kliknięciu przycisku w spec panelu
            if (SpecPanelName == "OR01PZ1")
            {
                T = ReadField("potwierdzone");
                // Only confirmed orders may start OR01PZ1; otherwise its routine 1 is not run.
                if (!T[0])
                {
                    ShowM("Zamówienie nie jest potwierdzone", "Komunikat", 0, 2);
                    result = false;
                }
                else
                    RunAlgor("OR01PZ1", 1);
            }

            if (SpecPanelName == "OP03DUBEL")
            {
                // As OR01PZ1 and OP03GZAM1, the panel's own routine 1 prepares it: OP03DUBEL
                // duplicates the chosen orders' lines.
                masterpanelname = "OP03DUBEL";
                RunAlgor("OP03DUBEL", 1);
            }
            if (SpecPanelName == "OP03GZAM1")
            {
                // Unlike OP03DUBEL, this panel names OR01 as its master before its routine 1 runs.
                masterpanelname = "OR01";
                RunAlgor("OP03GZAM1", 1);
            }

        }


        public void A41()
        {
            // odświeżanie grida       
            GridRefresh("OR01");
        }

        public void A42()
        {
            // The first matching branch sets the row colour. Status -1 gives 11. A confirmed order
            // with status null, 0 or 1 and a past reservation date gives 14, ahead of status 1's
            // 13; a null date counts as 2099-01-01, so it never matches. Status 2, 3 or 4 gives 2,
            // and any other row gives 0.
            select = " *,case when coalesce(status,0)=-1 then 11 when potwierdzone and coalesce(status,0)<2 and coalesce(d_rezerwacji,'2099-01-01' :: date)<now() :: date then 14\t when status=1 then 13  when status=2 or status=3 or status=4 then 2  else 0 end  as f_icolor ";
            from = "  mg_zam_wlasne ";
            rr = GetToolStripValue("OR01", "OR01_rok_kal");
            rej = GetToolStripValue("OR01", "OR01_id_mg_zam_rejestry");
            // The combo's value is added to the WHERE clause unchanged as the last condition.
            cb = ReadCombo("CBZAMWLASNE");
            where = " id_mg_zam_rejestry=':rej' AND rok_kal::text~':rr'  and " + cb;
            where = Replace(where, ":rej", Replace(ToString(rej), "'", "''"));
            where = Replace(where, ":rr", Replace(ToString(rr), "'", "''"));
            // Single quotes in the register and year are doubled before they replace the
            // placeholders. The year is matched with the regex operator ~, so "24" also matches
            // 2024.
            order = " rok_kal,numer";
            GridSelect(select, from, where, "", "", "", order);
        }

    }
}
