
/*
 * Builds a material list for the selected PRR01 record: it reads id and status, stops when status
 * is 1, asks for confirmation, then runs a database function and refreshes the PRR01LM grid.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class BPRR01LMG : AlgorBase
    {
        public void A00()
        {
            TGr = ReadFieldPanel("PRR01", "id", "status");
            if (TGr[1] == 1)
            {
                ShowM("Dla oferty w realizacji nie można tworzyć listy materiałów", "Komunikat");
                return;
            }
            k = ShowM("Czy utworzyć listę materiałów ?", "Kraty", 4, 1);
            // Only answer code 6 proceeds; any other reply leaves the data unchanged.
            if (k == 6)
            {
                SqlSetCommand(" SELECT kraty.create_zlec_ceny_m_oz(:_id_ofert :: bigint, 'O' :: text)");
                SqlAddParameter("_id_ofert", TGr[0]);
                SqlOpenDml();
                GridRefresh("PRR01LM");
            }
            return;
        }
    }
}
