/*
 * Opens in Word the file path stored for the selected ks_opisy_druk record, with its pathEports
 * token expanded to the configured path.
 */
using System.Data.SqlClient;

namespace QualaTro.Algor.P1.WydrukiWlasne
{
    public class KS15EDIT : AlgorBase
{
    public void A00()
    {
        T = this.ReadField("id");
        if (!IsEmpty(T[0]))
        {
            // The token becomes a <XXX> marker here, which is later replaced by the value GetPath
            // returns.
            SqlSetCommand("select replace(sciezka,'pathEports','<XXX>') from ks_opisy_druk where id=:_id ");
            SqlAddParameter("_id", T[0]);
            SqlOpenQuery();
            Sciezka = ReadSelect();
            sciezka = ToString(Sciezka[0]);
            czyt_sciez = GetPath("pathEports");
            sciezka = Replace(sciezka, "<XXX>", czyt_sciez);
            WordOpen(sciezka);
        }
    }


}
}
