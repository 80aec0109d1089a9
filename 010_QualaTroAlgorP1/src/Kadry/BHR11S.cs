/*
 * Toggles the selected employee between status 'P' and 'A' after a Yes/No prompt and adjusts the
 * active flag on their bank accounts. A00 reads the employee row, prepares the question, target
 * status, flag value and result message, and refuses archiving while any contract lacks an end
 * date. On Yes it updates ka_perso, then sets aktyw on one chosen account or on all matching
 * accounts, and refreshes the HR01 and HR11 grids.
 */
using System;
using System.Windows.Forms;

using Microsoft.CSharp.RuntimeBinder;

using QualaTro.Algor;

namespace QualaTro.Algor.P1.Kadry
{ 
public class BHR11S : AlgorBase
{
  public void A00()
  {
     il = RecCount();
     if (il > 0)
     {
        p1 = "";  p2 = "";  p3 = "";  p4 = ""; umowa=true;
        T = ReadField("id_ka_perso");
        // The fourth column is rorblok from one firma row, defaulting to true; it gates the
        // bank-account updates below.
        SqlSetCommand(@" SELECT prac, nazwisko, imie, (select coalesce(rorblok,true) from firma limit 1) FROM ka_perso WHERE id = :_id ");
        SqlAddParameter("_id", T[0]);
        SqlOpenQuery();
        TGrid = ReadSelect();
      //------------------------------------------------ OPEN
        if (TGrid[0] == "P")
           {
            p1 = "Czy przenieść pracownika " + TGrid[1] + " " + TGrid[2] + " do archiwum?";
            p2 = "A";
            p3 = "Pracownik " + TGrid[1] + " " + TGrid[2] + " został przeniesiony do Archiwum";
            // p4 is the text written into ks_rach_bank.aktyw, and the value "false" also selects
            // the restore branch later.
            p4 = "true";
            //-------------------------------------------------- 2
            SqlSetCommand(@" SELECT count(*) FROM ka_umowy WHERE id_ka_perso=:idd AND d_end is null ");
            SqlAddParameter("idd", T[0]);
            SqlOpenQuery();
            TUMOWY = ReadSelect();

            //--------------------------------------------------- wypowiedzenie
            if (Convert.ToInt32(TUMOWY[0]) > 0)
            {
               // An open contract (d_end null) blocks the change: umowa=false makes the confirmed
               // path show only this message.
               umowa = false;
               p3 = "Proszę najpierw uzupełnić datę zwolnienia w rejestrze umów osobowych";
            }
           }
        else
           {
            p1 = "Czy przywrócić pracownika " + TGrid[1] + " " + TGrid[2] + " do aktywnych?";
            p2 = "P";
            p3 = "Pracownik " + TGrid[1] + " " + TGrid[2] + " został przywrócony do Aktywnych";
            p4 = "false";
           }
        //-------------------------------------------------------- akcja OPEN/ClOSE
        x = ShowM(p1,"Pracownicy",4,1);
        // 6 is the Yes result of the prompt; any other answer skips the updates.
        if ((int)x == 6)
        {
           if (umowa)
           {
              SqlSetCommand(" UPDATE ka_perso SET prac='" + p2 + "' WHERE id = :idd ");
              SqlAddParameter("idd", T[0]);
              SqlOpenDml();
              if ((string)p4 == "false")
              {
                // TGrid[3] is appended as SQL text, so a false flag makes the count zero and skips
                // the account choice.
                s8 = "\tselect COUNT(*) FROM ks_rach_bank rb where id_ka_perso=:idd AND zlepr='P' and rb.aktyw='true' and "
                   + TGrid[3];
                SqlSetCommand(s8);
                SqlAddParameter("idd", T[0]);
                SqlOpenQuery(73);
                TKontrIL = ReadSelect(73);
                if (Convert.ToInt32(TKontrIL[0]) > 0)
                {
                      id_per = T[0];
                      sel_com = "SELECT rb.id as v,rb.bank1||'-'||rb.bank2||'-'||rb.bank3 as k FROM ks_rach_bank rb where rb.id_ka_perso='" + id_per + "' and zlepr='P' order by lp";
                      tabela = MyInputBox("ComboBox", "Pracownik posiada rachunki bankowe \n-wybierz właściwy aby go aktywować", "", sel_com);
                      // Cancel or an empty choice returns after the status update has already run,
                      // so no grid refresh or result message follows.
                      if(tabela == "Cancel" || IsEmpty(tabela)){return;}

                      SqlSetCommand(" UPDATE ks_rach_bank SET aktyw='" + p4 + "' WHERE id = :idd");
                      SqlAddParameterT<long>("idd", tabela);
                      SqlOpenDml();
                }
              }
              else
              {
                if (TGrid[3])
                {
                  SqlSetCommand(" UPDATE ks_rach_bank SET aktyw='" + p4 + "' WHERE id_ka_perso = :idd and zlepr='P' and aktyw<>'" + p4 + "' ");
                  SqlAddParameter("idd", T[0]);
                  SqlOpenDml();
                }
              }

              GridRefresh("HR01");                             //odświeżam, aby nie wyszły blędy joinów na grid'cie HR11
              GridRefresh("HR11", T[0]);
              ShowM(p3,"Kadry",0,0);
           }
            else { ShowM(p3,"Kadry",0,2); }
        }
     }
    // Both forms refresh on every path that reaches here, including no record, No, or a blocked
    // archive.
    GridRefreshForm("Kadry","HR11");
    GridRefreshForm("Kadry","HR01");
  }
}
}
