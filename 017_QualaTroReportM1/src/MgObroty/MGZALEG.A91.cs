/*
 * Sets the report's title and flags, runs NAGLOWEK1, then prints two heading rows ending in four
 * ranges built from d0 to d3.
 */
namespace QualaTro.Report.M1.MgObroty
{
    using QualaTro.Algor;
    
    
    public partial class MGZALEG : ReportBase
    {
        public void A91()
        {
            this.raport_strona = true;
            this.raport_move = true;
            this.raport_nazwa = "Materiały zalegające";
            this.raport_nazwa_rm1 = this.MiesiacRok(this.mcKala, this.rokKala);
            this.raport_nazwa_rm2 = "";
            this.raport_selekcja = true;
            this.RunAlgor("NAGLOWEK1", 0);
            // selekcja is cleared only after NAGLOWEK1 has run.
            this.selekcja = false;
            this.x8 = "∞";
            this.DruP("p21", "Mg", "Indeks", "J.m", "Nazwa asortymentu", "Cena", "Ilość", "Data", "Ostatni", "Wartość", this.ToString(this.d1), this.ToString(this.d2), this.ToString(this.d3), "Pozostałe");
            // Each range starts one past the previous bound, so d0=0, d1=30, d2=60, d3=90 gives 0
            // - 30, 31 - 60, 61 - 90, 91 - ∞.
            this.DruP("p22", "  ", "      ", "   ", "                 ", "     ", "    ", "przychodu", "rozchód", "", this.ToString(this.d0) + " - " + this.ToString(this.d1), this.ToString(this.d1 + 1) + " - " + this.ToString(this.d2), this.ToString(this.d2 + 1) + " - " + this.ToString(this.d3), this.ToString(this.d3 + 1) + " - " + this.x8);
        }
    }
}
