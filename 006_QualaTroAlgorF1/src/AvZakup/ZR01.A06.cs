/*
 * Rejects the current record when its ks_faz row has a non-empty d_ksieg and a true bloka_dekr,
 * showing a warning and setting result to false.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvZakup
{
    public partial class ZR01 : AlgorBase   
    { //sprawdzenie blokady
        public void A06() 
        {
         T = ReadField ("id");
         // coalesce turns a null bloka_dekr into false, so the check below sees a boolean.
         SqlSetCommand("select coalesce(bloka_dekr,false),d_ksieg from ks_faz where id=:_id",0);
	        SqlAddParameter("_id",T[0]);
         SqlOpenQuery (0);      
         DN1 = ReadSelect(0);	      
         // With an empty d_ksieg the flag is ignored and result stays unchanged.
         if (!IsEmpty(DN1[1]))
         {
            if (DN1[0]==true)    
            {
            ShowM("Dekretowanych faktur nie można poprawiać !","Zakup",0,2);
            result = false;
            }
         }   
        }           
    }
}
