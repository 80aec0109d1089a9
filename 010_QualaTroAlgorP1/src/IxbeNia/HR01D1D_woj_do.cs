/*
 * Checks that the military service end date is not earlier than its start date, warning the user
 * and failing validation if it is.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
  public class HR01D1D_woj_do : AlgorBase
  {
  public void A02( )
  {
            #region записываем в переменную DN{} с помощью параметр
            DN = ( Object )( Object[] )ReadField (new string [ ] { "woj_od", "woj_do" });
            #endregion
            // DN[0] holds woj_od and DN[1] woj_do; an empty field skips the check.
            if (!IsEmpty(DN[1]) && !IsEmpty(DN[0]))
            {
                // Equal dates pass.
                if (DN[1] < DN[0])
                {
                    ShowM("'Służba wojskowa do' nie może być wcześniejsza od 'Służba wojskowa od'", "Komunikat", 0, 3);
                    result = false;
                }
            }
 
        }
  }
}
