/*
 * Hooks the temat column of grid KA39ANPOZ to a combo selection form.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KA39AN : AlgorBase
    {
        public void A01()
        {
            GridSetComboSelectMyForm("KA39ANPOZ", "temat");
        }
    }
}
