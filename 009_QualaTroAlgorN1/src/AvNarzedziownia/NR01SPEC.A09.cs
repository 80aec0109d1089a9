/*
 * Validates a record being edited and fills in derived fields. It reads the form fields into ID
 * and requires a linked id that depends on the value of opera. It caps ilosc by what remains of
 * the linked na_slin_zestaw row. When kod_kreskowy was changed, it overwrites it and id_na_jmiar
 * from the linked row. Failed checks set result to false instead of throwing.
 */
using System.Linq;
using System.Dynamic;

namespace QualaTro.Algor.N1.AvNarzedziownia  { 
  public partial class NR01SPEC : AlgorBase {

    public void A09() {

      // Returns at once when IsEdit() is false, so nothing is checked or changed.
      if (!IsEdit()) { return; }

// wczytywanie pól z formy
      ID = ReadField("opera", "id", "id_na_slin", "id_na_velsavik_pozycje", "id_na_velsavik_pozycje_z", "id_na_slin_z",
                            "id_na_slin_zestaw", "ilosc");

      // Indexes follow the ReadField argument order: ID[0] is opera, ID[2] is id_na_slin, and
      // ID[3] and ID[4] are the two position ids. Only the first matching rule applies, and focus
      // moves to the missing field.
      if (ID[0] == "1" && IsEmpty(ID[2])) 
      {
        PanelSetCurrentCell("id_na_slin");
        result = false;
      }
      else if ((ID[0] == "2" || ID[0] == "4") && IsEmpty(ID[3])) 
      {
        PanelSetCurrentCell("id_na_velsavik_pozycje");
        result = false;
      }
      else if (ID[0] == "3" && IsEmpty(ID[4])) 
      {
        PanelSetCurrentCell("id_na_velsavik_pozycje_z");
        result = false;
      }

      if (!IsEmpty(ID[5]) && !IsEmpty(ID[6])) 
      {
        // The remainder is the set row's ilosc minus what rows with another id_na_velsavik_pozycje
        // already use. For example, 10 minus 7 used elsewhere leaves 3, so an ilosc of 4 is
        // rejected.
        SqlSetCommand(@" SELECT ilosc - coalesce((select sum(ilosc) from na_slin_zestaw where id_na_slin_zestaw=:id_e and id_na_velsavik_pozycje <> :idd),0)
            			     FROM na_slin_zestaw
            			     WHERE id = :id_e
            			");
        SqlAddParameterT<long>("idd", ID[1]);
        SqlAddParameterT<long>("id_e", ID[6]);
        SqlOpenQuery();
        TIl = (object[])ReadSelect();
        if (IsSelect) {
          if (ID[7] > TIl[0]) {
            ShowM("Niewłaściwa ilość!!!","Narzędziownia", 0, 2 );
            result = false;
          }
        }
      }
      TN = ReadField("kod_kreskowy");
      TO = ReadFieldOld("kod_kreskowy");
      TK = Tabl(0,"");

      // Only a changed barcode triggers re-derivation. ID[3] is tried first, then ID[4], and a
      // found row ends the method.
      if (!Equals(TN[0], TO[0])) {
        if (!IsEmpty(ID[3])) {
          SqlSetCommand(@" SELECT coalesce(kpr.kod_kreskowy,s.kod_kreskowy), kpr.id_na_jmiar FROM v_na_kpr kpr JOIN na_slin s on s.id = kpr.id_na_slin WHERE kpr.id = :idd ");
	         SqlAddParameterT<long>("idd", ID[3]);
          SqlOpenQuery();
          TK = (object[])ReadSelect();
          if (IsSelect) {
           SaveField("kod_kreskowy",TK[0], "id_na_jmiar", TK[1]);
           return;
          }

        }
        else if (!IsEmpty(ID[4])) {
          SqlSetCommand(@" SELECT coalesce(kpr.kod_kreskowy,s.kod_kreskowy), kpr.id_na_jmiar FROM v_na_kpr kpr JOIN na_slin s on s.id = kpr.id_na_slin WHERE kpr.id = :idd ");
	         SqlAddParameterT<long>("idd", ID[4]);
          SqlOpenQuery();
          TK = (object[])ReadSelect();
          if (IsSelect) {
           SaveField("kod_kreskowy",TK[0], "id_na_jmiar", TK[1]);
           return;
          }

        }
        else {
          // For opera 1, the change is refused if any na_velsavik_pozycje row already references
          // this record.
          if (ID[0] == "1") {
            SqlSetCommand(@" SELECT exists (select id from na_velsavik_pozycje WHERE id_na_velsavik_pozycje = :idd) ");
            SqlAddParameterT<long>("idd", ID[1]);
            SqlOpenQuery();
            IS = (object[])ReadSelect();
            if (IsSelect) {
              if (IS[0]) {
                ShowM("Zmiana kodu niemożliwa ponieważ istnieją już wydania z tego PZ","Narzędziownia", 0, 2 );
                result = false;
                return;
              }
            }
          }
          SqlSetCommand(@" SELECT kod_kreskowy, id_na_jmiar FROM na_slin WHERE id = :idd ");
          SqlAddParameterT<long>("idd", ID[2]);
          SqlOpenQuery();
          TK = (object[])ReadSelect();
          if (IsSelect) {
            // An empty barcode from na_slin keeps the entered one, but id_na_jmiar is still
            // copied.
            if (!IsEmpty(TK[0])) {
              SaveField("kod_kreskowy", TK[0]);
            }
            SaveField("id_na_jmiar", TK[1]);
          }

        }
      }
    }
  }
}
