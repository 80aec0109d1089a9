/*
 * Defines step A901 with an empty body, so calling it does nothing.
 */
using QualaTro.Algor;
using QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR03_prrmm : AlgorBase
    {
        public void A901()
        {
        }
    }
}
