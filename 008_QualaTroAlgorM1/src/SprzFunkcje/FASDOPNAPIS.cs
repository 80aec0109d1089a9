/*
 * Lets the user pick an mg_nadruki entry from a combo box and passes it with the first value read
 * from field id to mg.fasdopnapis, then refreshes grid SR01NAD.
 */
namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class FASDOPNAPIS : AlgorBase
    {
        public void A00()
        {
            var retopis = MyInputBox("ComboBox", "Dopisz standard napisów do faktury", "", "SELECT id as v, kods as k, statu as o FROM mg_nadruki ORDER BY kods");
            // Cancel or an empty choice ends without any database call.
            if (retopis == "Cancel" || IsEmpty(retopis))
                return;
            TGr = ReadField2("id");
            // The procedure runs only for a positive id.
            if (TGr[0] > 0)
            {
                SqlSetCommand(@" SELECT mg.fasdopnapis(:id::bigint,:id_mg_nadruki::bigint) ");
                SqlAddParameter("id", TGr[0]);
                // The chosen value is the list's id column, sent as long.
                SqlAddParameterT<long>("id_mg_nadruki", retopis);
                SqlOpenDml();
                GridRefresh("SR01NAD");
            }
        }
    }
}
