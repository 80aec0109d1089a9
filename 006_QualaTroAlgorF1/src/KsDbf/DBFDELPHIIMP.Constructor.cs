/*
 * Supplies a parameterless constructor for DBFDELPHIIMP, an AlgorBase subclass.
 */
namespace QualaTro.Algor.F1.KsDbf
{
	using System.Windows.Forms;

    using A = Algor;

    public partial class DBFDELPHIIMP : AlgorBase
    {
        /// <summary>
        /// Does nothing beyond the implicit AlgorBase parameterless constructor call.
        /// </summary>
        public DBFDELPHIIMP()
        {
        }
    }
}
