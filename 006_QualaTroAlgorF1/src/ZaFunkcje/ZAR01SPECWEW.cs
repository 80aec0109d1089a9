/*
 * Keeps the selected ZAR01SPECWEW grid row in st, then runs algorithm BZAR01WEWF with argument 1.
 */
namespace QualaTro.Algor.F1.ZaFunkcje
{
    public class ZAR01SPECWEW : AlgorBase
    {        
        public void A19()
        {
            st = GridSelRow("ZAR01SPECWEW");
            RunAlgor("BZAR01WEWF", 1);
        }        
    }
}
