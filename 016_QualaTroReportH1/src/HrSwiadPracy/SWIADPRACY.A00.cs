/*
 * Sets defaults and resets counters, runs step 90 and header 91, asks whether leave is shown in
 * days, hours or both, then sorts using tables 12 and 130.
 */
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
namespace QualaTro.Report.H1.HrSwiadPracy
{
    public partial class SWIADPRACY : ReportBase
    {
        public void A00()
        {
            this.rodzaj_w = this.Coalesce(this.rodzaj_w, "");
            // An empty start date falls back to the current date from DataNowD.
            if (this.IsEmpty(this.datap))
            {
                this.datap = this.DataNowD();
            }
            this.lp = 0;
            this.nstrona = false;
            this.selekcja = true;
            this.RunAlgor(this.raportShort, 90);
            this.Header(this.raportShort, 91);
            // The first element of Firma becomes the prompt's default answer, and an empty value
            // means hours (G).
            this.g_m = this.Firma[0];
            if (this.IsEmpty(this.g_m))
            {
                this.g_m = "G";
            }
            else
            {
                this.g_m = this.g_m;
            }
            this.g_m = this.MyInputBox("TextBox", "Urlop w dniach (D), godzinach (G)\n  czy w dniach i godzinach (DG) ?", this.g_m, "");
            // Cancel or an empty answer ends setup before the ordering tables are loaded and
            // sorting runs.
            if (this.g_m == "Cancel" || this.IsEmpty(this.g_m))
            {
                return;
            }
            this.TOrder = this.Tabl(12);
            this.TKumul = this.Tabl(130);
            this.SqlSorti("t", this.TOrder, this.TKumul);
        }
    }
}
