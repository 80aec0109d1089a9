/*
 * Runs signing actions on e-declaration records chosen in the E_DEKLARACJE grid. A01, A04 and A05
 * share one flow. Each takes the selected row ids, or falls back to the current record's id. It
 * checks every id against the database and runs the sign, append-sign or delete-sign call only on
 * rows that pass. It then refreshes each row it acted on and reports whether any row was
 * processed. A02 and A03 only open the certificate and signature views.
 */
using System.Security.Cryptography.X509Certificates;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.EDeklaracje
{
public class E_DEKLARACJE_SIGNING : AlgorBase
{
   public void A01(){
      // PODPISZ DEKLARACJE
      id_e_deklaracje = ReadField("id");
      st = GridSelRow("E_DEKLARACJE");
      // With no grid selection, only the current record's id is processed.
      if (IsEmpty(st)) st = ToString(id_e_deklaracje[0]);
      c = ",";
      // The id list is split on commas, so "12,15" gives two loop passes.
      TI = SplitToTabl(st, c);
      doit = false;
      foreach (var x in TI) {
         // Overwriting element 0 with each id makes the later call act on that record.
         id_e_deklaracje[0] = ToInt(x);
         // The result is true only when serwer_prod is false or null and both xml_valid and
         // xml_save are true. A null flag counts as false.
         SqlSetCommand("select coalesce(serwer_prod,false)=false and coalesce(xml_valid,false) and coalesce(xml_save,false) from e_deklaracje where id=:_id");
         SqlAddParameterT<long>("_id", x);
         SqlOpenQuery();
         TVAL = ReadSelect();
         if (TVAL[0]) {
            DeklaracjeSign(id_e_deklaracje[0]);
            GridRefresh("E_DEKLARACJE",ToInt(x));
            doit = true;
         }
      }
      // doit becomes true only if at least one row passed, so an all-failing selection shows the
      // warning.
      if (doit) 
         ShowM("Deklaracje podpisane","E-Deklaracje");
      else
          ShowM("Nie podpisano żadnej deklaracji","E-Deklaracje",0,2);    }
   public void A02(){
      ShowCerts();
   }
   public void A03(){
      // SPRAWDŹ PODPISY
      id_e_deklaracje = ReadField("id");
      ShowSigns(id_e_deklaracje);
   }
   public void A04(){
      // PODPISZ KOLEJNY PODPIS
      id_e_deklaracje = ReadField("id");
      st = GridSelRow("E_DEKLARACJE");
      if (IsEmpty(st)) st = ToString(id_e_deklaracje[0]);
      c = ",";
      TI = SplitToTabl(st, c);
      doit = false;
      foreach (var x in TI) {
         id_e_deklaracje[0] = ToInt(x);
         SqlSetCommand("select coalesce(serwer_prod,false)=false and coalesce(xml_valid,false) and coalesce(xml_save,false) from e_deklaracje where id=:_id");
         SqlAddParameterT<long>("_id", x);
         SqlOpenQuery();
         TVAL = ReadSelect();
         if (TVAL[0]) {
            // The same gate applies before adding another signature.
            DeklaracjeAppendSign(id_e_deklaracje[0]);
            GridRefresh("E_DEKLARACJE",ToInt(x));
            doit = true;
         }
      }
      if (doit) 
         ShowM("Deklaracje podpisane","E-Deklaracje");
      else
         ShowM("Nie podpisano żadnej deklaracji","E-Deklaracje",0,2);
   }
   public void A05(){
      // USUŃ PODPISY
      id_e_deklaracje = ReadField("id");
      st = GridSelRow("E_DEKLARACJE");
      if (IsEmpty(st)) st = ToString(id_e_deklaracje[0]);
      c = ",";
      TI = SplitToTabl(st, c);
      doit = false;
      foreach (var x in TI) {
         id_e_deklaracje[0] = ToInt(x);
         SqlSetCommand("select coalesce(serwer_prod,false)=false and coalesce(xml_valid,false) and coalesce(xml_save,false) from e_deklaracje where id=:_id");
         SqlAddParameterT<long>("_id", x);
         SqlOpenQuery();
         TVAL = ReadSelect();
         if (TVAL[0]) {
            // Signatures are removed only from rows passing the same check.
            DeklaracjeDeleteSign(id_e_deklaracje[0]);
            GridRefresh("E_DEKLARACJE",ToInt(x));
            doit = true;
         }
      }
      if (doit) 
          ShowM("Podpisy usunięte","E-Deklaracje");
      else
         ShowM("Nie udało się usunąć podpisów","E-Deklaracje",0,2);
   }

   }
}
