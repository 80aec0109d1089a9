/*
 * On A09, reads skr_norma and d_skr_norma into the shared T array.
 */
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;

namespace QualaTro.Algor.P1.AvKadry
{
    public class HR01D3C : AlgorBase
    {
        public void A09()
        {
            T = (object[]) ReadField("skr_norma","d_skr_norma");
        }
    }
}
