/*
 * Fills and checks a new order line. It reads the item and line ids, then loads the item's data
 * from mg_slin and copies the name, catalog index, producer and a quantity into the line. Next it
 * checks that each machine group A, B, C, D or F on the master record has an execution time.
 * Setting result to false and returning stops the insert before the final step, which recomputes
 * the quantity from the database weight function.
 */
using System.Windows.Forms;
using Telbetix;
using QualaTro;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.MelvaRia
{
   public partial class PRO01ZAMN2: AlgorBase
   {
      public void A09 ()
      { // ===>>> Przy wstawianiu nowej pozycji zam.
        TGr = ReadField2 (new string [] {
                                  "id_mg_slin",             //000
                                  "id"});                   //001
        TG = ReadField (new string [] {
                                  "cena_obl",               //000
                                  "opis",                   //001
                                  "material_1",             //002
                                  "producent_1",            //003
                                  "ilosc"});                //004
        // The item lookup runs only when an item id above zero is set. The query's columns are
        // read by position: 0 is the name, 4 the catalog index, 5 the short name of the contractor
        // tied to the item's contact person, and 6 the weight from produkcja.zamowienie_licz_waga.
        if( TGr[0] > 0 )
        { s1=@" SELECT 	nazwa,
            				id_mg_jmiar,
            				id_sl_vat,
            				coalesce((select cena0 from v_kpr where id_mg_slin = :_id_mg_slin and opera = '1' order by data desc limit 1),0),
            				indek_eto,
            				(select skrot from kontr_perso kp join kontr k on k.id = kp.id_kontr where kp.id = mg_slin.id_kontr_perso),
                            (select produkcja.zamowienie_licz_waga( :_id_mg_slin :: bigint, :_id_mg_zam_obce_poz :: bigint ))
            			FROM mg_slin
            			WHERE id = :_id_mg_slin
            			";
          SqlSetCommand(s1);
          SqlAddParameter("_id_mg_slin", TGr[0]);
          SqlAddParameter("_id_mg_zam_obce_poz", TGr[1]);
          SqlOpenQuery();
          TNaz = (object [])ReadSelect();
          SaveField ("nazwa", TNaz [0]);
          SaveField ("nrkatalog_1", TNaz [4]);
          // A producer the user already typed is kept; the looked-up one only fills an empty
          // field.
          if( IsEmpty( TG [3])) SaveField ("producent_1", TNaz [5]);
          // A quantity is filled in only while it is still zero.
          if( TG [4] == 0 && !IsEmpty( TNaz [6]))              // wartosc, do ktorej w dokumentach liczona ilosc zlecona
             SaveField ("ilosc", TNaz [6]);

        }
        TP = ReadFieldMaster2 (new string [] {
                                  "maszyna",             //000
                                  "maszyna2"});                   //001
          if( TP [0] == "A" || TP [0] == "B" || TP [0] == "C" || TP[0] == "D" || TP[0] == "F" )
          { TC = ReadField(new string[] {"czas_wyk_jm"});
            if( IsEmpty(TC[0]) )
            { ShowM( "Dla 'Grupa maszyn 1' równych 'A', 'B', 'C', 'D' i 'F' należy podawać 'Czas wykonania 1 jm w minutach' \nJeśli dany element nie dotyczy wybranej grupy wpisujemy -1", 
              "Komunikat", 0, 2);
              result = false;
              return;
            }
          }

        // The second group is checked only after the first group's check has passed.
        if( TP [1] == "A" || TP [1] == "B" || TP [1] == "C" || TP[1] == "D" || TP[1] == "F" )
          { TC = ReadField(new string[] {"czas_wyk_jm2"});
            if( IsEmpty(TC[0]) )
            { ShowM( "Dla 'Grupa maszyn 2' równych 'A', 'B', 'C', 'D' i 'F' należy podawać 'Czas wykonania 1 jm w minutach' \nJeśli dany element nie dotyczy wybranej grupy wpisujemy -1", 
              "Komunikat", 0, 2);
              result = false;
              return;
            }
          }

          // This step runs even when no item was chosen. A non-empty result overwrites any ilosc
          // saved above.
          SqlSetCommand(" SELECT produkcja.oblicz_waga(:_id_mg_zam_obce_poz  :: bigint) ", 0);
          SqlAddParameterT<long>(  "_id_mg_zam_obce_poz", TGr [1]);
          SqlOpenQuery();
          W = (object[])ReadSelect();
          if(!IsEmpty(W[0]))        // nie jest pusty
          {  SaveField ("ilosc", W[0]);
          }

      }
   }
}
