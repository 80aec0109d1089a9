/*
 * Supplies this report's Init override, which passes fixed arguments to Rozmiar then Skala, and an
 * empty constructor.
 */
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrWypowiedzenia {
    public partial class ROZUMZAST:ReportBase {
        public override void Init() {
            Rozmiar(0,0);
            Skala(1,100);
        }
        
			public ROZUMZAST() 
			{
			}
	}
}
