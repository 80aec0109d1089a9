/*
 * Takes the selected grid rows as one string and asks for confirmation. It then passes that string
 * as a text parameter to ks_konto_rozrachunki and shows the first field of the returned row.
 */
using QualaTro.Algor;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace QualaTro.Algor.F1.Ksiegowosc {
public class BKF09R : AlgorBase {
public void A00() {
st=GridSelRow();
// With an empty selection only a message is shown, and nothing is sent to the database.
if(IsEmpty(st))
{
ShowM(@"Nie wybrano żadnego rekordu !!!",@"Komunikat",0,2);
} else { k=ShowM(@"Czy utworzyć rozrachunki dla wybranych rekordów ?",@"Komunikat",4,1); if((k)==(6)
) {
ProgressStart();
SqlSetCommand(@" SELECT ks_konto_rozrachunki(:_st::text); ");
SqlAddParameterT<string>(@"_st",st);
SqlOpenQuery();
RM=(object[])ReadSelect();
ProgressStop();
ShowM(RM[0],@"Komunikat",0,0);
}
} }}}
