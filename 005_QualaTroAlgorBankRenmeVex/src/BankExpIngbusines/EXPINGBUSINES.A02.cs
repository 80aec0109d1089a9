/*
 * A02 assigns 1 to x each time it runs, with no other effect.
 */
namespace QualaTro.Algor.BankRenmeVex.BankExpIngbusines
{
    
    public partial class EXPINGBUSINES : AlgorBase
    {
        public void A02()
        {
            x = 1;
        }
    }
}
