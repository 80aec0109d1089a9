/*
 * Adds one record from t2 to running counters and totals, choosing field positions and account
 * formatting by the code in TFirma[8].
 */
using System.Windows;
using System.Data.OleDb;
using QualaTro.Algor;
namespace QualaTro.Algor.BankRenmeVex.BankExpExpnord
{
   public partial class EXPNORD : QualaTro.Algor.AlgorBase
   {
      public void A01()
      {
         
         // KEF and KEZ read the bank number from t2[17], wrap the account in spaces and append
         // t2[12] to nr_fak.
         if(TFirma[8]=="KEF" || TFirma[8]=="KEZ")
         {
            lp=lp+1;
            id_bank = t2[0];
            kontr = t2[18];
            nr_banku = ToInt(Substring(t2[17],2,8));
            konto = "" + t2[5] + " ";
            kwota = kwota+t2[3];
            suma = suma+t2[3];
            nr_fak = nr_fak + "," +t2[12];
            t = TablCopy(t2);
            // The early return keeps the general branch from counting this record again.
            return;
         }
         lp=lp+1;
         id_bank = t2[0];
         kontr = t2[18];
         nr_banku = ToInt(Substring(t2[16],2,8));
         konto = "$" + t2[5] + "$";
         kwota = kwota+t2[3];
         suma = suma+t2[3];
         t = TablCopy(t2);
      }
   }
}
