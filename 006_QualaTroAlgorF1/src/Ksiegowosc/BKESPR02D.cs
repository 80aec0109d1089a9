/*
 * Reads a stored flag from a view, inverts it, applies the result to eight columns through
 * HideColumn, then saves the new value with SaveView.
 */
namespace QualaTro.Algor.F1.Ksiegowosc
{
    using QualaTro.Algor;

    public class BKESPR02D : AlgorBase
    {
        public void A00()
        {
            // When IsTelbetix is false, nothing is read, hidden or saved.
            if (!base.IsTelbetix)
            {
                return;
            }
            base.T = (object[]) base.ReadView("BKESPR02D_COL");
            // An empty first element yields false. Otherwise the stored value is negated, so each
            // run toggles the saved flag.
            if (this.IsEmpty(base.T[0]))
            {
                base.x1 = false;
            }
            else
            {
                base.x1 = !base.T[0];
            }
            this.HideColumn("grouping", base.x1);
            this.HideColumn("a_pole", base.x1);
            this.HideColumn("a_oper", base.x1);
            this.HideColumn("pkum1", base.x1);
            this.HideColumn("pkum2", base.x1);
            this.HideColumn("pkum3", base.x1);
            this.HideColumn("pkum4", base.x1);
            this.HideColumn("pkum5", base.x1);
            this.SaveView(":BKESPR02D_COL", base.x1);
        }
    }
}
