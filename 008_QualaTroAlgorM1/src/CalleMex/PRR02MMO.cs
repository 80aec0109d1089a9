/*
 * Defines classes on AlgorBase whose work is a parameterless A00 method, plus an A01 method in
 * PRR02PROD. PRR02MMO sets a 400 by 600 picture size and draws one heading line. The eight
 * PRR02OFER classes, A to H, each only call RtfEdytor. PRR02PROD calls EditIsEdit for "id_proc"
 * with true in both methods, and A01 also draws a blank text line. The classes share no state with
 * each other beyond the font and color members inherited from AlgorBase.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Data.OleDb;
using QualaTro.Algor;
using System.Runtime;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR02MMO : AlgorBase
    {
        public void A00()
        {
            PictureSize(400, 600);
            // Color is written as three semicolon-separated numbers, here 128, 48 and 16.
            font = Tabl("Verdana", 9, FontStyle.Regular); color = "128;48;16";
            // DrawString receives the literal name "font" rather than the font field, while color
            // is passed by value; the text starts at 20, 10.
            DrawString("Obliczenie masy materiałów", "font", color, 20, 10);
        }
    }

    public class PRR02OFERA : AlgorBase
    {
        public void A00()
        {
            RtfEdytor();
        }
    }
    public class PRR02OFERB : AlgorBase
    {
        public void A00()
        {
            RtfEdytor();
        }
    }
    public class PRR02OFERC : AlgorBase
    {
        public void A00()
        {
            RtfEdytor();
        }
    }
    public class PRR02OFERD : AlgorBase
    {
        public void A00()
        {
            RtfEdytor();
        }
    }
    public class PRR02OFERE : AlgorBase
    {
        public void A00()
        {
            RtfEdytor();
        }
    }
    public class PRR02OFERF : AlgorBase
    {
        public void A00()
        {
            RtfEdytor();
        }
    }
    public class PRR02OFERG : AlgorBase
    {
        public void A00()
        {
            RtfEdytor();
        }
    }
    public class PRR02OFERH : AlgorBase
    {
        public void A00()
        {
            RtfEdytor();
        }
    }



    public class PRR02PROD : AlgorBase
    {
        public void A00()
        {
            EditIsEdit("id_proc", true);
        }
        public void A01()
        {
            font = Tabl("Courier New", 12, FontStyle.Bold); color = "0;0;125";
            // The string holds only spaces, drawn at 20, 30 in bold Courier New.
            DrawString("                                                              ", "font", color, 20, 30);
            // A01 repeats the EditIsEdit call from A00 after drawing.
            EditIsEdit("id_proc", true);
        }
    }
}
