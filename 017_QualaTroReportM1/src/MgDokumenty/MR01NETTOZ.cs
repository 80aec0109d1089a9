/*
 * Builds the header of a warehouse document report. It sets the report flags and title, then runs
 * one of two heading routines depending on pol_str. It then prints labelled detail lines taken
 * from TKlient fields through DruP, skipping optional lines whose field is empty. It ends with a
 * two-row column header.
 */
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgDokumenty {
  public partial class MR01NETTOZ : ReportBase {
    public void A91() {               // Nw raport
      raport_strona = true; raport_move = true;
      // The title combines TKlient[1] with TKlient[5], which goes through ToString.
      raport_nazwa = @"Dokument magazynowy: " + TKlient[1] + " nr " + ToString(TKlient[5]);
      raport_selekcja = false;
      raport_nazwa_rm1 = orgkop; raport_nazwa_rm2 = "";
      // Only the NAGLOWEK2 path sets raport_dy to 147 before running its routine; NAGLOWEK0 leaves
      // raport_dy unchanged.
      if (pol_str) { raport_dy = 147; RunAlgor("NAGLOWEK2", 0); } else RunAlgor("NAGLOWEK0", 0);
      // When TKlient[15] is "NIE" the counterparty and invoice lines are dropped, the warehouse
      // and date lines lose their right-hand value and the receiving person line is printed only
      // when present.
      if (TKlient[15] != "NIE") {
        DruP("v02", "Magazyn:", TKlient[3] + " - " + TKlient[4], TKlient[9]);        // Magazyn:
        DruP("v02", "Data dokumentu: ", TKlient[6], TKlient[10]);                     // Data dokumentu: 
        DruP("v02", "Nr kontrahenta:", TKlient[16], TKlient[11]);                     // Nr kontrahenta:
        DruP("v02", "Nr faktury:", TKlient[26], TKlient[12]);                         // Nr faktury:
        // When TKlient[7] is empty the label is blank, but the line is still printed so that
        // TKlient[13] and TKlient[14] appear on the right.
        tekst = Length(TKlient[7]) > 0 ? "Osoba pobierająca:" : "";
        DruP("v02", tekst, TKlient[7], TKlient[13] + " " + TKlient[14]);
        if (Length(TKlient[8]) > 0) DruP("v02", "Opis:", TKlient[8], "");
        if (!IsEmpty(TKlient[30])) DruP("v02", "Marka, nr rej./boczny:", TKlient[29] + "    " + TKlient[30], ""); // Marka, nr rej./boczny:
      } else {
        DruP("v02", "Magazyn:", TKlient[3] + " - " + TKlient[4], "");                // Magazyn:
        DruP("v02", "Data dokumentu: ", TKlient[6], "");                              // Data dokumentu: 
        if (Length(TKlient[7]) > 0) DruP("v02", "Osoba pobierająca:", TKlient[7]);
        if (Length(TKlient[8]) > 0) DruP("v02", "Opis:", TKlient[8], "");
        if (!IsEmpty(TKlient[30])) DruP("v02", "Marka, nr rej./boczny:", TKlient[29] + "    " + TKlient[30], ""); // Marka, nr rej./boczny:
      }
      if (!IsEmpty(TKlient[31])) {                                                    // Projekt
        // The right-hand text with TKlient[33] and TKlient[34] appears only when TKlient[33] is
        // non-empty.
        if (!IsEmpty(TKlient[33])) DruP("v02", "Projekt:", TKlient[31], "Osob. prow. " + TKlient[33] + " Autom. " + TKlient[34]);
        else DruP("v02", "Projekt:", TKlient[31], "");
      }
      if (!IsEmpty(TKlient[32])) DruP("v02", "Nr zamówienia:", TKlient[32], "");     // Nr zamówienia:
      if (!IsEmpty(TKlient[35])) DruP("v02", "Zamówienie:", TKlient[35], "");
      // The first element matches the key passed to LineMove; the other ten are the column
      // captions.
      string[] sb = {"p01", "Lp", "Indeks", "Nazwa", "Jm", "Ilość", "Cena  ", "Wartość", "Projekt", "Zamówienie", "Osoba      "};
      LineMove(1, "p01");
      DruP(sb);
      // This row sits under the first one, completing captions such as "Cena zakupu" and "Wartość
      // netto".
      sb = new string[] {"p02", "  ", "      ", "     ", "  ", "     ", "zakupu", "netto  ", "       ", "własne    ", "zamawiająca"};
      DruP(sb);
    }
  }
}
