/*
 * Opens the module's help document from a fixed location when the action runs.
 */
using System.Windows.Forms;
using QualaTro.Algor.P1.EDeklaracje;

namespace QualaTro.Algor.P1.EDeklaracje
{
public class B_E_POMOC : AlgorBase {
	public void A00()
	{
		link="http://help.example/demo/EDEKLARACJE.pdf";
		RunUrl(link, "" , false, false);
	}
}

}
