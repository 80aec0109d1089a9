/*
 * Adds a toolbar date field captioned "Na dzień" and presets it to today's date as text in
 * yyyy-MM-dd form.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace QualaTro.Algor.P1.AvKadry
{
public class HR11WORD : AlgorBase
{

    public void A00()
    {     
        ToolStripDateCreate("HR11WORDTS2", "myData", "Na dzień");

        d = DataNowS("yyyy-MM-dd");

        SetToolStripValue("HR11WORD", "myData", d);

    }

}

}
