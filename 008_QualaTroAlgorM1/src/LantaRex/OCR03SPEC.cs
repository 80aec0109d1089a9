/*
 * Handles load, record and panel-init events for the OCR03SPEC panel by setting button visibility
 * and refreshing the requirements text. Record and init both set BOC_PACZKA from whether
 * id_kr_paczki is empty, then call A34.
 */
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.LantaRex {
    public class OCR03SPEC : AlgorBase {
        public void A00() //LOAD
        {
            HideButton("BOCR03SPECU", false);
            HideButton("BOCR03SPECP", true);
            GridFirstRec();
        }
        public void A01() //RECORD
        {
            HideButton("BOCR03SPECU", false);
            HideButton("BOCR03SPECP", true);
            T = ReadField("id_kr_paczki");
            // Only the first value read is checked, and HideButton gets true for BOC_PACZKA when
            // it is empty.
            if (IsEmpty(T[0])) { HideButton("BOC_PACZKA", true); } else { HideButton("BOC_PACZKA", false); }
            // The dependent OCR03SPEC2 grid is refreshed for each new record before the
            // requirements text is updated.
            GridRefresh("OCR03SPEC2");
            A34();
        }
        public void A03() //PANELINIT
        {
            T = ReadField("id_kr_paczki");
            if (IsEmpty(T[0])) { HideButton("BOC_PACZKA", true); } else { HideButton("BOC_PACZKA", false); }
            A34();
        }
        public void A34() //Wymagania
        {
            // The first wymagania value goes into T00, then the picture box is refreshed.
            TT = ReadFieldPanel("OCR03SPEC", "wymagania");
            SetValue("OCR03SPEC", "T00", ToString(TT[0]));
            RefreshPictureBox("OCR03SPEC");
        }
    }
}
