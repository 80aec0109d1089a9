/*
 * When the counterparty-person field changes, looks up whether the linked counterparty is blocked
 * for bookkeeping, and if so clears the field and shows a message. A01 stores the field's earlier
 * value in TT1, so it must run before A03 for the comparison to work.
 */
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.CvMagazyn
{
  public class OCR05_id_kontr_perso : AlgorBase
  {
    public void A01()

      {
      TT1 =ReadField("id_kontr_perso","zlepr");
     }
    public void A03()         //OCR na id_perso (własciw. id_kontr) celem wyszukania czy kontr_perso zblokowany

   {
      TT2 =ReadField("id_kontr_perso","id","zlepr");

      if (!IsEmpty(TT2[0])) SaveField("f_id_kontr_perso",TT2[0]);

    // The lookup runs only when the new value differs from the one A01 captured.
    if (!Equals(TT1[0], TT2[0]))

    {
    // A null TT2[2] is treated as "K".
    if (!IsEmpty(TT2[0]) && Coalesce(TT2[2],"K") == "K")

    { SqlSetCommand(" SELECT coalesce(k.blokada_ksi,false), coalesce(k.skrot,k.nip) FROM kontr_perso p LEFT JOIN kontr k ON p.id_kontr=k.id WHERE p.id=:_id");
       SqlAddParameterT<long>("_id",TT2[0]);
       SqlOpenQuery();
     TR = (ReadSelect());
      if (IsSelect)

     { if (TR[0])

        { SaveField("id_kontr_perso", NULL);

          ShowM("Kontrahent \n"+ TR[1] + "\n jest zablokowany do księgowania", "Komunikat", 0, 2);}

        }
     }
    }
   }
}
}
