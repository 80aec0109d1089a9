/*
 * Draws a labelled header with a rectangle, then writes the master record's trawersa value beside
 * the label.
 */
using System.Data.SqlClient;
using QualaTro.Algor;
using System.Windows.Forms;
using QualaTro.Algor.M1;
//#Klasy#

namespace QualaTro.Algor.M1.LantaRex
{
    public class OCR07RECEPTURA : AlgorBase
        {

            public void A00()
            {
                font = Tabl("Tahoma", 22, 1);
                color = "78;65;135";
                DrawString("Numer trawersy", "font", color, 50, 10);
                DrawRectangle("0;0;0", 3, 600, 5, 70, 50);
            }

            public void A01()
            {
                T = ReadFieldMaster(/*#Atrybuty:V#*/"trawersa"/*#Atrybuty:^#*/);
                // Uses the color set in A00, so A00 has to run before this call.
                DrawString(ToString(T[0]), "font", color, 605, 10);
            }

        /*#Bloki*/
        }
}
