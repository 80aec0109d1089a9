/*
 * Parameterless constructor for the partial DBFIMPCHE class, which derives from AlgorBase.
 */
namespace QualaTro.Algor.F1.KsDbf
{
    public partial class DBFIMPCHE : AlgorBase
    {
        /// <summary>
        /// Adds no work beyond calling the parameterless AlgorBase constructor.
        /// </summary>
        public DBFIMPCHE() : base()
        { }
    }
}
