/*
 * Asks for a year and month once Haslo2 succeeds, checks and splits the input in SQL, maps it
 * through two modulf1 functions, passes the result to replic.export, then runs import.bat from the
 * EdPrimoPath folder and reports the outcome.
 */
using System.Windows.Forms;

// modul funkcjonalny C#

namespace QualaTro.Algor.A1.Administracja
{
  public class BMUIMP : AlgorBase
  {
    public void A00()
    {
      b = Haslo2();
      if (b)
      {
        TD = MyInputBox("TextBox", "Podaj rok,mc importu danych w formacie RRRR-MM", "", "");
        // Input of "Cancel" or empty input ends the method without any message.
        if (!((TD == "Cancel") || IsEmpty(TD)))
        {
          // The pattern accepts years 1000–2999 and months 01–12, so "2024-03" yields true, "2024"
          // and "03".
          SqlSetCommand("select :_d ~'^[1-2][0-9]{3}-([0][1-9]|[1][0-2])$',substring(:_d for 4),substring(:_d from 6 for 2)");
          SqlAddParameter(":_d", TD);
          SqlOpenQuery();
          T = (object[])(ReadSelect());
          // T[0] holds the pattern match result and decides between export and the date-format
          // error.
          if (T[0])
          {
            SqlSetCommand("select modulf1.rmkal_rm_r(:_rok::smallint, :_mc::smallint, 'F1'::character varying,:ksiegi::int2),modulf1.rmkal_rm_m(:_rok::smallint, :_mc::smallint, 'F1'::character varying,:ksiegi::int2)");
            SqlAddParameter(":_rok", T[1]);
            SqlAddParameter(":_mc", T[2]);
            SqlOpenQuery();
            TRokMc = (object[])(ReadSelect());
            SqlSetCommand("SELECT replic.export(:_rok1,:_mc1)");
            SqlAddParameter(":_rok1", TRokMc[0]);
            SqlAddParameter(":_mc1", TRokMc[1]);
            SqlOpenDml();
            aaa = GetPath("EdPrimoPath");
            sciezka = aaa + "import.bat";
            // The returned flag alone chooses which message follows.
            b = RunExe(sciezka, "", false, true);
            if (b)
            {
              ShowM("Plik eksportu został wykonany i spakowany?", "Administracja", 0, 0);
            }
            else
            {
              ShowM("Eksport nie został wykonany.", "Administracja", 0, 2);
            }
          }
          else
          {
            ShowM("Łączenie nie zostało wykonane?  Błędny format daty.", "Administracja", 0, 2);
          }
        }
      }
    }
  }
}
