/*
 * Runs a database check when the confirmed flag is set and clears the flag if the check returns a
 * message; separately fills an empty confirmation date while the flag is set.
 */
namespace QualaTro.Algor.M1.TorneVex {
public class PRO01ZAMN1_potwierdzone : AlgorBase
  {
    public void A02() {
      T = ReadField("id_projekt", "potwierdzone");
      if ((T[1] == true)) {
        SqlSetCommand(" SELECT produkcja.potwierdzenie_zamowienia(:_id_projekt::bigint) ");
        SqlAddParameter( "_id_projekt", T[0] );
        SqlOpenQuery();
        TVAL = ReadSelect();
        // Any non-empty returned text counts as refusal: the flag is reset, the text shown, and
        // result set false.
        if ((TVAL[0] != "")) {
          SaveField("potwierdzone", false);
          ShowM( TVAL[0], "Komunikat", 0, 3);
          result = false;}}}
    public void A03() {
      TGrid = ReadField("potwierdzone", "d_potwierdzenia");
      // An already filled date is never overwritten.
      a = ((IsEmpty(TGrid[1]) && (TGrid[0]==true)));
      if (a==true) SaveField("d_potwierdzenia", Data());}}}
