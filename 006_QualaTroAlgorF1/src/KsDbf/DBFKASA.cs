using System.Windows.Forms;


namespace QualaTro.Algor.F1.KsDbf
{
    public partial class DBFKASA : AlgorBase
    {
        /// <summary>
        /// Both fields are dynamic, so readers use them without a cast.
        /// </summary>
        private dynamic id_sdowo;
        private dynamic TKasaPozId;

    }
}
