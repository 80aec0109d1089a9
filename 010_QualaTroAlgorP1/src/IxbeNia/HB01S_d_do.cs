/*
 * Checks the pair read from fields d_od and d_do, showing a message and setting result false when
 * d_do precedes d_od.
 */
using System;
using QualaTro;
namespace QualaTro.Algor.P1.IxbeNia
{
  public class HB01S_d_do : AlgorBase {
      public void A02()
        {//warunki wstępne
            DN = (Object[])ReadField("d_od", "d_do");
            if (!IsEmpty(DN[1]) && !IsEmpty(DN[0]))
            {
                // Equal values pass; only a strictly earlier d_do fails.
                if (DN[1] < DN[0])
                {
                    ShowM("'Data do' nie może być wcześniejsza od 'Data od'", "Komunikat", 0, 3);
                    result = false;
                }
            }
        }
  }
}
