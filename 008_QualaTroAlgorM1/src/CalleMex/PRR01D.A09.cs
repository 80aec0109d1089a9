/*
 * Checks the current record's fields and fills one in: ilosc_szt must be positive, the mg_slin row
 * chosen by id_mg_slin decides whether dlugosc is required or copied, and ilosc_przel is cleared
 * when there is no id_mg_przeliczniki. A failed check shows a message and sets result to false but
 * does not return, so every later check still runs.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
    public partial class PRR01D: AlgorBase
    {
      public void A09()
      {
        T = ReadField("id_mg_slin", "dlugosc", "ilosc_szt");
        if (IsEmpty(T[2])) {
          T[2] = 0;
        }
        // An empty quantity was set to 0 above, so an empty field fails here too; zero and
        // negative values are rejected.
        if ((T[2] <= 0)) {
          ShowM("Ilość musi być większa od zera", "Kraty", 0, 2);
          result = false;
        }
        // coalesce turns nulls into empty strings, so the Ind comparisons below never meet null;
        // for indek "AxBx300" the third column is "300".
        s1 = " SELECT coalesce(kods,''), coalesce(g.opis,''), coalesce(split_part(indek,'x',3),'')\r\n            \t\tFROM mg_slin s\r\n            \t\tJOIN mg_jmiar j ON j.id = s.id_mg_jmiar\r\n            \t\tJOIN mg_grupy g ON g.id = s.id_mg_grupy\r\n            \t\tWHERE s.id = :_id\r\n            \t";
        SqlSetCommand(s1);
        SqlAddParameter("_id", T[0]);
        SqlOpenQuery(0, null);
        Ind = ReadSelect(0);
        if ((Ind[0] == "PN") || (Ind[0] == "PL") || (Ind[0] == "BO") || (Ind[0] == "LP") || (Ind[0] == "KT")) {
          if (IsEmpty(T[1])) {
            ShowM("Dla " + ToString(Ind[1]) + " należy podać też długość !", "Kraty", 0, 2);
            result = false;
          }
        }
        if ((Ind[0] == "BB") && (Ind[2] != "")) {
          SaveField("dlugosc", Ind[2]);
        }
        T1 = ReadField("id_mg_przeliczniki", "ilosc_przel");
        if (IsEmpty(T1[0])) {
          if (!IsEmpty(T1[1])) {
            SaveField("ilosc_przel", NULL);
          }
        }
      }
    }
}
