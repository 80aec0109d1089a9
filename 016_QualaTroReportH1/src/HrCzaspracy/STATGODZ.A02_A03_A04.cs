using QualaTro.Algor;

namespace QualaTro.Report.H1.HrCzaspracy
{
    public partial class STATGODZ : ReportBase
    {
        // Standadowy blok drukowania (w kodzie powinien być)
        public void A02()
        {
            // Each print step rebuilds tm with the same layout before DTVDru, then removes the
            // printed view so the next block starts from fresh table state.
            tm = Tabl(-1, -1, 1, -1, -1, 2, 3, 4, 5, 6, 7);
            DTVDru("D", "p04", "tm");
            DTVRemove("D");
            tm = Tabl(-1, -1, 1, -1, -1, 2, 3, 4, 5, 6, 7);
            DTVDru("K", "p05", "tm");
            DTVRemove("K");
        }

        //Podstawowy blok drukowania obliczeń (w kodzie powinno być)
        public void A03()
        {
            lp = 0;
            tm = Tabl(-1, -1, 1, -1, -1, 2, 3, 4, 5, 6, 7);
            DTVDru("M", "p06", "tm");
            DTVRemove("M");
            mcx = true;
        }

        // Blok drukowania pozycji z opisem (w kodzie powinno być)
        public void A04()
        {
            // The described items always begin on a new page, ahead of their own header blocks.
            NowaStrona();
            tm = Tabl(-1, -1, 1, -1, -1, 2, 3, 4, 5, 6, 7);
            DTVDru("OD", "p04", "tm");
            DTVRemove("OD");
            tm = Tabl(-1, -1, 1, -1, -1, 2, 3, 4, 5, 6, 7);
            DTVDru("OK", "p05", "tm");
            DTVRemove("OK");
            tm = Tabl(-1, -1, 1, -1, -1, 2, 3, 4, 5, 6, 7);
            DTVDru("O", "p07", "tm");
            DTVRemove("O");
            // nag is cleared once the described-items block has printed.
            nag = "";
        }
    }
}
