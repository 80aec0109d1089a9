/*
 * Gives the partial PIT8CV5XML algorithm class an empty parameterless constructor.
 */
using QualaTro.Algor;


namespace QualaTro.Algor.P1.Pit8cv5xml
{
    public partial class PIT8CV5XML : AlgorBase
    {
        #region constructor

        public PIT8CV5XML()
        {

        }

        #endregion
    }
}
