/*
 * Toggles the BOC_PACZKA button through HideButton by whether the record's id_kr_paczki field is
 * empty; A01 also refreshes the OCR04SPEC grid, and A12 only refreshes it.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LantaRex
{
    public class OCR04SPEC : AlgorBase
    {

        public void A01()
        {
             T = (object[])ReadField(new[] { "id_kr_paczki" });
            // An empty first field passes true to HideButton; any other value passes false.
            if (IsEmpty(T[0]))
            {
                HideButton("BOC_PACZKA", true);
            }
            else
            {
                HideButton("BOC_PACZKA", false);
            }
            GridRefresh("OCR04SPEC");
        }


        /// <summary>
        /// Same button toggle as A01, but leaves the grid unrefreshed.
        /// </summary>
        public void A03()
        {
            T = (object[])ReadField(new[] { "id_kr_paczki" });
            if (IsEmpty(T[0]))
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
            GridRefresh("OCR04SPEC");
        }
    }
}
