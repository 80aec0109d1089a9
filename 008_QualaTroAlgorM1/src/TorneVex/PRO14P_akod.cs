/*
 * Reads a scanned code from the PRO14P toolbar, narrows the panel list by it and reloads the grid.
 * A code starting with "$" is looked up as an employee number and one starting with "." as a
 * project id. Either one adds to a base filter that is always applied. A failed lookup or an
 * unknown prefix shows a message and returns without clearing the field or reloading.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex {
  public class PRO14P_akod : AlgorBase {
    public void A03() {
      find = GetToolStripValue("PRO14P", "PRO14P_akod");
      // Base filter keeps open entries or today's, and only devices whose trimmed, upper-cased vin
      // regex-matches the current database user name.
      _where = " (perso_godz_min_do is null or data = current_date) and id_zallelor_slurz in ( select id from zallelor_slurz where upper(current_user) ~ trim(upper(vin)) ) ";

      if (Length(find) > 0) {
        if (Substring(find, 0, 1) == "$") {
          Pola = SplitToTabl(find, "$");

          // When one number has several contracts, the one with the earliest d_start decides the
          // employee.
          SqlSetCommand(" SELECT p.id FROM ka_umowy u JOIN ka_perso p ON p.id = u.id_ka_perso WHERE nr_rcp = :_nr_rcp order by d_start limit 1");
          SqlAddParameter("_nr_rcp", Pola[1]);

          SqlOpenQuery();
          Pracownik = ReadSelect();
          if (!IsSelect) {
            ShowM("Brak w bazie pracownika o podanym kodzie", "Komunikat", 0, 2);
            return;
          }

          // Pracownik[0] is the p.id returned by the lookup.
          _where = _where + " and id_ka_perso= " + Pracownik[0];
        }
        else if (Substring(find, 0, 1) == ".") {
          Pola = SplitToTabl(find, ".");
          s1 = " SELECT p.id, \r\n                                   coalesce(status,0), \r\n                                   mg.valid_insert2(p.id::bigint)\r\n            \t\t\t\tFROM produkcja.projekt p\r\n            \t\t\t\tJOIN produkcja.projekt_rejestr r ON r.id = p.id_projekt_rejestr\r\n            \t\t\t\tWHERE p.id = valid_bigint(:_id_projekt,'0')::bigint ";
          SqlSetCommand(s1);
          SqlAddParameterT<string>("_id_projekt", Pola[1]);
          SqlOpenQuery();

          Projekt = ReadSelect();
          if (IsSelect) {
            // Status 100 with a non-empty valid_insert2 result counts as a closed project, so the
            // search stops before the grid reloads.
            if (Projekt[1] == 100 && Projekt[2] != "") {
              ShowM("Nie można dodawać materiałów na zamknięty projekt", "Komunikat", 0, 2);
              ShowM("Nie można dodawać materiałów na zamknięty projekt", "Komunikat", 0, 2);
              return;
            }
          }
          else {
            ShowM("Brak w bazie projektu o podanym kodzie", "Komunikat", 0, 2);
            return;
          }
          string idTekst = Convert.ToString(Pola[1]);
          long idProjekt;
          // If parsing fails, idProjekt stays 0, so the filter becomes id_projekt = 0.
          long.TryParse(idTekst, out idProjekt);
          _where = _where + " and id_projekt = " + idProjekt;
        }
        else {
          ShowM("Błędny kod", "Komunikat", 0, 2);
          return;
        }
      }
      // Also runs when find is empty, so an empty code just reloads with the base filter.
      SetValue("PRO14P", "akod", "");

      _select = " id, id_ka_perso, pracownik, data, id_projekt, projekt, perso_godz_min_od, perso_godz_min_do, perso_godz_min, id_zallelor_slurz, urzadzenie, uwagi, icolor ";
      _from = " produkcja.v_panele  ";
      // Within each date, open entries (no end time) come before closed ones, then by start time.
      _order = " data, case when perso_godz_min_do is null then 0 else 1 end , perso_godz_min_od ";
      GridSelect("PRO14P", _select, _from, _where, "", "", "", _order);
    }
  }
}
