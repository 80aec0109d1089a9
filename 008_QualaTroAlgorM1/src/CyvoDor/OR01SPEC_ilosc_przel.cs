/*
 * Recomputes the "ilosc" field from "ilosc_przel" and the factor of the linked mg_przeliczniki
 * row; A01 fills TT1, which A03 compares against before doing any work.
 */
using System.Windows;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CyvoDor
{
  public class OR01SPEC_ilosc_przel: QualaTro.Algor.AlgorBase
  {
    public void A01()
    {
      TT1 = ReadField("ilosc_przel");
    }

    public void A03()
    {
      TT2 = ReadField("ilosc_przel", "opera");

      if (!Equals(TT1[0], TT2[0]))
      {

        T = ReadField2("id_mg_przeliczniki", "ilosc_przel", "ilosc");

        T9 = ReadField("id_mg_przeliczniki");

        il_prz = T[1];

        if (!IsEmpty(T9[0]))

        {

          SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ");

          SqlAddParameterT<long>("id_p", T9[0]);

          SqlOpenQuery();

          TJmP = ReadSelect();

          // With no matching row, il_prz keeps the unconverted T[1] value.
          if (!IsSelect)

          {

            TJmP = Tabl(0, 0);

          }
          else
          {
            // A zero or null factor (coalesce turns null into 0) makes the saved quantity zero.
            if (TJmP[1] == 0)
            {

              il_prz = decimal.Zero;

            }
            else
            {

              il_prz = Round(T[1] * TJmP[1], 4);//mno¿y iloœæ razy przelicznik je¿eli jest

            }
          }
        }
        SaveField("ilosc", il_prz);
      }

    }
  }
}
