/*
 * Pairs a compensation for the current record. It first checks that the row is not locked by
 * another user and asks the operator to confirm. It then proposes the smaller of the receivable
 * and payable totals, lets the user edit that amount, and passes it to a database function.
 */
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Finanse
{
	public class BFR03P : AlgorBase
	{
		public void A00()
		{
			il = RecCount();
			
			if (il>0)
	      {
				user=IsRowLocked();
				if (!IsEmpty(user))
				{
					ShowM("Rekord zablokowany przez innego użytkownika");
					return;
				}
				
				k=ShowM("Czy wykonać parowanie kompensaty ?","Finanse",MessageBoxButtons.YesNo);		
				
				// 6 is the DialogResult.Yes value, so only the Yes button continues.
				if (k==6)
				{
					//---kontrahent
					T=ReadField2("id","id_kontr_perso1");
					_idkom=T[0];
					_nip=T[1];
					
					//---pobranie zap do sparowania z kompensaty
					s1 = @"
            			select case when nal>zob then zob else nal end
            
            			from (
            				select coalesce(sum(case when nal_zob='N' then kwota else 0 end),0) as nal,
                  			  coalesce(sum(case when nal_zob='Z' then kwota else 0 end),0) as zob
            				from ks_kompensata_poz
            				where id_ks_kompensata=:_idkom
            			) d
            			";
            		
            		// Yields the smaller sum, e.g. 'N' 500 and 'Z' 300 gives 300; coalesce makes
            		// no positions give 0.
            		SqlSetCommand(s1);
	            	SqlAddParameterT<long>("_idkom",_idkom);	
            		SqlOpenQuery();	
            		
            		A = ReadSelect();
            		x = A[0];
            		
 			          x=MyInputBox("Currency","Kwota kompensaty ",ToString(x),".");
			          // Cancelling or clearing the box stops before anything reaches the database.
			          if (x=="Cancel" || IsEmpty(x))
			          {
			          	return;
			          }
			          	
			          SqlSetCommand(" SELECT iksys.ks_kompensaty_par(:_idkom::int8,:_kw::numeric) ");
			          SqlAddParameterT<decimal>("_kw",x);
			          SqlAddParameterT<long>("_idkom",_idkom);
			          SqlOpenDml();
			          
			          
			          ShowM("Parowanie zakończone","Finanse");
			
				}
			}


		}

	}
}
