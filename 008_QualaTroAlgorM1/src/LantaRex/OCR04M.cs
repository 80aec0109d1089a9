/*
 * Shows or hides the BOC_PACZKA button depending on whether the id_kr_paczki field has a value,
 * and refreshes the OCR04M grid; A01 does both, A03 only the toggle, A12 only the refresh.
 */
using System.Data.SqlClient;
using QualaTro.Algor;
using System.Windows.Forms;
using QualaTro.Algor.M1;
//#Klasy#

namespace QualaTro.Algor.M1.LantaRex
{
    public class OCR04M : AlgorBase
    {

        public void A01()
        {
            T = ReadField(/*#Atrybuty:V#*/"id_kr_paczki"/*#Atrybuty:^#*/);
            // Only the first element of T is tested: an empty value hides the button and any other
            // value shows it.
            if (IsEmpty(T/*#Atrybuty:V#*/[0]/*#Atrybuty:^#*/))
            {
                HideButton("BOC_PACZKA", true);
            } 
            else
            {
                HideButton("BOC_PACZKA", false);
            }
            GridRefresh("OCR04M"); 
            
        }

        public void A03()
        {
            T = ReadField(/*#Atrybuty:V#*/"id_kr_paczki"/*#Atrybuty:^#*/);
            if (IsEmpty(T/*#Atrybuty:V#*/[0]/*#Atrybuty:^#*/))
            {
                HideButton("BOC_PACZKA", true);
            }
            else
            {
                HideButton("BOC_PACZKA", false);
            }
            

        }

        public void A12()
        {
            GridRefresh("OCR04M");
        }

/*#Bloki*/
    }
}
