/*
 * Copies the current VAT-7 declaration under a new version. When the grid has rows, it reads the
 * selected row's id and asks for confirmation. It then prompts in turn for version, starting year,
 * starting month and books, and passes them to a database function before reloading the AO02 grid.
 * A cancelled or empty answer at any prompt ends the chain without a database call.
 */
namespace QualaTro.Algor.A1.Administracja
{
   public class AO02P : AlgorBase
   {
      public void A00()
      {
         il = RecCount();
         //
         if (il > 0)
         {
            // The id is read before any prompt, and only its first element is sent.
            T = (object[])ReadField2("id");
            y = ShowM("Czy przekopiować deklarację VAT-7 na nową nazwę ?", "Administracja", 4, 1);
            if (y == 6)
            {
               _wersja = MyInputBox("TextBox", "Podaj nową wersję", "", "");
               if (!(_wersja == "Cancel" || IsEmpty(_wersja)))
               {
                  _rok = MyInputBox("Currency", "Podaj rok obowiązywania od", "", "");
                  if (!(_rok == "Cancel" || IsEmpty(_rok)))
                  {
                     _mc = MyInputBox("Currency", "Podaj miesiąc obowiązywania od", "", "");
                     if (!(_mc == "Cancel" || IsEmpty(_mc)))
                     {
                        _ksiegi = MyInputBox("Currency", "Podaj właściwe księgi", "", "");
                        if (!(_ksiegi == "Cancel" || IsEmpty(_ksiegi)))
                        {
                           SqlSetCommand("SELECT przepisz_dek_vat7(:id::bigint, :wersja::text, :rok::smallint, :mc::smallint, :ksiegi::smallint)", 0);
                           SqlAddParameter("id", T[0]);
                           SqlAddParameter("wersja", _wersja);
                           // Year, month and books are added typed as short to match the smallint
                           // casts in the query text.
                           SqlAddParameterT<short>("rok", _rok);
                           SqlAddParameterT<short>("mc", _mc);
                           SqlAddParameterT<short>("ksiegi", _ksiegi);
                           //
                           SqlOpenDml();
                           // The grid reloads after the database call so it reflects the change.
                           GridRefresh("AO02");
                        }
                     }
                  }
               }
            }
         }
      }
   }
}
