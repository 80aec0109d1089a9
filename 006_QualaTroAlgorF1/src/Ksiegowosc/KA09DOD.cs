/*
 * Adds a VAT-7 declaration after a yes/no confirmation and prompts for year, month and books, runs
 * modulf1.vat7 for that year and month, then refreshes grid KA09.
 */
using System.Windows.Forms;


using System.Net.Mail;
using System.Net.Mime;

using QualaTro.Algor;

namespace QualaTro.Algor.F1.Ksiegowosc
{
  public class KA09DOD : AlgorBase
  {
    public void A00()
    {
      
      y = ShowM("Czy chcesz dodać nową deklarację VAT-7 ?","Księgowość",MessageBoxButtons.YesNo);
      
      // Any other answer ends the method with no prompts.
      if (y == 6)
      {
          _rok = MyInputBox("Currency", "Podaj za jaki rok", "", "");

          // A cancelled, empty or out-of-range entry returns silently; years run 2015 to 2060, so
          // 2014 stops here.
          if (_rok == "Cancel" || IsEmpty(_rok))
              return;
          else if (ToInt(_rok) < 2015 || ToInt(_rok) > 2060)
              return;

          _mc = MyInputBox("Currency", "Podaj za jaki miesiąc", "", "");

          if (_mc == "Cancel" || IsEmpty(_mc))
              return;
          else if (ToInt(_mc) < 1 || ToInt(_mc) > 12)
              return;

          _ksiegi = MyInputBox("Currency", "Podaj właściwe księgi", "0", "");

          if (_ksiegi == "Cancel" || IsEmpty(_ksiegi))
              return;
          else if (ToInt(_ksiegi) < 0 || ToInt(_ksiegi) > 5)
              return;


          // The year and month are cast to smallint in SQL to match the short parameters.
          SqlSetCommand("SELECT modulf1.vat7(:r::smallint,:m::smallint)");
          SqlAddParameterT<short>("r", _rok);
          SqlAddParameterT<short>("m", _mc);
          SqlAddParameterT<short>("k", _ksiegi);

          SqlOpenDml();

          // Reloads the grid after the statement runs.
          GridRefresh("KA09");
      }
    }

  }
}
