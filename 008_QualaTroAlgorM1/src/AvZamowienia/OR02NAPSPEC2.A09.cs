/*
 * Computes cena2 as cena1 reduced by the pr_rabatu percentage, after clearing the :NOTICE2 view.
 */
namespace QualaTro.Algor.M1.AvZamowienia
{
    using System;
    using QualaTro.Algor;
    
    /// <summary>
    /// Zawiera logike zdarzenia:
    /// OR02NAPSPEC2 - Procedura_AKO/Nap_SPEC
    /// </summary>
    public partial class OR02NAPSPEC2 : AlgorBase
    {
        public void A09()
        {
            this.SaveView(":NOTICE2","");
			this.TGr = (Object[])ReadField2("cena1","pr_rabatu","cena2");
									
			if (this.TGr[1] != 0M) {
				// For example, cena1 100 and pr_rabatu 15 give 100 - 15 = 85, rounded to two
				// decimals.
				this.c = Round(((this.TGr[0]-(this.TGr[0]*this.TGr[1]/100M))),2);		
				SaveField("cena2",this.c);
				return;
			  
			} else
				SaveField("cena2",this.TGr[0]);

        }
    }
}
