/*
 * On load sets HeadingRows to 4. On delete, it checks whether any ocynk.oc_podwieszanie row
 * references the current id as id_sl_receptura, and if so shows a message.
 */
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LantaRex
{
    public class OCA03 : AlgorBase
    {
        /// <summary>
        /// Form_Load
        /// </summary>
        public void A00()
        {
            ChangeUI("HeadingRows", 4);
        }

        /// <summary>
        /// del_ok_B_Click
        /// </summary>
        public void A11()
        {
            T = ReadField("id");
            SqlSetCommand(" SELECT exists (select 1 from ocynk.oc_podwieszanie where id_sl_receptura = :_id) ", 0);
            SqlAddParameterT<long>("_id", 0, T[0]);
            SqlOpenQuery(0);
            OS = ReadSelect(0);

            // Only when such a row exists is result set to false; otherwise result is left as it
            // was.
            if (OS[0])
            {
                ShowM("Nie można kasować - receptura już była uźyta", "Komunikat", 0, 2);
                result = false;
            }
        }
    }
}
