/*
 * When records exist, sends the selected row ids, or the current "id" if none is selected, with a
 * toolbar value to a database function, shows any message it returns, then runs "PRP09_find".
 */
using QualaTro.Algor;
using System.Windows.Forms;
#pragma warning disable
namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class BPRP09I : AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            // With no records, nothing runs, not even "PRP09_find".
            if ((il) > (0))
            {
                st = GridSelRow();
                if ((IsEmpty((st))))
                {
                    T = ReadField(new string[] { "id" });
                    st = ToString(((T)[0]));
                };
                data = GetToolStripValue("PRP09", "myData");
                SqlSetCommand(" SELECT kraty.wykonania_insert_data(:_data::text,:_idy::text) ", 0);
                SqlAddParameter(":_data", data);
                SqlAddParameter(":_idy", st);
                SqlOpenQuery(0);
                KOM = ReadSelect(0);
                // An empty first result means there is no message.
                if ((((KOM)[0]) != ("")))
                {
                    ShowM(((KOM)[0]), "Komunikat", 0, 2);
                };
                // Runs whether or not a message was shown.
                RunAlgor("PRP09_find", 5);
            };
        }
    }
}
#pragma warning restore
