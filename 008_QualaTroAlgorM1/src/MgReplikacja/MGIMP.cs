/*
 * Gives MGIMP, an AlgorBase subclass, a public constructor that sets nothing itself.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MgReplikacja
{
    public partial class MGIMP : AlgorBase
    {
        public MGIMP() { }
    }
}
