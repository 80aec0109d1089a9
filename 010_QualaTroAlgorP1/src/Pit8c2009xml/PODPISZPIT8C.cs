/*
 * Signs saved, still unsigned PIT8C declarations for the year taken from the KS24A toolbar. It
 * runs only when RecCount is above zero, the user answers 6 and a certificate opens. It then
 * resets the signed flags from the stored signatures and refreshes the grid.
 */
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Algor.P1.Pit8c2009xml
{
	/// <summary>
	/// Klasa: PODPISZPIT8C
	/// Opis: PODPISZ PIT8C
	/// </summary>
	public class PODPISZPIT8C : AlgorBase
	{
		public void A00()
		{
			this.il=RecCount();
			if ((bool)((this.il>0)))
			{
				this._rok=this.ToInt(this.GetToolStripValue("KS24A","KS24A_rok"));
				this.k=this.ShowM("Czy chcesz podpisać deklaracje PIT 8C ?","XML",4,1);
				if ((bool)((this.k!=6)))
				{
					return;
				}
				;
				this.x=this.DeklCertOpen();
				if ((bool)((this.x!=0)))
				{
					this.ShowM("Nie ma certyfikatu","",0,0);
					return;
				}
				;
				this.SqlSetCommand(" select id from pl_deklaracja where rok=:_rok and kod_deklaracji=\'PIT8C\' and save=true and podpis=false ");
				this.SqlAddParameter("_rok",this._rok);
				this.SqlOpenQuery();
				dynamic _il;
				while (this.SqlRead(out _il))
				{
					this.DeklPodpisz(_il[0]);
				}
				// Recomputing podpis from a non-empty dekl_signed leaves a failed signing
				// unsigned, so the next run selects it again.
				this.SqlSetCommand("  update pl_deklaracja set podpis=(length(coalesce(dekl_signed,''))>0) where rok=:_rok and kod_deklaracji=\'PIT8C\'  ");
				this.SqlAddParameter("_rok",this._rok);
				this.SqlOpenQuery();
				this.DeklCertClose();
				this.GridRefresh("KS24A");
				this.ShowM("Podpisywanie deklaracji zostało zakończone.","",0,0);
			}
			;
		}
	}
}
