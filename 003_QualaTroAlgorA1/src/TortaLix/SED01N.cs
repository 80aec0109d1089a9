/*
 * Makes three fields of a new note editable: A00 calls the inherited EditIsEdit with true for
 * dziennik_do, temat and tresc.
 */
using QualaTro.Algor;
using System.Data.SqlClient;

namespace QualaTro.Algor.A1.TortaLix
{
    /// <summary>
    /// Nowa notatka
    /// </summary>
    public class SED01N : AlgorBase
    {
        /// <summary>
        /// "uchwyty"
        /// </summary>
        public void A00()
        {
            this.EditIsEdit("dziennik_do", true);
            this.EditIsEdit("temat", true);
            this.EditIsEdit("tresc", true);
        }

    }


}
