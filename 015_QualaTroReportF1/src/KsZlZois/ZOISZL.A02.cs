namespace QualaTro.Report.F1.KsZlZois {
    public partial class ZOISZL : QualaTro.Algor.ReportBase {
        public void A02() {
            LineMove(-1, "p03");
            DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "");
            
            r = DTVCount("KONRM");
            var k15 = "";
            for (var p=1; p<=r; p++) {
                KeyV = DTVReadKeyV("KONRM", p);
                t = DTVTabl("KONRM", KeyV);
                // Only the first entry keeps the key in column 15; later rows print it blank, so
                // the key appears once per section and the closing label lookup on the last row
                // uses the key kept from the first row.
                if (p==1) k15 = t[15];
                if (p>1) t[15]="";
                if (zest_zb) {
                    // With zest_zb the label line is printed above the first row; otherwise it
                    // follows the last row.
                    if (p==1 && druk_naz) {
                        t[16] = DTVRead("K2", t[15], 3);
                        DruP("p04", "____" + t[16], "", "", "", "", "", "", "", "", "", "", "", "");
                        LineMove(-1,1);
                    }
                    DruP("p02", t[15], t[16], t[04], t[05], t[06], t[07], t[08], t[09], t[10], t[11], t[12], t[13], t[14]);
                    wn = t[13];
                    ma = t[14];
                    px = "p02";
                    // A10 reads wn, ma and px, so they are set before each call.
                    A10();
                }
                else {
                    DruP("p02", t[15], t[16], t[04], t[05], t[06], t[07], t[08], t[09], t[10], t[11], t[12], t[13], t[14]);
                    wn = t[13];
                    ma = t[14];
                    px = "p02";						   
                    A10();
                    if (p==r && druk_naz) {
                        if (fl_pers)
                            LineMove(-1,"p04");
                        t[16] = DTVRead("K2", k15, 3);
                        DruP("p04", "____" + t[16], "","","","","","","","","","","","");
                    }
                }
            }
            // Entries are removed only after all rows are printed.
            DTVRemove("KONRM");
            LineMove(-1, "p03");
            DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "");
        }
    }
}
