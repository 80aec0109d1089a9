/*
 * Passes A03 to RunAlgor with the name MUR04BK_id_rodo_typy_zgod and the value 3, and holds no
 * logic of its own.
 */
namespace QualaTro.Algor.A1.CvAdministracja
{
    using QualaTro.Algor;
    
    
    public class MUR04BP_id_rodo_typy_zgod : AlgorBase
    {
        
        public void A03()
        {
            RunAlgor("MUR04BK_id_rodo_typy_zgod", 3);
        }
    }
}
