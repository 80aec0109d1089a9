/*
 * Manages a panel of order lines under the parent panel PRO01ZAM1. A01 reads the register chosen
 * on the parent and shows one of two column sets. A02 offers to create the order when the
 * temporary order still has status 0. A04, A06 and A11 refuse changes once the parent's status
 * field is filled. A05 writes back the five link fields that A03 or A04 read into T1, so it must
 * run after one of them.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MelvaRia
{
    public class PRO01ZAM2 : AlgorBase
    {

        /* pobranie nazw dokumentu */

        public void A01()
        {
            TRP = ReadFieldPanel("PRO01ZAM1", "id_mg_zam_rejestry");
            SqlSetCommand(" SELECT rejestr FROM mg_zam_rejestry WHERE id = :id_r ");
            SqlAddParameterT<long>("id_r", TRP[0]);
            SqlOpenQuery();
            TR = ReadSelect();
            // With no matching register row, TR becomes Tabl(""), so the "STA" test below takes
            // the else branch instead of reading a missing row.
            if (!IsSelect) { TR = Tabl(""); }
            TName1 = Tabl("id_mg_magazyny", "id_mg_slin", "nazwa", "id_mg_przeliczniki", "ilosc_przel", "id_mg_jmiar", "ilosc");
            TName2 = Tabl("x_1", "y_1", "z_1", "obrobka_1", "fi_1");

            // For "STA", the x/y/z, obrobka and fi columns stay visible and the warehouse, name
            // and quantity columns are hidden; any other register code gets the reverse.
            if (TR[0] == "STA")
            {
                HideColumnPanel("PRO01ZAM2", true, TName1);
                HideColumnPanel("PRO01ZAM2", false, TName2);
            }
            else
            {
                HideColumnPanel("PRO01ZAM2", false, TName1);
                HideColumnPanel("PRO01ZAM2", true, TName2);
            }

            T = ReadField("id_kontr_perso", "name_table", "id_table");
        }

        /* blokada wyjścia z okna ze względu na to jest kosztorys z automatu mimo że pusty */

        public void A02()
        {
            // Coalesce treats a NULL status as 0, so such a row also triggers the prompt; an empty
            // temp_zam never prompts.
            SqlSetCommand(" select coalesce(status,0) from temp_zam limit 1");
            SqlOpenQuery();
            S = ReadSelect();
            if (IsSelect && S[0] == 0)
            {
                k = ShowM("Zamówienie nie zostało zapisane czy zapisać ?", "Komunikat", 4, 2);
                if (k == 6)
                {
                    SqlSetCommand(" SELECT produkcja.create_zamowienie(''::text,1) ");
                    SqlOpenQuery();
                    KOM = ReadSelect();
                    // A non-empty text returned by create_zamowienie is shown to the user, and
                    // PRO01 is refreshed after every confirmed creation.
                    if (KOM[0] != "")
                    {
                        ShowM(KOM[0], "Komunikat", 0, 2);
                    }
                    GridRefresh("PRO01");
                }
            }
        }

        public void A03()
        {
            T1 = ReadField("id_kontr_perso", "name_table", "id_table", "material_1", "obrobka_1");
        }

        public void A04()
        {
            T = ReadFieldPanel("PRO01ZAM1", "status");
            if (!IsEmpty(T[0]))
            {
                ShowM("Zapisanych zamówień nie można już tutaj poprawiać", "Komunikat", 0, 2);
                result = false;
            }
            T1 = ReadField("id_kontr_perso", "name_table", "id_table", "material_1", "obrobka_1");


            // This check runs even if the status check already set result to false, so both
            // messages can appear in turn.
            if (IsEmpty(T1[0]))
            {
                ShowM("Uruchom jeszcze raz generowanie zamówień - W tej chwili brak powiązania z pozycją kosztorysu", "Komunikat", 0, 2);
                result = false;

            }
        }

        public void A05()
        {
            // The T1 indexes follow the ReadField argument order in A03 and A04, so the five names
            // and positions must stay in step.
            SaveField("id_kontr_perso", T1[0], "name_table", T1[1], "id_table", T1[2], "material_1", T1[3], "obrobka_1", T1[4]);
        }

        public void A06()
        {
            T = ReadFieldPanel("PRO01ZAM1", "status");
            if (!IsEmpty(T[0]))
            {
                ShowM("Zapisanych zamówień nie można już tutaj poprawiać", "Komunikat", 0, 2);
                result = false;
            }
        }

        public void A11()
        {
            T = ReadFieldPanel("PRO01ZAM1", "status");
            if (!IsEmpty(T[0]))
            {
                ShowM("Zapisanych zamówień nie można już tutaj kasować", "Komunikat", 0, 2);
                result = false;
            }
        }

    }
}
