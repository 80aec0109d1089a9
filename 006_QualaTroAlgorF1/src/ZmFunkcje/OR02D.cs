/*
 * Deletes the invoice tied to the current record, but only after checks. The record's year and
 * month must not be archived in either the M1 or F1 calendar, id_mg_sprzedaz must be non-empty,
 * and the user must confirm. On Yes, a database function receives the record id, and the related
 * OR02 grids and counters are refreshed.
 */
#pragma warning disable 0105

using System.Windows.Forms;
using QualaTro.Algor;
using QualaTro.Algor.F1;

#pragma warning restore 0105

namespace QualaTro.Algor.F1.ZmFunkcje
{
public class OR02D : AlgorBase
{
  public void A00() // ---------- SkasujFakture
  {

    // Nothing happens when the record count is zero.
    il = (dynamic) RecCount();
    
    if (il > 0)
    {
      // T holds, in order, T[0] id, T[1] id_mg_sprzedaz, T[2] rok_kal and T[3] mc_kal.
      T = (dynamic) (ReadField(
          "id", 
          "id_mg_sprzedaz", 
          "rok_kal", 
          "mc_kal"
      ));
      
      TNS = RMKalArchiw(
          "M1", 
          T[2], 
          T[3]
      );
      
      if (TNS)
      {
        ShowM("Z archiwalnych miesięcy w " +
                      "sprzedaży nie można skasować " +
                      "faktury !!", "Zamówienia");
      }
      else
      {
        // This check runs only when the M1 month is open, so at most one archive message appears.
        TNK = RMKalArchiw(
            "F1", 
            T[2], 
            T[3]
        );
        
        if (TNK)
        {
          ShowM("Z archiwalnych miesięcy w " +
                        "księgowości nie można skasować " +
                        "faktury !!", "Zamówienia");
        }
        else
        {
          if (IsEmpty(T[1]))
          {
            ShowM("Brak faktury do skasowania !!", "Zamówienia");
          }
          else
          {
            k = (dynamic) ShowM("Czy chcesz skasować fakturę?", 
               "Zamówienia", 
                            
                           4, 1 );
            
            // Any other answer leaves the data unchanged.
            if (k == (int) DialogResult.Yes)
            {
              ProgressStart();
            
              SqlSetCommand(" SELECT zam.zam_obce_realizacja_faktura_kas(:idd) ");
              
              SqlAddParameter("idd", 
                 T[0]);
              
              SqlOpenQuery();
              
              TW = (dynamic) (ReadSelect());
              
              GridRefresh("OR02SPEC");
              
              GridRefresh("OR02REZ");
              
              RefreshCounters("OR02");
              
              // OR02 and OR02NAP receive T[0], the id of the record just processed.
              GridRefresh("OR02", T[0]);
              
              GridRefresh("OR02NAPSPEC");
              
              GridRefresh("OR02NAP", T[0]);
              
              ProgressStop();
            }
          }
        }
      }
    }

  } // A00

} // class OR02D
} // namespace QualaTro.Algor.F1.ZmFunkcje
