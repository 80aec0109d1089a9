/*
 * Toggles the selected person's contractor status in ka_perso between "P" and "A" after a
 * confirmation dialog. It then adjusts the aktyw flag of the person's Z bank accounts in
 * ks_rach_bank, subject to a company-wide flag. The grid and the HR02 view are updated from the
 * same status statement.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Kadry
{
  public class BHR14S : AlgorBase
    {
    public void A00()
      {
        // When RecCount returns zero, nothing runs.
        il = RecCount();
        if (il > 0)
          {
            // kod startowy

            p1 = "";
            p2 = "";
            p3 = "";
            p4 = "";

            T = ReadField("id_ka_perso");

            // The fifth column is a company-wide flag taken from the first firma row, defaulting
            // to true when null; it later gates every bank-account update.
            SqlSetCommand(" SELECT zlec, prac, nazwisko, imie, (select coalesce(rorblok,true) from firma limit 1) FROM ka_perso WHERE id = :_id ");
            SqlAddParameter("_id", T[0]);
            SqlOpenQuery(); TGrid = ReadSelect();

            // A person with a prac value but no contractor status is rejected; when both are
            // empty, the code falls through to the restore branch.
            if (IsEmpty(TGrid[0]) && !IsEmpty(TGrid[1]))
              {
                // Funkcja 'Zmiana statusu' dotyczy tylko zleceniobiorców."
                ShowM("Funkcja 'Zmiana statusu' dotyczy tylko zleceniobiorców.", "Kadry", 0, 2);
                return;
              }
            else

            if (TGrid[0] == "P")
              {
                p1 = "Czy przenieść zleceniobiorcę " + TGrid[2] + " " + TGrid[3] + " do archiwum?";
                p2 = "A";
                p3 = "Zleceniobiorca " + TGrid[2] + " " + TGrid[3] + " został przeniesiony do Archiwum";
                p4 = "true";
              }
            else
              {
                p1 = "Czy przywrócić zleceniobiorcę " + TGrid[2] + " " + TGrid[3] + " do aktywnych?";
                p2 = "P";
                p3 = "Zleceniobiorca " + TGrid[2] + " " + TGrid[3] + " został przywrócony do Aktywnych";
                p4 = "false";
              }


            x = ShowM(p1, "Kadry", 4, 1);
            // Data changes only when ShowM returns 6; any other answer leaves everything
            // untouched.
            if (x == 6)
              {
                SqlSetCommand(" UPDATE ka_perso SET zlec = '" + p2 + "' WHERE id = :idd ");
                SqlAddParameter("idd", T[0]);
                SqlOpenDml();

                s1 = " UPDATE ka_perso SET zlec = '" + p2 + "' WHERE id = :id ";
                sT = Tabl(s1);
                GridAction("D", "U", s1);
                GridRefresh("HR02", T[0]);

                // Restore path: TGrid[4] is appended as a literal condition, so the count can be
                // nonzero only while the company flag is true.
                if (p4 == "false")
                  { s8 = " select COUNT(*) FROM ks_rach_bank rb where id_ka_perso = :idd AND zlepr = 'Z' and rb.aktyw = 'true' and " + TGrid[4];
                    SqlSetCommand(s8);
                    SqlAddParameter("idd", T[0]);
                    SqlOpenQuery(73); TKontrIL = ReadSelect(73);


                    if (TKontrIL[0] > 0)
                      {
                        id_per = T[0];
                        /// ListaRachBank
                        sel_com = "SELECT rb.id as v,rb.bank1||'-'||rb.bank2||'-'||rb.bank3 as k FROM ks_rach_bank rb where rb.id_ka_perso = '" + id_per + "' and zlepr = 'Z' order by lp";

                        // tabela receives the id (the v column) of the account chosen in the combo
                        // box.
                        tabela = MyInputBox("ComboBox", "Zleceniobiorca posiada rachunki bankowe \n-wybierz właściwy aby go aktywować", "", sel_com);


                        // Cancelling here skips the success message.
                        if (tabela == "Cancel" || IsEmpty(tabela)) { return; }

                        SqlSetCommand(" UPDATE ks_rach_bank SET aktyw = '" + p4 + "' WHERE id = :idd");

                        SqlAddParameterT<long>("idd", tabela);

                        SqlOpenDml();

                      }

                    ShowM(p3, "Kadry", 0, 0);
                    return;
                  }

                // Archive path: every Z account whose aktyw differs from p4 is updated in one
                // statement.
                if (TGrid[4])
                  { SqlSetCommand(" UPDATE ks_rach_bank SET aktyw = '" + p4 + "' WHERE id_ka_perso = :idd and zlepr = 'Z' and aktyw <> '" + p4 + "' ");
                    SqlAddParameter("idd", T[0]);
                    SqlOpenDml();
                  }

                ShowM(p3, "Kadry", 0, 0);
              }
          }
      }
  }
}
