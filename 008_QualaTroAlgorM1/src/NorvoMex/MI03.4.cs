using System.Windows.Forms;


namespace QualaTro.Algor.M1.NorvoMex
{
    public partial class MI03 : AlgorBase
    {
        
    }
}
