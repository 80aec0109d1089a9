/*
 * Validates an entered absence date range before it is accepted. A database query checks that both
 * dates fall in the selected year rr, and the end date must not precede the start date. If the two
 * dates differ in their first eight text characters, the user is asked whether to split the range,
 * using a count from kadry.il_mc_kalen. Any failed check sets result to false.
 */
using System;

namespace QualaTro.Algor.P1.AvKadry
{
    public partial class HR11N5 : AlgorBase
    {
        
        public void A09()
        {
            this.T=this.ReadField("data_od","data_do","id");

            // The query returns one boolean, true only when both dates fall in year rr.
            this.SqlSetCommand("SELECT extract(year from :d1::date)=:_rok and extract(year from :d2::date)=:_rok", 0);
			this.SqlAddParameterT<short>("_rok",this.rr);
			this.SqlAddParameterT<DateTime>("d1",this.T[0]);
			this.SqlAddParameterT<DateTime>("d2",this.T[1]);		
			
			
            this.SqlOpenQuery(0);
            
            this.S = this.ReadSelect(0);
            
            
            if(!(this.S[0]))
            {   
                    this.ShowM("Rok planowanego urlopu jest inny niż wybrany rok w górnym okienku \n Popraw datę lub zmień zakres w górnym okienku ","Komunikat",0,2);
           		    // result is cleared but the method continues, so the date order check below
           		    // still runs.
           		    this.result=false;
            }

            this.DN=this.ReadField("data_od","data_do");
            if((this.DN[1])<(this.DN[0]))
                {
                		
                    this.ShowM("'Data do' nie może być wcześniejsza od 'Data od'","Komunikat",0,3);
                    this.result=false;
                    return;
                }
            // Dates whose first eight characters match are treated as the same period, and the
            // split prompt is skipped.
            this.prrmm1=this.Substring(this.ToString(this.DN[0]),0,8);
            this.prrmm2=this.Substring(this.ToString(this.DN[1]),0,8);
            this.a = Equals(this.prrmm1,this.prrmm2);
            this.x=0;
            if(!this.a)
                if((this.S[0]))
                {
                    // The end date is passed as the first argument and the start date as the
                    // second.
                    this.SqlSetCommand(" SELECT  kadry.il_mc_kalen(:_d_do::date,:_d_od::date)",0);
                    this.SqlAddParameter("_d_od",this.DN[0]);
                    this.SqlAddParameter("_d_do",this.DN[1]);
                    this.SqlOpenQuery(0);
                    
                    this.TW = this.ReadSelect(0);
                    
                    
                    this.x = this.ShowM("Nieobecność jest z różnych miesięcy. \n\n Czy chcesz podzielić nieobecność na zapisy "+this.ToString(this.TW[0])+" miesięczne ?","Komunikat",4,1);
                    // Any answer other than 6 rejects the range.
                    if(!(this.x==6))
                    {
                        this.ShowM("Podziel nieobecność na przedziały miesięczne","Komunikat",0,2);
                        this.result=false;
                        return;
                    }
                }
        }
    }
}
