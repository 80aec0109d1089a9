/*
 * Seeds the form's period values from the calendar year and month and today's date; A01 then
 * switches to editing.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{    

    //KP06PRZEPISZ
    public class KP06PRZEPISZ : AlgorBase
    {
    
        public void A00()
        {
            this.r = this.rokKal;
            this.m = this.mcKal;
            // A month of 3 becomes "03", while two-digit months stay unchanged.
            this.m = this.PadLeft(this.ToString(this.m), 2, "0");
            this.d = this.DataNowS("yyyy-MM-dd");
            this.SetValue("_rok", this.ToString(this.r));
            this.SetValue("_mc", this.ToString(this.m));
            this.SetValue("_ksiegi", "0");        
        }


        public void A01()
        {
            this.Edytuj(true);        
        }    


    }
}
