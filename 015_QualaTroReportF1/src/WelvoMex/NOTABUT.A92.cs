/*
 * Builds a KRS line and a share-capital-and-Regon line from TFirma, then hands them to DruP as m10
 * and m11.
 */
namespace QualaTro.Report.F1.WelvoMex {
	public partial class NOTABUT : QualaTro.Algor.ReportBase {
		public void A92() {
			// When TFirma[14] is false, neither line is set or passed on.
			if (this.TFirma[14] == true) {
				this.Linia1 = "KRS: " + this.TFirma[12] + " " + this.TFirma[13];
				this.Linia2 = "Kapitał zakładowy: " + ToString(this.TFirma[11])+" zł"+" Regon: "+this.TFirma[10];
                DruP("m10",this.Linia1);
                DruP("m11", this.Linia2);


			}
		}

    }
}
