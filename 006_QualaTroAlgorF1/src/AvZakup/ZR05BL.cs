/*
 * A01 hands the string key ZR05BL, identical to the class name, to the inherited GridFirstRec, so
 * renaming the class leaves the key unchanged.
 */
using System.Windows.Forms;
using System.Timers;
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.AvZakup
{
    public class ZR05BL : AlgorBase
    {
        #region ver 2

        public void A01()
        {
            GridFirstRec("ZR05BL");
        }

        public void A06(){


        }

        public void A09()
        {

        }

        public void A11()
        {

        }

        public void A12()
        {

        }


        #endregion

    }
}
