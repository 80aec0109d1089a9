/*
 * Handles a barcode scan: for a non-empty value it picks a cell by flag, saves, adds an entry,
 * then refocuses the barcode.
 */
using QualaTro.Algor;
using QualaTro.Algor.N1;

namespace QualaTro.Algor.N1.CvNarzedziownia {
    public partial class NR01SPEC_kod_kreskowy : AlgorBase {
        public void A45() {
            /* CZYNNOŚĆ 'Skanuj' POLA 'Kod_Kreskowy'*/
 TGr = ReadField2("kod_kreskowy");
 // An empty scan changes nothing.
 if (Length(TGr[0]) > 0) {
if (TGr[3] == "1") {
PanelSetCurrentCell("id_na_slin");
}
else {
PanelSetCurrentCell("id_na_velsavik_pozycje");
}
PanelSave();
PanelAdd();
RefreshCounters("NR01");
PanelSetCurrentCell("kod_kreskowy");}
        }
    }
}
