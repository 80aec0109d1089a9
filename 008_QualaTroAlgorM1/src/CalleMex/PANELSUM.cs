/*
 * Its A00 entry only calls the inherited PictureSize with 400 and 1200.
 */
using System.Windows.Forms;

using Microsoft.VisualBasic;

using QualaTro.Algor.M1;
using QualaTro.Algor;
using System.Xml.XPath;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PANELSUM : AlgorBase
    {
        public PANELSUM() : base() { }
        public void A00()
        {
            PictureSize(400, 1200);
        }
    }
}
