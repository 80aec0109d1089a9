using System.Windows.Forms;
using System.Xml.XPath;
using QualaTro.Algor.F1.KratyFunkcje;
using Npgsql;

namespace QualaTro.Algor.F1.KratyFunkcje
{
/// <summary>
/// Prints the second parcel specification report, PRR02SPECDRU2, as the first print action does.
/// </summary>
public class BPACZKI2DRU2 : AlgorBase
{
	public void A00()
	{
		RapOwner("PRR02SPECDRU2");
	}
} // End of Class

} // End of Namespace
