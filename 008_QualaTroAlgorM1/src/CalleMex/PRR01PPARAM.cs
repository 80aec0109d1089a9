/*
 * Stores the "id" field as an object array in T, then refreshes the PRR01P form's grid.
 */
namespace QualaTro.Algor.M1.CalleMex
{
  
	public class PRR01PPARAM : AlgorBase
    {
        public void A10()
        {


            base.T = (object[])base.ReadField("id");
            base.GridRefreshMyForm("PRR01P");
        }
    }
}
