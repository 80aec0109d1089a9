/*
 * Asks the user to confirm posting of sales invoices for the current calendar month, counts the
 * selected register's invoices for that month and, if there are any, calls a database function to
 * post them and refreshes the grid.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.SprzFunkcje
{
public class BSR01PF03D : AlgorBase
{
public void A00()
{
// S1_BSR01PF03D - Dekretacja faktur sprzedaży
// FunkcjaAlgorytmu _Sprzedaż - Dekretacja Labo
rejestr = GetToolStripValue("SR01", "SR01_id_mg_rejestry");
r = rokKal;
m = mcKal;
ks = ksiegi;

c = ",";
opis = "Czy wykonać dekretacje faktur na "+MiesiacRok(m, r)+" ?";
// Only a return of 6 goes on; any other answer reports the run as cancelled.
k = ShowM(opis, "Sprzedaż", 4, 1);
if(k == 6)
	{
	SqlSetCommand("SELECT count(*) FROM mg_sprzedaz WHERE id_mg_rejestry=:_id AND rok=:_r AND mc=:_m");
	SqlAddParameterT<int>("_id",rejestr);
	SqlAddParameterT<int>("_r",r);
	SqlAddParameterT<int>("_m",m);
	SqlOpenQuery();
	dynamic[] wyn = ReadSelect();
	// A zero count skips the posting call and only reports that there are no invoices.
	if(wyn[0] != 0) {
		ProgressStart();
		// The same register, year and month as in the count are passed, plus ks, each cast to the
		// function's parameter types.
		SqlSetCommand("SELECT mg.faktura_dekretuj_labo(:_id::bigint,:_r::smallint,:_m::smallint,:_k::smallint);");
		SqlAddParameterT<int>("_id",rejestr);
		SqlAddParameterT<int>("_r",r);
		SqlAddParameterT<int>("_m",m);
		SqlAddParameterT<int>("_k",ks);
		SqlOpenDml();
		ProgressStop();

		GridRefresh("SR01");
		ShowM("Dekretacja zakończona.", "Sprzedaż");
		} else { ShowM("Brak faktur do dekretacji.", "Sprzedaż", 0, 2); }
	}
  else { ShowM("Dekretacja anulowana.", "Sprzedaż", 0, 2); }
}
}

}
