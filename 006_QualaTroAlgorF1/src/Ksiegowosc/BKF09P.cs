/*
 * Asks for confirmation, and only if ShowM returns 6, calls the database function
 * ks_konto_bo_to_ks() between ProgressStart and ProgressStop.
 */
using QualaTro.Algor;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace QualaTro.Algor.F1.Ksiegowosc {
public class BKF09P : AlgorBase {
public void A00() {
k=ShowM($@"Czy przepisać bilans do ksiegowości na rok {ToString(rok)} ?",@"Komunikat",4,2); if((k)==(6)
) {
ProgressStart();
// No parameter is passed here; rok only appears in the prompt text.
SqlSetCommand(@" SELECT ks_konto_bo_to_ks() ");
SqlOpenDml();
ProgressStop();
ShowM(@"Przepisanie zakończone.",@"Komunikat",0,0);
}
} }}
