
/*
 * Adds a parameterless constructor that only runs the AlgorBase parameterless constructor.
 */
namespace QualaTro.Algor.P1.Kadry
{
    public partial class BHR01DO : AlgorBase
    {
        public BHR01DO()
            : base()
        {
        }
    }
}
