
/*
 * Supplies a parameterless constructor whose only step is calling the AlgorBase constructor.
 */
namespace QualaTro.Algor.BankRenmeVex.BankExpExpbph
{
    public partial class PLACEEXPBPH : AlgorBase
    {
        public PLACEEXPBPH()
            : base()
        {
        }
    }
}
