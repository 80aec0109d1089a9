/*
 * Imports order rows from a spreadsheet into produkcja.wiazki_excel, then passes them to a
 * database function for the selected records. A00 first checks the PRO00 project with
 * produkcja.uprawnienia. Only if that passes does it insert the rows, close the workbook, run the
 * conversion and possibly refresh grid PRO01ZAMN2.
 */
using System.Runtime.CompilerServices;
using QualaTro.Algor;
namespace QualaTro.Algor.M1
{
	namespace Produkcja
	{
		public class BPRO01ZAMN2E : AlgorBase
		{
		    public void A00()
		    {
				this.TP = this.ReadFieldPanel("PRO00", "id");
				base.SqlSetCommand("  select produkcja.uprawnienia('Z'::text,:_id::text)", 0);
				this.SqlAddParameterT<string>("_id", this.TP[0]);
				base.SqlOpenQuery(0, null);
				this.S = this.ReadSelect(0);
				// A false first column stops the import and sets result to false.
				bool flag = !this.S[0];
				if (flag)
				{
					base.ShowM("Projekt zamknięty", "Komunikat", 0, 2);
					base.result = false;
				}
				else
				{
					base.XlsOpen(0);
					this.rekordy = base.XlsRowCount();
					this.s2 = "INSERT INTO produkcja.wiazki_excel ( data_import, osoba, plik,nr_klient,p_projekt,ilosc_pol,p_wersja,p_komentarz) values (now(),current_user,'zamowienia',:x1,:x2,:x3,:x4,:x5)";
					// Rows run from 1 to the row count, and a row with an empty first cell is
					// skipped, so 10 rows with 2 blank first cells give 8 inserts.
					for (dynamic i = 1; i <= this.rekordy; i++)
					{
					    if (!this.IsEmpty(this.XlsRead(i, 1)))
						{
							this.SqlSetCommand(this.s2);
							this.a1 = this.XlsRead(i, 1);
							this.a2 = this.XlsRead(i, 2);
							this.a3 = this.XlsRead(i, 3);
							this.a4 = this.XlsRead(i, 4);
							this.a5 = this.XlsRead(i, 5);
							// All five cells are bound as text, whatever their sheet type.
							this.SqlAddParameterT<string>("x1", this.a1);
							this.SqlAddParameterT<string>("x2", this.a2);
							this.SqlAddParameterT<string>("x3", this.a3);
							this.SqlAddParameterT<string>("x4", this.a4);
							this.SqlAddParameterT<string>("x5", this.a5);
							base.SqlOpenDml();
						}
					}
					base.XlsClose();
					this.T1 = this.ReadFieldPanel("PRO01", "id");
					this.T2 = this.ReadFieldPanel("PRO01ZAMN1", "id");
					base.SqlSetCommand("select  produkcja.wiazki_mat_to_zam_excel(:_idz::bigint, :_idk::bigint)", 0);
					// _idz takes the PRO01ZAMN1 id and _idk the PRO01 id.
					this.SqlAddParameterT<long>("_idz", this.T2[0]);
					this.SqlAddParameterT<long>("_idk", this.T1[0]);
					base.SqlOpenQuery(0, null);
					this.KOM = this.ReadSelect(0);
					// Only a non-empty returned value triggers the refresh.
					dynamic flag2 = this.KOM[0] != "";
					if (flag2)
					{
						base.GridRefresh("PRO01ZAMN2");
					}
				}
		    }
		}
	}
}
