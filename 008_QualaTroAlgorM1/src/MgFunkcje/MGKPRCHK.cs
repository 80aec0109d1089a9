/*
 * Asks for confirmation, then runs the database function mg.mg_kpr_aktualizacja under a progress
 * indicator and reports its outcome.
 */
using QualaTro.Algor;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.MgFunkcje
{
   public class MGKPRCHK : AlgorBase
  {
public void A00()
{k= ShowM(@"Czy wykonać aktualizację kartoteki przychodowo-rozchodowej?","Magazyn",4,1);
if (k == 6) 
{ProgressStart();
  SqlSetCommand(@" SELECT mg.mg_kpr_aktualizacja() " ,0);  
SqlOpenQuery(0,null);
TWyn = (object[])ReadSelect(0);
ProgressStop();
// A first returned value of 0 counts as success; any other value shows the error message.
if (TWyn[0]==0) ShowM(@"Aktualizacja została zakończona","Magazyn",0,0);
else ShowM(@"Wystąpiły błędy","Magazyn",0,2);
}}
}}
