/*
 * Recalculates the totals of the ks_kompensata record shown in the grid, storing the sums of its
 * positions split by nal_zob 'N' and 'Z' in kwotn and kwotz, then shows the smaller sum.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Finanse
{
    public class BFR03O : AlgorBase
    {
        public void A00()
        {
            il=RecCount();//ilość złapanych rekordów w gridzie
            // Nothing runs when the grid holds no records.
            if(il>0)
            {
                user=IsRowLocked();
				// A non-empty user means another user holds the row lock, so nothing is read or
				// written.
				if (!IsEmpty(user)) 
				    {
        				ShowM("Rekord zablokowany przez innego użytkownika","Komunikat",0,0);
        				return; 
        			}
        		T=ReadField("id");//pobranie wartości pola z aktualnie wyświetlanego rekordu
        		_idkom=ToString(T[0]);
        		// coalesce turns a missing sum into 0, so both columns always have a number to
        		// write.
        		s1=@"
            		select coalesce(sum(case when nal_zob='N' then kwota else 0 end),0) as nal,
                   	       coalesce(sum(case when nal_zob='Z' then kwota else 0 end),0) as zob
            		from ks_kompensata_poz
            		where id_ks_kompensata=:_idkom;
            	";

			
				SqlSetCommand(s1);
				SqlAddParameterT<long>("_idkom",_idkom);

				SqlOpenQuery();
				A=ReadSelect();

				SqlSetCommand(@" UPDATE ks_kompensata SET kwotn=:a, kwotz=:b WHERE id = :_idkom ");
				SqlAddParameter("a",A[0]);
				SqlAddParameter("b",A[1]);
				SqlAddParameterT<long>("_idkom",_idkom);
				// The totals are stored before any message, whatever is shown.
				SqlOpenDml();
				
				a=A[0];
				b=A[1];
				d =  a > b;

				f="#### ### ### ##0.00;-#### ### ### ##0.00;0.00";

					// Shows the smaller sum, e.g. nal 500 and zob 300 gives 300; equal sums show
					// A[0].
					if(d)
					{
						ShowM("Kwota do kompensaty: "+ToString(Format(A[1],f)),"Finanse",0,0);
					}
					else
						{
						ShowM("Kwota do kompensaty: "+ToString(Format(A[0],f)),"Finanse",0,0);	
						}
            }			
		}
    }
}
