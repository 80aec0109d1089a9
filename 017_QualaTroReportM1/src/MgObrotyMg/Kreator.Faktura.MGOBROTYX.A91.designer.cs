namespace QualaTro.Report.M1.MgObrotyMg {
    public partial class MGOBROTYX : QualaTro.Algor.ReportBase {
                                
        public void A91() {
            base.raport_strona = ((object)(true));
            base.raport_move = ((object)(true));
            base.raport_nazwa = ((object)("Raport obrotów magazynowych"));
            base.raport_selekcja = ((object)(true));
            base.raport_nazwa_rm1 = ((object)(this.MiesiacRok(base.mcKala, base.rokKala)));
            base.raport_nazwa_rm2 = ((object)(this.MiesiacRok(base.mcKalb, base.rokKalb)));
            base.RunAlgor("NAGLOWEK0", 0);
            this.DruT("p21", base.TN);
        }
    }
}
