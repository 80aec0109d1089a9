using System.Windows.Forms;
using QualaTro.Algor;
using QualaTro.Algor.F1.AvZakup;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Algor.F1.AvZakup
{
    public partial class ZR01 : AlgorBase
    {
    }
}
