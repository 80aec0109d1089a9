/*
 * Toggles a contractor record in ka_perso between active ("P") and archived ("A") after the user
 * confirms, and adjusts the person's contractor bank accounts (zlepr = 'Z') in ks_rach_bank to
 * match. The id of the selected row drives every query, and the company-wide rorblok flag read
 * with the person decides whether accounts are touched. Archiving can mark all of the person's
 * accounts at once. Restoring instead lets the user pick one account to reactivate.
 */
using System.Linq;

namespace QualaTro.Algor.P1.Kadry
{
    /// <summary>
    /// Zmiana cechy Zleceniobiorcy
    /// </summary>
    public class BHR02S : AlgorBase
    {
        public void A00()
        {
            // Nothing runs when RecCount() returns zero or less.
            il = RecCount();
            if (il > 0)
            {
                
                // All four texts are reset before each run so a value from an earlier call cannot
                // leak into this one.
                p1 = "";
                p2 = "";
                p3 = "";
                p4 = "";
                //id
                T = (object[])ReadField("id");
                //Kod ustawienia
                com = GetToolStripValue("HR02", "HR02_zlec");
                //sprawd zlec i nazwisko zleceniobiorcy !!!!!!!!!!!!!!! 09.03.2011
                // UWAGA nie filtrować na Arch bo transkacja Akt
                SqlSetCommand(@" SELECT zlec, nr_zlec, nazwisko, imie, (select coalesce(rorblok, true) from firma limit 1) FROM ka_perso WHERE id = :_id ");
                // T[0] is the id of the selected record; the same value is bound in every later
                // query.
                SqlAddParameter("_id", T[0]);
                SqlOpenQuery();
                TGrid = (object[])ReadSelect();
                // Only "P" leads to archiving; any other zlec value, "A" included, takes the
                // restore branch and ends as "P".
                if (TGrid[0] == "P")
                {
                    p1 = "Czy przenieść zlecebiobiorcę " + TGrid[1] + " " + TGrid[2] + " " + TGrid[3] + " do archiwum?";
                    p2 = "A";
                    p3 = "Zleceniobiorca " + TGrid[1] + " " + TGrid[2] + " " + TGrid[3] + " został przeniesiony do Archiwum";
                    // Archiving passes "true": aktyw set marks a blocked account (the bank files
                    // take aktyw = false as the one in use); restoring passes "false" to clear it.
                    p4 = "true";
                }
                else
                {
                    p1 = "Czy przywrócić zleceniobiorcę " + TGrid[1] + " " + TGrid[2] + " " + TGrid[3] + " do aktywnych?";
                    p2 = "P";
                    p3 = "Zleceniobiorca " + TGrid[1] + " " + TGrid[2] + " " + TGrid[3] + " został przywrócony do Aktywnych";
                    p4 = "false";
                }

                //Pytanie ----------- ======================= 
                x = this.ShowM(p1, "Kadry", 4, 1);
                //--------- Prześlij -----------------------
                if (x == 6)
                {
                    // p2 is one of two fixed letters, so the status is placed into the SQL text
                    // while the id stays a parameter.
                    s1 = " UPDATE ka_perso SET zlec = '" + p2 + "' WHERE id = :id ";
                    sT = Tabl(s1);
                    // A com value other than "P", "A" or "." sends no GridAction at all.
                    if (com == "P" || com == "A") GridAction("D", "U", s1); //NIE WYSYŁAJ GDY TRANSAKCJA DOWOLNA
                    if (com == ".") GridAction("U", "U", s1);//DOWOLNA TERAZ 10.11.2017


                    // The restore path returns inside this block, so it never reaches the bulk
                    // account update below.
                    if (p4 == "false") //! ZAPYTAJ JAKI PRZYWRÓCIĆ NUMER BANKOWY O ILE ISTNIEJE
                    {
                        // ilości rachunków bankowych
                        s8 = "\tselect COUNT(*) FROM ks_rach_bank rb where id_ka_perso = :idd AND rb.aktyw = true and zlepr = 'Z' and " +
                            TGrid[4]; //[4] rorblok blokada z tabeli firma INV
                        SqlSetCommand(s8);
                        SqlAddParameter("idd", T[0]);
                        SqlOpenQuery(73); 
                        TKontrIL = (object[])ReadSelect(73);
                        if (TKontrIL[0] > 0)
                        {
                            //id zleceniobiorcy
                            id_per = T[0];
                            sel_com = @" SELECT rb.id as v, coalesce(case when rb.prefix = 'PL' then null else rb.prefix end||' ','')||rb.bank1||' '||string_format(rb.bank2,'xxxx xxxx')||' '||string_format(rb.bank3,'xxxx xxxx xxxx xxxx') as k " + //string_format !!!!
                                        @" FROM ks_rach_bank rb " +
                                             @" WHERE rb.id_ka_perso = '" + id_per + "' AND rb.zlepr = 'Z' ORDER BY lp ";
                            tabela = MyInputBox("ComboBox", " Zleceniobiorca posiada rachunki bankowe. \n  Wybierz właściwy rachunek aby go aktywować" + "", "", sel_com);
                            // Cancelling here skips the account change and the success message,
                            // but the status GridAction above was already issued.
                            if ((tabela == "Cancel") || (IsEmpty(tabela))) return;
                            SqlSetCommand(" UPDATE ks_rach_bank SET aktyw = " + p4 + " WHERE id = :idd");
                            SqlAddParameterT<long>("idd", tabela);
                            SqlOpenDml();
                        }
                        ShowM(p3, "Kadry", 0, 0);//SUKCES
                        return;
                    }
                    // Archiving (p4 "true") flips every contractor account whose aktyw differs,
                    // only when rorblok is set.
                    if (TGrid[4])
                    {
                        // Wyłącz wszystkie roloki zlec
                        SqlSetCommand(" UPDATE ks_rach_bank SET aktyw = " + p4 + " WHERE id_ka_perso = :idd and aktyw <> "+ p4 + " and zlepr = 'Z' ");
                        SqlAddParameter("idd", T[0]);
                        SqlOpenDml();
                    }
                    ShowM(p3, "Kadry", 0, 0);//SUKCES
                }
            }
        }

    }
}
