/*
 * Shows or hides column k_skladka according to the parametr of the POZYCZKI dictionary entry whose
 * kods matches the PR04_rodzaj toolbar value.
 */
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.P1.CalbeTo
{
    public class PR04_rodzaj : AlgorBase
    {
        public void A07()
        {
            
            rodz = GetToolStripValue("PR04", "PR04_rodzaj");
            s1=@"
            	SELECT parametr
            	FROM ka_slownik_poz poz
            	WHERE poz.kods = :_rodz AND poz.id_ka_slownik = (select id from ka_slownik sl where sl.kods = 'POZYCZKI')
                 ";

            SqlSetCommand(s1);
            SqlAddParameter("_rodz", rodz);
            SqlOpenQuery();
            PAR = ReadSelect();
            // An empty first value hides the column, and any non-empty parametr shows it.
            if(IsEmpty(PAR[0])) HideColumn("k_skladka", true);
            else HideColumn("k_skladka", false);

        }
    }
}
