using QualaTro.Algor;

namespace QualaTro.Report.M1.MgZestfakt
{
	/********************************************
	 * p05 -> tabl
	 * p06 -> OGOLEM
	 ******************************************/

    public partial class FASR03 : ReportBase
    {
	    #region p05 -> tabl - TablCopy
		//p05 TablCopy   Budowanie tabeli zestawienia faktur
	    public void A05()
	    {
            DruP("p05", t5[0], t5[1], "", "", "", "", "Razem rejestr", "", "", t5[9], "", "", "", t5[13], "", t5[15]);
		    lp_5 = 0;
			// The first register copies t5 to seed t6; later registers add t5 into it.
			if (lp_6 == 0 ) 
				t6 = TablCopy(t5);
			else
				t6 = TablSum(t6, t5);
			lp_6 = lp_6 + 1;
	    }
		#endregion

		#region p06-> Razem
		//p06  Razem   Razem - suma za obszary
		public void A06()
		{
			// The grand total prints only t6 columns 13 and 15.
			DruP("p06","","","","","","","OGÓŁEM ","","","","","","",t6[13],"",t6[15]);
		}
		#endregion

    }
}
