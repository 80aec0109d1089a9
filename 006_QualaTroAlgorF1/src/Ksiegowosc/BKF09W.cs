/*
 * After confirmation, runs ks_konto_validate with rok and ksiegi cast to smallint, then refreshes
 * grid KF09 before reporting completion.
 */
using QualaTro.Algor;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace QualaTro.Algor.F1.Ksiegowosc {
public class BKF09W : AlgorBase {
public void A00() {
k=ShowM(@"Czy wykonać walidacje kont ?",@"Komunikat",4,1);
if((k)==(6))
{
ProgressStart();
SqlSetCommand(@" SELECT ks_konto_validate(:rok::smallint,:ksiegi::smallint) ");
SqlOpenDml();
ProgressStop();
// The grid is reloaded before the final message, so it already shows the state left by the call.
GridRefresh(@"KF09");
ShowM(@"Walidacja zakończona.",@"Komunikat",0,0);
} } }}
