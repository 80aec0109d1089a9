/*
 * Runs GridRefresh on the grid named PRR03POZ2 when A01 is called.
 */
using QualaTro.Algor.M1;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex
{
	public class PRR03POZ2 : AlgorBase
	{
		public void A01()
		{
			GridRefresh("PRR03POZ2");
		}
	}
}
