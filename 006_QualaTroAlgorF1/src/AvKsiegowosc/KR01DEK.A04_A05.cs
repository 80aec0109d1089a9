/*
 * Vetoes adding a record based on master-record fields, and copies an amount from a selected panel
 * row into the "kwota" field.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{

    public partial class KR01DEK : AlgorBase
    {

        /// <summary>
        /// Sets result to false when the master's lp_dz field is filled. bloka is checked only when
        /// lp_dz is empty, so at most one message appears.
        /// </summary>
        public void A04()
        {
            T = ReadFieldMaster("lp_dz");
            if ((!IsEmpty(T[0])))
            {
                ShowM("Blokada Lp dziennika", "Komunikat", 0, 2);
                result = false;
            }
            else
            {
                TM = ReadFieldMaster2("bloka");
                if ((TM[0]))
                {
                    ShowM("Dowód zablokowany nie można dodawać.", "Komunikat", 0, 2);
                    result = false;
                }
            }
        }

        public void A05()
        {
            // When KR04RAP has an id, its ks_kasa_poz amount is saved and the method returns
            // before KR05RAP is used.
            RunAlgor("COMBOSUB", 3);
            dynamic[] vKR04RAP = ReadFieldPanel("KR04RAP", "id");
            dynamic[] vKR05RAP = ReadFieldPanel("KR05RAP", "id");
            if ((!IsEmpty(vKR04RAP[0])))
            {
                SqlSetCommand(" SELECT kwota FROM ks_kasa_poz WHERE id=:_id ", 0);
                SqlAddParameter("_id", vKR04RAP[0]);
                SqlOpenQuery(0);
                TT = ReadSelect(0);
                SaveField("kwota", TT[0]);
                return;
            }
            if ((!IsEmpty(vKR05RAP[0])))
            {
                // Reached only when KR04RAP's id is empty. If both ids are empty, nothing is
                // saved.
                SqlSetCommand(" SELECT kwota FROM ks_bank_poz WHERE id=:_id ", 0);
                SqlAddParameter("_id", vKR05RAP[0]);
                SqlOpenQuery(0);
                TT = ReadSelect(0);
                SaveField("kwota", TT[0]);
            }
        }
    }
}
