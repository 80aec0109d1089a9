using QualaTro.Algor;
using System.Dynamic;
using System.Windows.Forms;

namespace QualaTro.Algor.P1.Kadry
{
#pragma warning disable RCS1110, RCS1036, RCS1138, S101, S1104, CC0109, CC0022

    ///<summary>InsteadOf for/routine Algor.czas_gminad
///<para>GMINAD</para><para></para>
///</summary>
public class BHR11GMINAD : AlgorBase
{    // GMINAD
/// <summary>
///  PROCEDURE insteadof czas_gminad();    
/// </summary>
    public void A00()    // for/proc: czas_gminad GMINAD
    {                    // GMINAD
        // The routine is called only for its effect on the database; its result is not read, so
        // any new district rows show only after the grid refresh below.
        SqlSetCommand(" SELECT kadry.cit_st_dopisz() ", 0); // 0:GMINAD/y-
        SqlOpenDml();
        // Refresh must follow the DML call, otherwise HR11GMINA keeps showing the rows it had
        // before.
        GridRefresh("HR11GMINA");
    }
}

}
