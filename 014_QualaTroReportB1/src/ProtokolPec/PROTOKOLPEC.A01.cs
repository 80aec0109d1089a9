/*
 * Prints a works acceptance protocol. Each form row is printed as a label line in style s02 or
 * s03. The cursor then steps back one line, and the field values from t and TFirma are printed
 * over that label in style s01. Section I's sums are computed from t, and section III lists the
 * entries of the DOKUMENTY dictionary in two columns, read through two SQL queries over the same
 * join. The page ends with drawn frames and signature boxes. The shared fields lp and flaga carry
 * the column layout state through the listing loop.
 */
using QualaTro.Algor;
// protokóły pec
namespace QualaTro.Report.B1.ProtokolPec
{
    public partial class PROTOKOLPEC : ReportBase
    {


        public void A01()
        {
            LineMove(2, "s02");
            // A partial acceptance (t[0] equal to "częściowego") prints a heading with a
            // stage-number gap, filled from t[1]. Any other value drops the stage and prints only
            // the kind of acceptance and the date t[2].
            if (t[0] == "częściowego")
            {
                DruP("s02", "PROTOKÓŁ ODBIORU                       -  etap nr          z dnia");
                // Stepping back one line makes the s01 value line land on the heading just
                // printed. The leading underscores pad each value out to the gap left in the label
                // text. The same pair of calls recurs for every filled-in field below.
                LineMove(-1, "s02");
                DruP("s01", "_______________________" + t[0] + "__________" + t[1] + "__________" + t[2]);
            }
            else
            {
                DruP("s02", "PROTOKÓŁ ODBIORU                          z dnia");

                LineMove(-1, "s02");
                DruP("s01", "_______________________" + t[0] + "_________" + t[2]);

            }
            DruP("s02", "");
            DruP("s02", "Podstawa prawna zamówienia:                    nr         z dnia");

            LineMove(-1, "s02");
            DruP("s01", "_________________________________________" + t[3] + "___________" + t[4]);
            DruP("s02", "");
            DruP("s02", "Umowny termin zakończenia całego przedmiotu zamówienia:");
            LineMove(-1, "s02");
            DruP("s01", "______________________________________________________" + ToString(t[5]));
            DruP("s02", "");
            DruP("s02", "Przedmiot odbioru:");

            DruY("s01", t[6]);

            DruP("s02", "");
            DruP("s02", "Okres realizacji robót: od dnia                       do dnia              ");
            LineMove(-1, "s02");
            DruP("s01", "____________________________" + ToString(t[7]) + "_________" + ToString(t[8]));
            DruP("s02", "");
            DruP("s02", "Komisja odbiorowa z udziałem przedstawicieli:");
            DruP("s02", "ZAMAWIAJĄCEGO:");
            LineMove(-1, "s02");
            // The orderer's details come from TFirma, printed over two lines in the order 0 and 1,
            // then 3 and 2.
            DruP("s01", "___________________" + TFirma[0] + " " + TFirma[1]);
            DruP("s01", "___________________" + TFirma[3] + ", " + TFirma[2]);

            DruP("s02", "w osobach:    1.                                                                      3.");
            LineMove(-1, "s02");
            // Members 1 and 3 share one label row, so the cursor is moved back twice: once for the
            // left value t[9] and again for the right value t[11]. The second row does the same
            // with t[10] and t[12].
            DruP("s01", "_______________" + ToString(t[9]));
            LineMove(-1, "s02");
            DruP("s01", "__________________________________________________________" + ToString(t[11]));
            DruP("s02", "___________2.                                                                      4.");
            LineMove(-1, "s02");
            DruP("s01", "_______________" + ToString(t[10]));
            LineMove(-1, "s02");
            DruP("s01", "__________________________________________________________" + ToString(t[12]));
            DruP("s02", "");
            DruP("s02", "WYKONAWCY: ");
            LineMove(-1, "s02");
            DruP("s01", "_______________" + ToString(t[13]));
            DruP("s01", "_______________" + ToString(t[14]));
            DruP("s02", "w osobach:    1.                                                                      3.");
            LineMove(-1, "s02");
            DruP("s01", "_______________" + ToString(t[15]));
            LineMove(-1, "s02");
            DruP("s01", "_________________________________________________________" + ToString(t[17]));
            DruP("s02", "___________2.                                                                      4.");
            LineMove(-1, "s02");
            DruP("s01", "_______________" + ToString(t[16]));
            LineMove(-1, "s02");
            DruP("s01", "_________________________________________________________" + ToString(t[18]));


            DruP("s03", "przeprowadziła czynności zdawczo-odbiorowe zapoznając się na miejscu ze stanem faktycznym ilościowo-");
            DruP("s03", "-jakościowym przedmiotu odbioru i postanawia: ");
            DruP("s03", "");
            DruP("s03", "I.* odebrać roboty będące przedmiotem odbioru j.w. z dniem                         bez zastrzeżeń");
            LineMove(-1, "s02");
            DruP("s01", "____________________________________________________" + ToString(t[19]));
            DruP("p01", "__a - wartość odebranych n/n protokołem", t[20], " zł + VAT");
            DruP("s03", "__b - łączna wartość robót już odebranych");
            DruP("p01", "_____wg poprzednich etapów od początku umowy", t[21], " zł + VAT");
            DruP("p01", "__c - wartość umowna zamówienia", t[22], " zł + VAT");
            // Lines d and e are derived rather than read. With a = 1000, b = 500 and c = 4000, d
            // prints 1500 and e prints 4000 - 1000 - 500 = 2500.
            DruP("p01", "__d - ogólna wartość robót odebranych (a+b)", t[20] + t[21], " zł + VAT");
            DruP("p01", "__e - do wyczerpania wartości umownej pozostało (c-d)", t[22] - t[20] - t[21], " zł + VAT");

            DruP("s03", "");
            DruP("s03", "II.* odebrać roboty z dniem                     z następującymi zastrzeżeniami (usterkami): ");

            LineMove(-1, "s02");
            // Option II repeats the acceptance date t[19] over its label, then prints the defect
            // text t[24] below it.
            DruY("s01", "________________________" + t[19]);
            DruY("s01", t[24]);
            DruP("s03", "Termin usunięcia usterek do dnia:");
            LineMove(-1, "s02");
            DruP("s01", "______________________________" + ToString(t[23]));
            DruP("s03", "Wykonawca zgłosi usunięcie usterek do odbioru 3 dni wcześniej.");
            DruP("s03", "");
            DruP("s02", "Prawo fakturowania robót Wykonawca uzyska");
            DruP("s02", "po protokólarnym odbiorze robót usterkowych.");
            NowaStrona();
            DruP("s03", "");
            DruP("s03", "III. Zarządzający remontem oświadcza, że jest w posiadaniu następujących dokumentów rozliczeniowych:*");
            // The count query and the listing query use the same join and filter, so ILOSC[0] is
            // the number of rows the loop below reads from slot 3.
            s2 = @"
            	SELECT  count(*)
            	FROM firma_slownik_poz poz
            	JOIN firma_slownik sl ON sl.id = poz.id_firma_slownik AND sl.kods='DOKUMENTY'
            		";
            SqlSetCommand(s2);
            SqlOpenQuery(2);
            ILOSC = (object[])ReadSelect(2);

            s3 = @"
            	SELECT  poz.kods||'. '||poz.opis
            	FROM firma_slownik_poz poz
            	JOIN firma_slownik sl ON sl.id = poz.id_firma_slownik AND sl.kods='DOKUMENTY'
            		";
            SqlSetCommand(s3);
            SqlOpenQuery(3);

            // m is the left indent for the current column, and it starts narrow for the first
            // column.
            m = "___";
            object obj;
            while (SqlRead(3, out obj))
            {
                DruP("s03", m + ((dynamic)obj)[0]);
                lp = lp + 1;
                // Once the first column holds Sufit(ILOSC[0] / 2) rows, the cursor goes back up lp
                // lines, the indent widens for the second column and lp restarts at 0. Clearing
                // flaga means this jump happens at most once. For 4 entries, two print on the
                // left, the cursor rises two lines, and the other two print on the right. This
                // needs lp at 0 and flaga true on entry.
                if ((lp == Sufit(ILOSC[0] / ToDecimal(2.0))) && flaga)
                {
                    LineMove(-lp, "s03");
                    m = "________________________________________________";
                    lp = 0;
                    flaga = false;
                }
            }
            // If the second column ends shorter than the first, the cursor sits one line above the
            // bottom of the list and is moved down one, so section IV starts below it. When both
            // columns end level, nothing moves.
            if (Sufit(ILOSC[0] / ToDecimal(2.0)) != lp / ToDecimal(1.0))
            {
                LineMove(1, "s03");
            }

            DruP("s03", "");
            DruP("s03", "IV. Uwagi komisji dotyczące realizacji robót: opisy zakresu robót etapowych, daty i tematy z protokołów");
            DruP("s03", "___odbioru robót zanikowych, zalecenia eksploatacyjne, inne.");
            DruY("s01", t[25]);

            // Each group of four lines draws short corner marks at (20,200), (20,230), (90,200)
            // and (90,230), outlining a frame without full edges. The next two groups repeat this
            // for a second frame from x 120 to 190.
            Draw("LIN", 20, 200, 25, 200, 0, 0, 0, 1);
            Draw("LIN", 20, 200, 20, 205, 0, 0, 0, 1);
            Draw("LIN", 20, 230, 25, 230, 0, 0, 0, 1);
            Draw("LIN", 20, 230, 20, 225, 0, 0, 0, 1);

            Draw("LIN", 85, 200, 90, 200, 0, 0, 0, 1);
            Draw("LIN", 90, 200, 90, 205, 0, 0, 0, 1);
            Draw("LIN", 85, 230, 90, 230, 0, 0, 0, 1);
            Draw("LIN", 90, 230, 90, 225, 0, 0, 0, 1);

            Draw("LIN", 120, 200, 125, 200, 0, 0, 0, 1);
            Draw("LIN", 120, 200, 120, 205, 0, 0, 0, 1);
            Draw("LIN", 120, 230, 125, 230, 0, 0, 0, 1);
            Draw("LIN", 120, 230, 120, 225, 0, 0, 0, 1);

            Draw("LIN", 185, 200, 190, 200, 0, 0, 0, 1);
            Draw("LIN", 190, 200, 190, 205, 0, 0, 0, 1);
            Draw("LIN", 185, 230, 190, 230, 0, 0, 0, 1);
            Draw("LIN", 190, 230, 190, 225, 0, 0, 0, 1);

            Draw("STR", "Podpisy członków komisji", "Verdana", 10, 1, 0, 0, 0, 80, 235, 0);
            // Two boxes of the same size sit side by side, the second starting at 105 = 10 + 95.
            // They hold the contractor's and the orderer's four dotted signature lines.
            Draw("REC", 10, 240, 95, 40, 0, 0, 0, 1);
            Draw("STR", "Wykonawca:", "Verdana", 10, 1, 0, 0, 0, 12, 241, 0);
            Draw("STR", "1. ........................     3. ....................... ", "Verdana", 10, 0, 0, 0, 0, 20, 255, 0);
            Draw("STR", "2. ........................     4. ....................... ", "Verdana", 10, 0, 0, 0, 0, 20, 270, 0);

            Draw("REC", 105, 240, 95, 40, 0, 0, 0, 1);
            Draw("STR", "Zamawiający", "Verdana", 10, 1, 0, 0, 0, 110, 241, 0);
            Draw("STR", "1. ........................     3. ....................... ", "Verdana", 10, 0, 0, 0, 0, 115, 255, 0);
            Draw("STR", "2. ........................     4. ....................... ", "Verdana", 10, 0, 0, 0, 0, 115, 270, 0);

        }
    }
}
