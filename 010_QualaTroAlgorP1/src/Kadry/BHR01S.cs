/*
 * Moves the employee selected in the grid between active status 'P' and archive status 'A' after a
 * confirmation dialog. It reads the status, number, name and a firm-wide flag for the selected id.
 * From these it fills p1 (question), p2 (target status), p3 (final message) and p4 (value later
 * written to aktyw). Archiving is blocked while any contract in ka_umowy has no end date. After
 * the update the grid is refreshed according to the HR01 toolstrip filter, and ks_rach_bank rows
 * of zlepr 'P' are updated depending on the direction and the firm flag.
 */
namespace QualaTro.Algor.P1.Kadry
{
    public class BHR01S : AlgorBase
    { // BHR01S.cs algor
        public void A00()
        {// przesunięcie pracownika aktywny <-> archiwum
            // Nothing happens when the grid has no rows; T[0] is the id of the current row.
            il = RecCount();
            if (il > 0)
            {
                umowa = true; p1 = ""; p2 = ""; p3 = ""; p4 = "";
                T = ReadField("id");
                com = GetToolStripValue("HR01", "HR01_prac");
                // The fifth column takes rorblok from one firma row, defaulting to true when null,
                // and later gates the bank-account updates.
                SqlSetCommand(" SELECT prac, nr_prac, nazwisko, imie, (select coalesce(rorblok, true) from firma limit 1) FROM ka_perso WHERE id = :_id ");
                SqlAddParameter("_id", T[0]); SqlOpenQuery();
                TGrid = ReadSelect();
                // Only 'P' counts as active; any other status leads to restoration.
                if (TGrid[0] == "P")
                {
                    p1 = "Czy przenieść pracownika " + TGrid[1] + " " + TGrid[2] + " " + TGrid[3] + " do archiwum?";
                    p2 = "A";
                    p3 = "Pracownik " + TGrid[1] + " " + TGrid[2] + " " + TGrid[3] + " został przeniesiony do Archiwum";
                    p4 = "true";
                    // sprawdzenie czy zakończono umowy w kadrach
                    SqlSetCommand(" SELECT count(*) FROM ka_umowy WHERE id_ka_perso = :idd AND d_end is null");
                    SqlAddParameter("idd", T[0]); SqlOpenQuery(); TUMOWY = ReadSelect();
                    // One open contract (d_end null) is enough to set umowa false, so the update
                    // is skipped and p3 becomes the warning shown with ShowM's last argument 2.
                    if (TUMOWY[0] != 0)
                    {
                        umowa = false;
                        p3 = "Proszę najpierw uzupełnić datę zwolnienia w rejestrze umów osobowych";
                    }
                }
                else
                {
                    p1 = "Czy przywrócić pracownika " + TGrid[1] + " " + TGrid[2] + " " + TGrid[3] + " do aktywnych?";
                    p2 = "P";
                    p3 = "Pracownik " + TGrid[1] + " " + TGrid[2] + " " + TGrid[3] + " został przywrócony do Aktywnych";
                    p4 = "false";
                }
                x = ShowM(p1, "Pracownicy", 4, 1);
                // No change is made unless ShowM returns 6.
                if (x == 6)
                {
                    if (umowa)
                    {
                        // The :id placeholder is left for Tabl and GridAction to fill.
                        s1 = " UPDATE ka_perso SET prac = '" + p2 + "' WHERE id = :id ";
                        sT = Tabl(s1);
                        // The toolstrip filter decides the grid action: with 'P' or 'A' selected,
                        // the moved row is given the "D" action; with '.', it gets "U".
                        if (com == "P" || com == "A")
                            GridAction("D", "U", s1);
                        if (com == ".")
                            GridAction("U", "U", s1);
                        if (p4 == "false")
                        {
                            // The firm flag is appended as the last condition, so the count is
                            // zero whenever that flag is false.
                            s8 = "select COUNT(*) FROM ks_rach_bank rb where id_ka_perso = :idd and zlepr = 'P' and " + TGrid[4];
                            SqlSetCommand(s8);
                            SqlAddParameter("idd", T[0]);
                            SqlOpenQuery(73);
                            TKontrIL = ReadSelect(73);
                            // The user picks one account; cancelling or choosing nothing returns
                            // before the success message, after the status update has already run.
                            if (TKontrIL[0] > 0)
                            {
                                id_per = T[0];
                                sel_com = " SELECT rb.id as v, coalesce(case when rb.prefix = 'PL' then null else rb.prefix end||' ','')||rb.bank1||' '||string_format(rb.bank2,'xxxx xxxx')||' '||string_format(rb.bank3,'xxxx xxxx xxxx xxxx') as k \r\n" +
                                    "                                             FROM ks_rach_bank rb \r\n" +
                                    "                                             WHERE rb.id_ka_perso = '" + id_per + "' AND rb.zlepr = 'P' ORDER BY lp ";
                                tabela = MyInputBox("ComboBox", " Pracownik posiada rachunki bankowe. \n Wybierz właściwy rachunek aby go aktywować", "", sel_com);
                                if (tabela == "Cancel" || IsEmpty(tabela))
                                    return;
                                // wybrano rachunek do aktywacji
                                SqlSetCommand(" UPDATE ks_rach_bank SET aktyw='" + p4 + "' WHERE id = :idd");
                                SqlAddParameterT<long>("idd", tabela); SqlOpenDml();
                            }
                            ShowM(p3, "Kadry", 0, 0);
                            return;
                        }
                        // When archiving with the firm flag true, every 'P' account of the person
                        // whose aktyw differs from p4 gets p4, i.e. 'true'.
                        if (TGrid[4])
                        {
                            SqlSetCommand(" UPDATE ks_rach_bank SET aktyw = '" + p4 + "' WHERE id_ka_perso = :idd and zlepr = 'P' and aktyw<>'" + p4 + "' ");
                            SqlAddParameter("idd", T[0]); SqlOpenDml();
                        }
                        ShowM(p3, "Kadry", 0, 0);
                        return;
                    }
                    ShowM(p3, "Kadry", 0, 2);
                }
            }
        }
    }
}
