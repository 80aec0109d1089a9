/*
 * Checks that the data field falls in the calculation year and month held in rokKal and mcKal,
 * calling ShowM and setting result to false when it does not.
 */
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace QualaTro.Algor.M1.ElnoRix
{
    public class PKPREJ6_data : AlgorBase
    { 
        public void A02()
        {
             
			T=base.ReadField("data");
			
			SqlSetCommand("select extract(year from :d::date)=:r and extract(month from :d::date)=:m");
			SqlAddParameter("d",T[0]);
			SqlAddParameter("r",rokKal);
			SqlAddParameter("m",mcKal);
			SqlOpenQuery();
			D=ReadSelect();
			// D[0] is the query's single comparison column, which is false when the date's year or
			// month differs.
			if (!D[0])
			{
			  ShowM("Miesiąc daty kosztów nie zgadza się z miesiącem obliczeniowym","SiT",0,2);
			  result=false;
			}
			
        }
    }
}
