/*
 * A03 reads the czas_odjazdu and czas_przyjazdu fields together through ReadField and stores the
 * returned array in TC.
 */
using System.Windows.Forms;
using System.Xml.Schema;
using System.Data.OleDb;
using System.CodeDom.Compiler;

using QualaTro.Algor;

namespace QualaTro.Algor.M1.ElnoRix
{
    public class PKPREJ2ZAD_czas_przyjazdu : AlgorBase
    {
        public void A03() 
        {
            TC = (object[])ReadField("czas_odjazdu", "czas_przyjazdu");
        }

    }
}
