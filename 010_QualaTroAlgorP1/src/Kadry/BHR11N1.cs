/*
 * Handles a change on the HR11N1 grid: once the user confirms, it passes the current row's id to
 * kadry.zmien_ciaglosc and then reloads the grid.
 */
using QualaTro.Algor;
using System.Dynamic;
using System.Windows.Forms;

namespace QualaTro.Algor.P1.Kadry
{
#pragma warning disable RCS1110, RCS1036, RCS1138, S101, S1104, CC0109, CC0022

    ///<summary>FoT/HR11N1
///<para>n1</para><para></para>
///</summary>
public class BHR11N1 : AlgorBase
{    // n1
/// <summary>
///  PROCEDURE insteadof change();    
/// </summary>
    public void A00()    // for/proc: change n1
    {                    // n1
        T = ReadField("id");
        // An empty id means there is no row to act on, so the user is not asked and no SQL runs.
        if (!IsEmpty(T[0]))
        {
            y = ShowM("Czy zmienić liczenie ciągłości nieobecności ?", "Kadry", 4, 1);
            // The update runs only when ShowM returns 6; any other answer leaves the data
            // unchanged.
            if (y == 6)
            {
                SqlSetCommand(" SELECT kadry.zmien_ciaglosc(:idd::bigint) ", 0); // 0:n1/idd-
                // The value is bound by name to :idd, which the SQL casts to bigint.
                SqlAddParameter("idd", T[0]);
                SqlOpenDml();
                GridRefresh("HR11N1");
            }
        }
    }
}

}
