using QualaTro.Algor;


namespace QualaTro.Report.F1.KsKp07xdruk
{
    public partial class KP07XDRUK : ReportBase
    {
        /// <summary>
        /// Inicjowanie oraz konstruowanie raportu.
        /// </summary>
        public override void Init()
        {
            //Orientacja raportu
            Orientacja(true);
            // Podajnik(1) picks the first printer paper tray; the page orientation is already set
            // before it.
            Podajnik(1);
            //skala: 1:100,
            Skala(1, 100);
        }
    }
}
