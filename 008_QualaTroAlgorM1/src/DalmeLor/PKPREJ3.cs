/*
 * Event handlers that check a report's id_mg_sprzedaz field: edits and deletions are refused once
 * it holds a value, A16 is refused while it is empty, and A09 warns when id_kontr_perso differs
 * from its old value.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.DalmeLor {
  public class PKPREJ3 : AlgorBase {
    #region Zdarzenia
    public void A06() {
      DN1 = ReadField("id_mg_sprzedaz");
      if (!IsEmpty(DN1[0])) {
        ShowM("Nie można poprawiać raportów do których została wystawiona faktura.", "SiT", 0, 2);
        result = false;
      }
    }
    public void A09() {
      DN = Tabl("");
      DN[0] = "00:00:00";
      object[] dr = ReadField("id_kontr_perso", "id");
      dynamic dis = ReadFieldOld("id_kontr_perso", "id");
      // Only runs when the old read's second element is not NULL, so no old value means no
      // warning.
      if (dis[1] != NULL) {
        if (!Equals(dr[0], dis[0])) {
          ShowM("Zmieniono kontrahenta sprawdź ceny !", "SiT", 0, 0);
        }
      }
    }
    public void A11() {
      DN1 = ReadField("id_mg_sprzedaz");
      if (!IsEmpty(DN1[0])) {
        ShowM("Nie można usuwać raportów do których została wystawiona faktura.", "SiT", 0, 2);
        result = false;
      }
    }
    public void A16() {
      R = ReadField("id_mg_sprzedaz");
      // Reverse of A06 and A11: here an empty field sets result to false.
      if (IsEmpty(R[0])) {
        ShowM("Brak faktury sprzedaży", "Komunikat", 0, 2);
        result = false;
      }
    }
    public void A32() {
    }
    #endregion
   }
}
