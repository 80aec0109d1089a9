/*
 * Refreshes the OPL62T grid, or refreshes the master panel's grid with the master record's id read
 * from its "id" field.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
	public class OPL62T : AlgorBase
	{
	public void A01() //-------------------------------------Funkcja do odświeżenia panela
	{
		GridRefresh("OPL62T");
	}
	
	public void A02() //-------------------------------------Funkcja do odświeżenia panela
	{
		T = ((object[])ReadFieldMaster("id"));
		pn = MasterPanelName();
		// T[0] is the master's id value and is passed to the refresh.
		GridRefresh(pn, T[0]);
	
	}
	
	
		}
}
