using QualaTro.Algor;
using System.Dynamic;
using System.Windows.Forms;

namespace QualaTro.Algor.P1.Kadry
{
#pragma warning disable RCS1110, RCS1036, RCS1138, S101, S1104, CC0109, CC0022

    ///<summary>InsteadOf for/routine Algor.pomoc
///<para>POMOC</para><para></para>
///</summary>
public class BHR30POMOC : AlgorBase
{    // POMOC
/// <summary>
///  PROCEDURE insteadof pomoc();    
/// </summary>
    public void A00()    // for/proc: pomoc POMOC
    {                    // POMOC
        // The help document is fetched from a fixed address, so moving it means changing this
        // line.
        link = "http://vendor.example/demo/pomoc/PPK.pdf"; // IENCODING: ANSI
        RunUrl(link, "", false, false);
    }
}

}
