/*
 * Performs a year-end closing in the accounting module. It stops in an archived month and unless
 * the second password check passes, then requires a branch row and a cost declaration with value
 * 10. When that declaration is flagged as blocking, a statistics function can still stop the
 * closing. It then fills the document fields and calls the database closing function with the
 * selected kind.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKK01ZO : AlgorBase
    {
        public void A00()
        {
            TN = RMArchiw("F1",rok,mc);
            if (TN)
            {
                ShowM("W miesiącu archiwalnym nie można wykonać zamknięcia roku !",
               "Komunikat", 0, 2);
                return;
            }

            b = Haslo2();
            if (!b)
                return;

            SqlSetCommand(" SELECT id FROM ks_oddzial LIMIT 1 ");
            SqlOpenQuery(2);
            // TO[0] holds the first branch id found. An empty value means no branch is declared,
            // so nothing is written.
            TO = (object[])ReadSelect(2);
            if (IsEmpty(TO[0]))
            {
                ShowM("Brak deklaracji oddziału w tabeli ks_oddzial skontaktuj się z serwisem !",
               "Komunikat", 0, 2);
                return;
            }

            SqlSetCommand(" SELECT sd, blokada FROM ks_ko_combo_koszt WHERE v='10' ");
            SqlOpenQuery(1);
            TW = (object[])ReadSelect(1);
            if (IsSelect)
            {
                // The statistics check runs only when the declaration's blocking flag is set. A
                // result of "1" or "2" stops the closing, and any other result lets it continue.
                if (TW[1])
                {
                    SqlSetCommand(" SELECT iksys.ks_koszt_statystyki(:rokKal::int2,:mcKal::int2,:ksiegi::int2) ");
                    SqlOpenQuery(0);
                    ST = (object[])ReadSelect(0);
                    if (ST[0] == "1")
                    {
                        ShowM("Rozliczenie zablokowane - Występują dowody niezgodne ",
                            "Księgowość", 0, 3);
                        return;
                    }
                    if (ST[0] == "2")
                    {
                        ShowM("Rozliczenie zablokowane - Występują dowody puste",
                            "Księgowość", 0, 3);
                        return;
                    }
                }
                if (IsEmpty(TW[0]))
                {
                    ShowM("Brak deklaracji symbolu dowodu dla algorytmu Value=10 !",
                            "Komunikat", 0, 2);
                    return;
                }

                ProgressStart();

                aaa = id_users_mc;

                d_ksi = Data();
                ZSINIT("d_dowodu", d_ksi);

                ZSINIT(aaa);
                ZSINIT("id_ks_oddzial", TO[0]);
                ZSINIT("sdowo", TW[0]);
                // Only the "_rodz" parameter is bound here, using the first value of the "rodzaj"
                // field.
                T = (object[])ReadField2("rodzaj");
                SqlSetCommand(" SELECT koszt.zamkniecie(:_rodz::character varying,:rok::int2,:ksiegi::int2)");
                SqlAddParameterT<string>("_rodz", T[0]);
                SqlOpenDml();

                ProgressStop();
                return;
            }
            // This message is reached only when the query for the value-10 declaration returned no
            // row.
            ShowM("Brak deklaracji algorytmu zamknięcia roku Value=10 !",
               "Komunikat", 0, 2);
        }
    }
}
