/*
 * Loads one report definition row from ks_rap_def, chosen by ident and nrkop, and turns it into
 * column layout fields for printing. If the row names a graphic PDF, its pages are loaded into
 * spool streams first. Column header texts then get the RM1/RM2 markers filled in from prrmm and
 * prrmm2. The first header row receives the full values and the second the shortened ones, so the
 * order of these steps matters.
 */
using System.Linq;

namespace QualaTro.Report.F1.KsRapKoszNadr
{
    public partial class RAPKOSZNADR : QualaTro.Algor.ReportBase
    {
        public void A89()
        {
            // Def indices follow this select order: 0 title, 4 arrkol, 5/6 header arrays a/b, 7
            // widths, 11 graphic file. Each array has 14 entries, twelve numbered columns plus _o3
            // and _o4. Missing widths default to 12, or to 40 for the name columns.
            s1 = "\r\n            select trim(coalesce(tytul,'')),trim(coalesce(nazk0a,'')),trim(coalesce(nazk0b,'')),coalesce(plen0,40),trim(coalesce(arrkol,'')),\r\n                   array[trim(coalesce(nazk1a,'')),trim(coalesce(nazk2a,'')),trim(coalesce(nazk3a,'')),trim(coalesce(nazk4a,'')),trim(coalesce(nazk5a,'')),trim(coalesce(nazk6a,'')),trim(coalesce(nazk7a,'')),trim(coalesce(nazk8a,'')),trim(coalesce(nazk9a,'')),trim(coalesce(nazk10a,'')),trim(coalesce(nazk11a,'')),trim(coalesce(nazk12a,'')),trim(coalesce(nazk0a_o3,'')),trim(coalesce(nazk0a_o4,''))   ] as nazka,\r\n                   array[trim(coalesce(nazk1b,'')),trim(coalesce(nazk2b,'')),trim(coalesce(nazk3b,'')),trim(coalesce(nazk4b,'')),trim(coalesce(nazk5b,'')),trim(coalesce(nazk6b,'')),trim(coalesce(nazk7b,'')),trim(coalesce(nazk8b,'')),trim(coalesce(nazk9b,'')),trim(coalesce(nazk10b,'')),trim(coalesce(nazk11b,'')),trim(coalesce(nazk12b,'')),trim(coalesce(nazk0b_o3,'')),trim(coalesce(nazk0b_o4,''))   ] as nazkb,\r\n                   array[coalesce(plen1,12),coalesce(plen2,12),coalesce(plen3,12),coalesce(plen4,12),coalesce(plen5,12),coalesce(plen6,12),coalesce(plen7,12),coalesce(plen8,12),coalesce(plen9,12),coalesce(plen10,12),coalesce(plen11,12),coalesce(plen12,12) , coalesce(plen0_o3,40),coalesce(plen0_o4,40)  ] as plen,\r\n                   druk_lp,druk_zlec,plen_zlec::text,\r\n                   grafika\r\n            from ks_rap_def\r\n            where ident=:ident and coalesce(nrkop,0)=:nrkop\r\n              ";
            SqlSetCommand(s1);
            SqlAddParameter("ident", ident);
            SqlAddParameter("nrkop", nrkop);
            SqlOpenQuery(0);
            Def = (object[])ReadSelect(0);

            // sprawdź czy występują strony z grafiką
            czyt_sciez = GetPath(0);
            nr_max = 0;
            nr = 0;
            if (!IsEmpty(Def[11]))
            {
                sciezka = czyt_sciez + Def[11];
                nr_max = PdfMaxPage(sciezka);
                // PDF pages are 1-based here but stored 0-based, so page 1 becomes stream graf0.
                for (int strona = 1; strona <= nr_max; strona++)
                {
                    graf = "graf" + ToString(strona - 1);
                    // załaduj stronę do wydruku
                    PdfToSpoolStream(sciezka, strona - 1, graf);
                }
            }
            orientacja = 2;
            c = ",";
            c2 = ";";

            // This runs before prrmm[0] and prrmm2[0] are shortened below, so row a gets the full
            // text.
            Def[5] = ReplaceT(Def[5], "RM1", prrmm[0]);
            Def[5] = ReplaceT(Def[5], "RM2", prrmm2[0]);

            // rozłożenie nazw opisu
            cprrmmT = SplitToTabl(prrmm[0], ",");
            // Keeps parts 0 and 2 of the comma list, so "a,b,c" becomes "a-c". At least three
            // parts are needed.
            prrmm[0] = ToString(cprrmmT[0]) + "-" + ToString(cprrmmT[2]);

            // rozłożenie nazw opisu 2
            cprrmmT = SplitToTabl(prrmm2[0], ",");
            prrmm2[0] = ToString(cprrmmT[0]) + "-" + ToString(cprrmmT[2]);

            Def[6] = ReplaceT(Def[6], "RM1", prrmm[0]);
            Def[6] = ReplaceT(Def[6], "RM2", prrmm2[0]);

            // Splits the column list on c (a comma) into TKol.
            TKol = SplitToTabl(Def[4], c);
            TNazA = Def[5];
            TNazB = Def[6];
            TLenK = Def[7];
        }
    }
}
