/*
 * Rejects the entry by setting result to false when the summed kwota of ks_faz_termp rows exceeds
 * the ks_faz kwota.
 */
using System.Windows.Forms;
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvZakup 
{
public class ZAR01TERM : AlgorBase 
{
public void A09()
{
	T = ReadField2(new string[] { "id_ks_faz", "kwota" });
	// The read kwota is used only when no ks_faz_termp rows exist; e.g. a ks_faz kwota of 100
	// against rows summing 120 yields true.
	SqlSetCommand(@" SELECT kwota < coalesce((select sum(kwota) from ks_faz_termp where id_ks_faz=:_id),:_kwota) FROM ks_faz WHERE id=:_id ");
	SqlAddParameter("_id", T[0]);
	SqlAddParameter("_kwota", T[1]);
	SqlOpenQuery(0);
	TP = ReadSelect(0); 
	if (TP[0])
	{
		ShowM("Przekraczona kwota faktury. Popraw !!!", "Komunikat");
		result = false;
	}
}
}
}
