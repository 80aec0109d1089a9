/*
 * Supplies a parameterless constructor that adds no setup beyond the implicit base class
 * constructor call.
 */
using System.Windows.Forms;
using System.Transactions; 
using System.Dynamic;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public partial class MR01SPEC_id_mg_kpr:AlgorBase
    {
        public MR01SPEC_id_mg_kpr()
        {

        }
    }
}
