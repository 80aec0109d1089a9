/*
 * Checks the taxpayer number in the "nip" field and shows the result in a message box. A00 picks
 * the path: if the database has a function vat_api in schema iksys, A01 passes the CheckVatApi
 * result to that function and shows its reply; otherwise A02 shows the CheckVat text itself. Both
 * paths do nothing on an empty field and stop with a warning when its length is not 10.
 */
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.F1.Ksiegowosc
{
  public class BKS01CPD : AlgorBase
  {
    public void A00()
    {
      SqlSetCommand(@"select exists (SELECT 1 FROM pg_proc pr left join pg_namespace on pg_namespace.oid=pr.pronamespace WHERE pg_namespace.nspname='iksys' AND pr.proname='vat_api')");
      SqlOpenQuery();
      // TPOLE2[0] holds the boolean from the exists query and decides between A01 and A02.
      TPOLE2 = ReadSelect();

      if (TPOLE2[0])
      {
        A01();
      }
      else A02();
    }

    public void A01()
    {
      T = ReadField("nip");
      if (!IsEmpty(T[0]))
      {
        if (Length(T[0]) != 10)
        { 
          ShowM("Numer NIP musi mieć 10 znaków!\nUzupełnij NIP i spróbuj ponownie.", "Eden");
          return;
        }
        x1 = CheckVatApi(ToString(T[0]));
        if (x1 != "")
        {
          // Runs only when CheckVatApi returned a non-empty value, which is bound as the text
          // parameter kod.
          SqlSetCommand(" select iksys.vat_api(:kod::text) ");
          SqlAddParameterT<string>("kod", x1);
          SqlOpenQuery();
          KOM = ReadSelect();

          if (KOM[0] != "")
          {
            if (Contains("CZ", x1))
              ShowM(KOM[0], "Komunikat", 0, 0);
            else
              ShowM(KOM[0], "Komunikat", 0, 2);
          }
          else
            ShowM("Brak danych", "Komunikat");
        }
      }
    }

    public void A02()
    {
      T = ReadField("nip");
      if (!IsEmpty(T[0]))
      {
        if (Length(T[0]) != 10)
        { 
          ShowM("Numer NIP musi mieć 10 znaków!\nUzupełnij NIP i spróbuj ponownie.", "Eden");
          return;
        }
        x1 = CheckVat(ToString(T[0]));

        if (x1 != "")
        {
          // A reply containing "nie jest" is shown with last flag 2 instead of 0, and without the
          // line break below.
          if (Contains(x1, "nie jest"))
          {
            ShowM(x1, "Komunikat", 0, 2);
            return;
          }
          x1 = Replace(x1, "czynny,", "czynny,\n");

          ShowM(x1, "Komunikat", 0, 0);
        }
        else
          ShowM("Brak danych", "Komunikat");
      }
    }
  }
}
