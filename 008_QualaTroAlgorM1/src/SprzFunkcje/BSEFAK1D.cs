/*
 * Takes the selected row's id, asks for confirmation, passes the id to the database function
 * efaktura.ks_faz_insert, shows any message it returns, and refreshes the SEFAK1 grid.
 */
using Microsoft.SqlServer.Server;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.M1.SprzFunkcje
{
	/// <summary>
	/// Algorytm: 	BSEFAK1D
	/// Wersja:	 4.45.6056.0
	/// </summary>
	public class BSEFAK1D : AlgorBase
	{
		public void A00()
		{
			this.T1 = ((object)base.ReadField(new string[]
			{
				"id"
			}));
			if (!IsEmpty(this.T1[0]))
			{
				this.k = base.ShowM("Czy przepisać wybraną fakturę do modułu ZAKUP?", "E-FAKTURY", 4, 1);
				if (this.k == 6)
				{
					base.SqlSetCommand(" SELECT  efaktura.ks_faz_insert(:id::bigint) ", 0);
					SqlAddParameter("id", this.T1[0]);
					base.SqlOpenQuery(0, null);
					this.KOM = ((object)base.ReadSelect(0));
					// An empty result shows no message.
					if (this.KOM[0] != "")
					{
						ShowM(this.KOM[0], "E-FAKTURY", 0, 2);
					}
				}
				// The refresh runs even when the user declines.
				GridRefresh("SEFAK1", this.T1[0]);
			}
		}
	}
}
