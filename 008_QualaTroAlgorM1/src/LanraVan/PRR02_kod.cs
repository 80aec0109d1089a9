/*
 * When a postal code is entered and the post office field is empty, fills place, post office and
 * country from the kody_pocztowe table if the code has exactly one row there, or opens a selection
 * panel if it has several. Nothing happens unless the code differs from its previous value.
 */
namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR02_kod : AlgorBase
    {
        public void A03()
        {
            TPOld = ReadFieldOld("kod", "poczta");
			
            TP = (object[])(ReadField("kod", "miejsce", "poczta", "kraj"));
            if(!IsEmpty(TP[0]) && IsEmpty(TP[2]))
			{
				if(!Equals(TPOld[0], TP[0]))
				{
	                SqlSetCommand(" SELECT count(*) FROM kody_pocztowe WHERE kod =:_kod "); ;
	                SqlAddParameter("_kod", TP[0]);
					
	                SqlOpenQuery();
	                COU = (object[]) (ReadSelect());
					
					// Zero matching rows leave every field unchanged.
					if((COU[0])==1)
					{
	                	s2 = @" SELECT pocz.miejscowosc,pocz.powiat,pocz.wojewodztwo,woj.id,pocz.kod
            					FROM kody_pocztowe pocz
            					LEFT JOIN iksys.sl_literalny woj ON woj.opis ~* ('^'||pocz.wojewodztwo||'$') AND woj.kods='WOJEWODZTWO'
            					WHERE pocz.kod =:_kod " ;
						
	                    SqlSetCommand(s2);
	                    SqlAddParameter( "_kod", TP[0]);
						
						SqlOpenQuery();
						R = (object[]) (ReadSelect());
						if (IsSelect)
						{
	 		                if (IsEmpty(TP[1])) 
							{
								// Both place and post office take R[0], the miejscowosc column;
								// only fields that are empty are overwritten.
								SaveField("miejsce",(object)R[0]);
							}
	 		                if (IsEmpty(TP[2])) 
							{
								SaveField("poczta",(object)R[0]);
							}
	 		                if (IsEmpty(TP[3])) 
							{
								SaveField("kraj","Polska");
							}
						}
					}
	 
					if((COU[0])>1) 
						{ T = (object[])(ReadField("kod"));
						// The code is wrapped in single quotes before being saved to the view.
						kod_new = "'" + T[0] + "'";
						SaveView(":KS01_kod", kod_new);
	 			        ShowPanel("KS_KODY_POCZ", "kod");
				        PanelSetCurrentCell("poczta");
						}
	            } 
			}
        }
    }
}
