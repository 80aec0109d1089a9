/*
 * A10 and A12 both run A33; A12 then refreshes the HR01D1A_S grid.
 */
using QualaTro.Algor;
using System.Data.SqlClient;
using QualaTro.Algor.P1.AvKadry;

namespace QualaTro.Algor.P1.AvKadry
{
   public partial class HR01D1A : AlgorBase
   {
       public void A10() {
           A33();
       }

       public void A12() {
           A33();
           // The refresh comes after A33, so the grid shows its effects.
           base.GridRefresh("HR01D1A_S");
       }

    }
}
