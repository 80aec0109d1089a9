/*
 * Recomputes cena0 only when p_cena0 read in A03 differs from the value saved earlier by A01, so
 * A01 must run first.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CyvoDor
{   /// <summary>
    /// Przliczenie ceny z jednostki bazowej na jednostkę magazynową
    /// </summary>
    public class OR01SPEC_p_cena0: AlgorBase
    {   public void A01()
        {
            TT1 = ReadField(new string[]{"p_cena0"});
        }

        public void A03()
        {   TT2 = ReadField(new string[]{"p_cena0"});

            if (!Equals(TT1[0], TT2[0]))
            {   T = ReadField2(new string[]{"id_mg_przeliczniki","ilosc_przel","ilosc","p_cena0"});

                if (!IsEmpty(T[0]))
                {   w = Round(T[3]*T[2], 2);
                    // A zero ilosc_przel leaves cena0 unsaved, avoiding division by zero.
                    if (T[1]!=0)
                    {   this.cena0 = Round(w/T[1], 4);
                        SaveField("cena0",this.cena0);
                    }
                }
            }
        }
    }
}
