using System.Windows.Forms;
using System.Xml.XPath;
using QualaTro.Algor.F1.KratyFunkcje;
using Npgsql;

namespace QualaTro.Algor.F1.KratyFunkcje
{
/// <summary>
/// Prints the parcel specification report by passing its report name to RapOwner.
/// </summary>
public class BPACZKI2DRU1 : AlgorBase
{
	public void A00()
	{
		RapOwner("PRR02SPECDRU");
	}//End Of A00
}//End Of Class

}//End Of Namespace
