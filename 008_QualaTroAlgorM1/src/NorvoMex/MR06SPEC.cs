/*
 * Checks the master record's status before item rows on a requisition form are added, edited or
 * deleted. A nonzero status shows a message in the "Magazyn" window and sets result to false. On
 * refresh, the form named "Magazyn" is not blocked; it gets its ilosc_w column set up instead.
 */
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Algor.M1.NorvoMex
{
    public class MR06SPEC : AlgorBase
    {
        public void A04() // od klikniecia na pozycje
        {
            this.panel = PanelName();
            dynamic panel = this.panel;
            // Readonly and Enabled are restored on every call, before the status check decides
            // whether adding is refused.
            RestoreParameterA(panel, "", "Readonly");
            dynamic panel1 = this.panel;
            RestoreParameterA(panel1, "", "Enabled");
            // The "Magazyn" form skips the status check here, so it may add rows at any status.
            if (this.nazFormatki != "Magazyn")
            {
                DN = (object[])ReadFieldMaster(new string[] { "status" });
                if (DN[0] != 0)
                {
                    ShowM("Po zatwierdzeniu zapotrzebowania nie można dodawać nowych pozycji", "Magazyn", 0, 2); result = false;
                }
            }
        }
        public void A06() // generowania lini danych (START, REFRESH, CTRL/R)
        {
            panel = PanelName();
            DN = (object[])ReadFieldMaster(new string[] { "status" });
            if (DN[0] != 0)
            {
                if (this.nazFormatki == "Magazyn")
                {
                    string sql;
                    // The query returns only a literal column list; stripping the dollar signs and
                    // splitting on commas leaves TColumn holding the single name ilosc_w.
                    sql = " SELECT '$ilosc_w$' :: TEXT ";
                    SqlSetCommand(sql);
                    SqlOpenQuery();
                    TBloka = (object[])ReadSelect();
                    // The column setup runs only when the query returned a row.
                    if (IsSelect == true)
                    {
                        dynamic bloka = this.TBloka;
                        bloka[0] = Replace(bloka[0], "$", "");
                        TColumn = SplitToTabl(bloka[0], ",");
                        dynamic panel = this.panel;
                        ReadOnlyColumnPanel(panel, true, "TColumn");
                        dynamic panel1 = this.panel;
                        EnableColumnPanel(panel1, false, "TColumn");
                        PanelSetCurrentCell("ilosc_w");
                    }
                }
                else
                {
                    ShowM("Po zatwierdzeniu zapotrzebowania nie można poprawiać pozycji", "Magazyn", 0, 2); result = false;
                }
            }
            else
            {
                // With status zero, the Readonly and Enabled parameters are restored in the same
                // way as in A04.
                dynamic panel2 = this.panel;
                RestoreParameterA(panel2, "", "Readonly");
                dynamic panel3 = this.panel;
                RestoreParameterA(panel3, "", "Enabled");
            }
        }
        public void A11() // od klikniecia na kasowanie
        {
            DN = (object[])ReadFieldMaster(new string[] { "status" });
            // Same status rule as A04, but with no exception for the Magazyn form.
            if (DN[0] != 0)
            {
                ShowM("Po zatwierdzeniu zapotrzebowania nie można kasować pozycji", "Magazyn", 0, 2); result = false;
            }
        }
    }
}
