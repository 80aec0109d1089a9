/*
 * Prints one certificate from the values in t, inserts a table of periods read by the query in s2,
 * then adds the award percentage, legal basis and signature blocks. Rows go through DruP with a
 * style key (p01 to p06) and seven cell texts. lp is reset at the start. A new page is opened only
 * when nowa is set, and A01 sets nowa when it finishes.
 */
namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class ZASWNAGJUBODG : QualaTro.Algor.ReportBase
    {
        public void A01()
        {
            lp = 0;
            // While nowa is false the certificate continues on the current page without NowaStrona
            // and PartAdd. Because the method ends by setting nowa, each later call starts its own
            // page.
            if (nowa)
            {
                NowaStrona();
                PartAdd();
            }
            ;
            Draw("STR", "NP-115/........../" + t[15], "Verdana", 10, 0, 0, 0, 0, 5, 35, 0);
            //zaswiadczenie
            jub = t[7];
            // jub (t[7]) is printed again as the Razem total, and dz (t[6]) as the date the right
            // is acquired.
            dz = t[6];
            DruP("p03", "w sprawie nagrody jubileuszowej w związku z przepracowaniem " + jub + " lat.", "", "", "", "", "", "");

            DruP("p03", "1. Nazwisko i imię", "", "- " + t[1] + " " + t[2], "", "", "", "");
            DruP("p03", "2. Data i miejsce urodzenia", "", "- " + t[10], "", "", "", "");

            DruP("p03", "3. Adres zamieszkania", "", "- " + t[11], "", "", "", "");
            DruP("p03", "4. Miejsce pracy (kom. organizacyjna)", "", "- " + t[12], "", "", "", "");
            DruP("p03", "5. Stanowisko", "", "- " + t[13], "", "", "", "");
            DruP("p03", "", "Na podstawie dokumentacji znajdującej się w aktach osobowych", "", "", "", "", "");
            DruP("p03", "", "zestawionej poniżej (okresy zatrudnienia i inne okresy zaliczone):", "", "", "", "", "");
            LineMove(1, "p01");

            // nagłówek tabeli
            DruP("p01", "Lp.", "Nazwa zakładu pracy", "Okres       ", "Sposób rozwiązania", "", "Przepracowano", "");
            DruP("p02", "  ", "                   ", "zatrudnienia", "umowy o pracę", "lat", "mc", "dni");

            //zapytanie
            SqlSetCommand(s2);
            // These parameters are bound to s2 by name before SqlOpenQuery opens cursor 1, which
            // SqlRead then reads row by row.
            SqlAddParameter("_rok", _roki);
            SqlAddParameter("_id_umowy", t[9]);
            SqlAddParameter("_id_perso", t[8]);
            SqlAddParameter("_mc", _mci);

            SqlOpenQuery(1, null);
            l_p = 0;
            dynamic readResult;
            while (SqlRead(1, out readResult))
            {
                l_p = l_p + 1;
                lp = lp + 1;
                // A non-empty column 1 gives a numbered two-line row (p04, then column 2 alone in
                // p05). Otherwise a p06 unpaid-leave row is printed, yet l_p still advances, so
                // the printed numbers skip it.
                if (readResult[1] != "")
                {
                    DruP("p04", l_p, readResult[0], readResult[1], readResult[3], readResult[4], readResult[5], readResult[6]);
                    DruP("p05", "", "", readResult[2], "", "", "", "");
                }
                else
                {
                    DruP("p06", "", "Okres urlopu bezpłatnego odliczony od czasu zatrudnienia", "", "", readResult[4], readResult[5], readResult[6]);
                }
            }
            // The total is jub from t, not a sum of the rows above.
            DruP("p06", "", "Razem:", "","",  jub, "", "");
            LineMove(1, "p01");

            DruP("p03", "stwierdza się nabycie prawa do nagrody jubileuszowej w dniu " + dz, "", "", "", "", "", "");
            DruP("p03", "w wysokości " + t[16] + "% wynagrodzenia miesięcznego.", "", "", "", "", "", "");
            LineMove(2, "p01");

            DruP("p03", "", "Podstawa prawna:","","","Wnioskujący:","","");
            DruP("p03", "", "-------------------", "", "", "", "", "");
            DruP("p03", "", t[17], "", "", "", "", "");
            DruP("p03", "", "", "", "", "......................", "", "");
            LineMove(2, "p01");
            LineMin(5, "p03");
            DruP("p03","","Otrzymują:       ","\t","\t","Zatwierdzam:","\t","");
            DruP("p03","", "-------------    ", "\t","\t","","\t","\t");
            DruP("p03","","Kom. rachuby płac", "\t","\t", "..............","\t","\t");
            DruP("p03","","a/a osobowe pracownika","\t", "\t",  " ","\t", "\t");
            DruP("p03","", " ","\t","\t", "..............","\t","\t");
            // Makes the next call begin on a fresh page.
            nowa = true;
        }
    }    
}
