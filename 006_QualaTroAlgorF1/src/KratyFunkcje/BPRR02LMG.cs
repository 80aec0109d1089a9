/*
 * Reads the master row's id and, only when ShowM returns 6, passes it as a bigint to
 * kraty.create_zlec_ceny_m_oz with 'Z', then refreshes grid PRR02LM.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
    using QualaTro.Algor;

    public class BPRR02LMG : AlgorBase
    {
        public void A00()
        {
            TGr = ReadFieldMaster( new[] { "id" });

            k = ShowM("Czy utworzyć listę materiałów ?", "Kraty", 4, 1);

            if ( k == 6 )
            {
                SqlSetCommand(" SELECT kraty.create_zlec_ceny_m_oz(:_id_zlec :: bigint, 'Z' :: text) ");

                SqlAddParameter("_id_zlec", TGr[0]);

                SqlOpenDml();

                GridRefresh( "PRR02LM" );    
            }
        }
    }
}
