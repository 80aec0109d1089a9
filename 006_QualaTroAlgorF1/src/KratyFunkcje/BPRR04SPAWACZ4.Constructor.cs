/*
 * Supplies the partial class's parameterless constructor, which adds no work beyond the implicit
 * AlgorBase base constructor call.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
    public partial class BPRR04SPAWACZ4 : AlgorBase  
    {
        public BPRR04SPAWACZ4()
        {
        }
    }
}
