using System.Windows.Forms;


namespace QualaTro.Algor.F1.KsDbf
{
    public partial class DBFKASA : AlgorBase
    {
        /// <summary>
        /// Both fields are typed object, so readers must cast them before use.
        /// </summary>
        private object id_sdowo;
        private object TKasaPozId;

    }
}
