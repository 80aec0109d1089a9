/*
 * Writes the kwota_refund and uwagi values that A09 reads into the wykon_dokum row with the same
 * id; A00 and A01 are empty.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.B1.AvBudzetowanie
{
    public class DR02DXA : AlgorBase
    {
		public void A00()
		{
		}                           
        
		public void A01()
		{
		
		}
		
		public void A09()
        {
		  // The field order here sets the T indexes that the parameters below use.
		  T = (object [])ReadField(new string [] {"id", "kwota_refund", "uwagi"});
          SqlSetCommand("update wykon_dokum set kwota_refund=:kw :: numeric ,uwagi=:uw where id=:id");
          SqlAddParameter("id",T[0]);
          SqlAddParameterT<decimal>("kw",T[1]);
          SqlAddParameterT<string>("uw",T[2]);
 
		  SqlOpenDml();
		}
    }
}
