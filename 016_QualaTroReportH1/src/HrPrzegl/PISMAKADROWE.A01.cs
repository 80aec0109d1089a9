/*
 * Builds the parameter set for one RTF template, keyed by the number in t[0], and draws it, with a
 * page break between documents.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrPrzegl
{
    public partial class PISMAKADROWE : ReportBase
    {
        public void A01()
        {
            var nr = ToString(this.t[0]);

            // lp counts documents already drawn, so every call after the first starts a new page.
            if (lp > 0)
            {
                NowaStronaF();
            }
            lp = lp + 1;

            ParamTabl("RTF0" + nr, "t");

            // Mapped fields are added only when ileMapp is positive.
            if (ileMapp > 0)
            {
                foreach (var pgm in TPolaM)
                {
                    ParamAdd("RTF0" + nr, DTVRead(pgm, nr, 3));
                }
            }

            ParamAdd("RTF0" + nr, sygnatura, org_kop, 
                tytul,data_dokumentu,data_wydruku, opis1, opis2, opis3);
            ParamTablAdd("RTF0" + nr, "TFirma");

            Draw("RTF", 3, 0, 190, 2, "RTF0", "RTF0_POLA", "RTF0" + nr);
        }

        dynamic ileMapp;

    }
}
