/*
 * A00 passes true to EditIsEdit for haslo and login, then draws Logowanie at 520, 60 using a
 * semicolon-separated color string.
 */
using System.Windows.Forms;

using Microsoft.VisualBasic;

using QualaTro.Algor.M1;
using QualaTro.Algor;
using System.Xml.XPath;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRL01 : AlgorBase
    {
        public void A00()
        {
            EditIsEdit("haslo", true);
            EditIsEdit("login", true);
            // The font value comes from Tabl with Tahoma, 22 and 1.
            font = Tabl("Tahoma", 22, 1);
            color = "78;65;135";
            DrawString("Logowanie", "font", color, 520, 60);
        }
    }
}
