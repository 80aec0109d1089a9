/*
 * Form event handlers over base-class helpers. A00 sets the visibility flags of buttons BPRR07A
 * and BPRR07C from the first "status" value. A02 refreshes the PRR072 grid and A03 runs the RTF
 * check. A04 checks the year and register tool-strip values before an add. A06 and A11 set result
 * to false when the "wykonano" flag is set.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR072SPEC : AlgorBase
    {
        public void A00()
        {
            T = base.ReadField("status");
            // Status "B" passes false for BPRR07A and true for BPRR07C, and status "A" passes the
            // reverse.
            if (T[0] == "B")
            {
                base.HideButton("BPRR07A", false);
                base.HideButton("BPRR07C", true);
                return;
            }
            if (T[0] == "A")
            {
                base.HideButton("BPRR07A", true);
                base.HideButton("BPRR07C", false);
                return;
            }
            // Any other status passes false for both buttons.
            base.HideButton("BPRR07A", false);
            base.HideButton("BPRR07C", false);
        }
        public void A02()
        {
            base.GridRefresh("PRR072");
        }
        public void A03()
        {
            base.CheckRTF();
        }
        public void A04()
        {
            _rok = base.GetToolStripValue("PRR072SPEC", "PRR072SPEC_rok_kal");
            if (_rok == ".") { 
                base.ShowM("Przed dodaniem nowego zamówienia wybierz najpierw właściwy rok", "Komunikat", 0, 2);
                result = false;
            }
            // The year check does not return, so when both values are "." both messages show and
            // result ends false.
            _rej = base.GetToolStripValue("PRR072SPEC", "PRR072SPEC_id_kr_rejestry_zamowien");
            if (_rej == ".")
            {
                base.ShowM("Przed dodaniem nowego zamówienia wybierz najpierw właściwy rejestr", "Komunikat", 0, 2);
                result = false;
            }
        }
        public void A06()
        {
            Zam = base.ReadField2("wykonano");
            // Only the first element returned for "wykonano" is tested.
            if (Zam[0])
            {
                base.ShowM("Pozycja zamówienia zrealizowana - nie można poprawiać","Kraty", 0, 2);
                result = false;
                return;
            }
        }
        public void A11()
        {
            Zam = base.ReadField2("wykonano");
            if (Zam[0])
            {
                base.ShowM("Pozycja zamówienia zrealizowana - nie można kasować","Kraty", 0, 2);
                result = false;
                return;
            }
        }
    }
}
