using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.AvKadry
{
  public class KSDZIAL : AlgorBase
  {

    ///<summary>
    ///Funkcja wywoływana PRZED NOWYM REKORDEM.
    ///Jeżeli funkcja zwróci wartość false, operacja nowy rekord nie zostanie.
    ///</summary>
    ///<returns>void</returns>
    public void A11()
    {
      //job nr: 197684, 
      //procedura inicjujaca A11
      //walidacja nowego kodu (POMOC 174673)
      TT = ReadField("kods");
      SqlSetCommand("SELECT EXISTS (SELECT 1 FROM ka_umowy WHERE dzial=:kod) ");
      SqlAddParameterT<string>("kod", TT[0]);
      SqlOpenQuery(0);
      TW = ReadSelect();
      // EXISTS returns a single boolean, so the first column of the first row decides the outcome.
      if (TW[0])
      {
        ShowM("Ten kod jest już używany w umowach");
        // Returning false cancels the new-record operation.
        result = false;
      }
    }

    ///<summary>
    ///Funkcja wywoływana PRZED ZAPISEM REKORDU.
    ///Jeżeli funkcja zwróci wartość false, operacja zapisu rekordu nie zostanie wykonana.
    ///</summary>
    ///<returns>void</returns>
    public void A09()
    {//job nr: 176336, 
      //procedura inicjujaca A09
      //pomoc w dodatkowe pola (174731)
      // walidacja kodu
      r = IsNewRecord();
      // New records skip this check, because they have no previous code to compare.
      if (!r)
      {
        T1 = ReadField("kods");
        T2 = ReadFieldOld("kods");
        // The lookup runs only when the code has actually changed, so saving other edits is never
        // blocked.
        if (!Equals(T1[0], T2[0]))
        {
          // The parameter is the old code, so the change is blocked while contracts still refer to
          // the value being replaced.
          SqlSetCommand(" SELECT EXISTS (SELECT 1 FROM ka_umowy WHERE dzial=:kod) ");
          SqlAddParameterT<string>("kod", T2[0]);
          SqlOpenQuery(0);
          TW = ReadSelect();
          if (TW[0])
          {
            ShowM("Ten kod jest już używany w umowach");
            result = false;
          }

        }
      }

    }

  }
}
