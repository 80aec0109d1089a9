/*
 * Sets the report's page options and title, with the month and year as the subtitle, runs the
 * NAGLOWEK1 step, then prints two header rows, p21 and p22, whose column labels depend on which of
 * plan, execution and reports are shown.
 */
namespace QualaTro.Report.B1.BudzetObiekt3
{
    using QualaTro.Algor;

    public partial class BUDZETOBIEKT8 : ReportBase
    {
        public void A91()
        {
            this.raport_strona = true;
            this.raport_move = true;
            this.raport_nazwa = this.tytul;
            this.raport_selekcja = true;
            this.raport_nazwa_rm1 = MiesiacRok(this.mcKala, this.rokKala);
            this.raport_nazwa_rm2 = "";

            this.RunAlgor("NAGLOWEK1", 0);
            // Fixed labels are used only when all three flags are true; any other combination
            // takes the else branch.
            if (this.showPlan && this.showWyko && this.showMeld)
            {
                this.DruP("p21", "Nazwa", "Plan", "Wykonanie", "Wykonanie", "Pozostało do",
                    "Meldunki", "Meldunki", "Plan - Meldunki");
                this.DruP("p22", "     ", "narastająco", "miesięczne", "narastające", "wykonania",
                    "miesięczne", "narastające", "");
            }
            else
            {
                // Columns pair the plan and wyko values; p22 below labels each pair as up to the
                // previous month, month mca, and cumulative.
                this.DruP("p21", "Nazwa", this.plan, this.wyko, this.plan, this.wyko,
                    this.plan, this.wyko, "Pozostało do");
                this.DruP("p22", "     ", "do m-ca poprz.", "do m-ca poprz.",
                    "mc " + ToString(this.mca), "mc " + ToString(this.mca),
                    "narastająco", "narastająco", "wykonania");
            }
        }
    }
}
