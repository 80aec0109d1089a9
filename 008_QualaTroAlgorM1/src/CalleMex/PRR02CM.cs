using QualaTro.Algor;



namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR02CM : AlgorBase
    {
        public  void  A32()
        {
            // The grid is named after this class, PRR02CM, so its own results refresh.
            GridRefresh("PRR02CM");
            return;
        }	//A	/PRR02CM/A32	Odświeżenie po obliczeniu
    }

}
