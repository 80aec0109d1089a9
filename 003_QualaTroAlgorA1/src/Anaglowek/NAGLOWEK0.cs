/*
 * Draws a report header: company lines from iksys.v_firma_naglowek on the left, a place/date/time
 * block and page counter at x=200, and a title with its range centred near x=105. A00 reads report
 * flags (raport_*) and sets fields such as poz_nag, lpn, x_ulica and raport_miejsce_data. The
 * queries run in order: company data first, then a regex test of the report code against the
 * DRUKDATARAPORT parameter, which can hide the date block.
 */
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.Net.Mail;

namespace QualaTro.Algor.A1.Anaglowek
{
    public class NAGLOWEK0 : AlgorBase
    {
        public void A00()
        {
            // When the view returns nothing or null, the version stays empty and the banner text
            // ends with a bare space.
            dynamic[] wersjaWidoku = base.ReadView(":trimmedVersion");
            string wersja = "";
            if (wersjaWidoku.Length > 0 && wersjaWidoku[0] != null)
            {
                wersja = wersjaWidoku[0];
            }

            SqlSetCommand(@"
SELECT 
  nazwa1,
  nazwa2,
  nazwa3,
  miejsce,
  adres,
  numer,
  naznip,
  miejsdata,
  godzmin,
  miejsc,
  bdo
FROM iksys.v_firma_naglowek
"
            , 0);
            SqlOpenQuery(77);
            TFIRMA = ReadSelect(77);
            // lpn counts the optional extra name lines (TFIRMA[1], TFIRMA[2]) that are drawn;
            // LineMove later shifts by 22 + lpn.
            lpn = 0;
            Draw("STR", "Zintegrowany System Zarządzania <eden> " + wersja, "Verdana", 7, 0, 207, 207, 207, 85, 5, 0);
            poz_nag = 8;
            Draw("STR", TFIRMA[0], "Verdana", 10, 1, 0, 0, 0, 10, poz_nag, 0);
            poz_nag = poz_nag + 4;
            if (!IsEmpty(TFIRMA[1]))
            {
                Draw("STR", TFIRMA[1], "Verdana", 10, 1, 0, 0, 0, 10, poz_nag, 0);
                poz_nag = poz_nag + 4;
                lpn = lpn + 1;
            }

            if (!IsEmpty(TFIRMA[2]))
            {
                Draw("STR", TFIRMA[2], "Verdana", 10, 1, 0, 0, 0, 10, poz_nag, 0);
                poz_nag = poz_nag + 4;
                lpn = lpn + 1;
            }

            Draw("STR", TFIRMA[3], "Verdana", 10, 0, 0, 0, 0, 10, poz_nag, 0);
            poz_nag = poz_nag + 4;
            x_ulica = 0;
            // poz_nag reaches 20 here only when exactly one extra name line was drawn (8 + 4 + 4 +
            // 4), so the street line shares y=20 with the title; its width is kept so the title
            // can be moved right of it.
            if (poz_nag == 20)
            {
                d1Firma = TFIRMA[4] + " " + TFIRMA[5];
                x_ulica = ToInt(LengthText(d1Firma, "Verdana", 10, 0));
            }

            Draw("STR", TFIRMA[4] + " " + TFIRMA[5], "Verdana", 10, 0, 0, 0, 0, 10, poz_nag, 0);
            poz_nag = poz_nag + 4;
            Draw("STR", TFIRMA[6], "Verdana", 10, 0, 0, 0, 0, 10, poz_nag, 0);
            if (raport_bdo == true && !IsEmpty(TFIRMA[10]))
            {
                poz_nag = poz_nag + 4;
                Draw("STR", "BDO: " + TFIRMA[10], "Verdana", 10, 0, 0, 0, 0, 10, poz_nag, 0);
            }

            raport_miejsce_data = TFIRMA[7];
            poz_nag = 8;
            // Returns true when the report code fully matches the pattern held in DRUKDATARAPORT;
            // a null code is swapped for fixed text so the comparison still yields a boolean.
            SqlSetCommand(" SELECT coalesce(:_rap::text,'<><>')~('^('||coalesce(iksys.parametry('DRUKDATARAPORT'::text),'')||')$') ", 0);
            SqlAddParameterT<string>("_rap", raport);
            SqlOpenQuery(71);
            DD = ReadSelect(71);
            if (DD[0])
            {
                raport_data = false;
            }

            // With a print date set, that date and TFIRMA[8] are drawn; otherwise today's date and
            // the current time are drawn.
            if (!(raport_data == false))
            {
                if (!IsEmpty(raport_wydruk))
                {
                    raport_miejsce_data = TFIRMA[9] + ", dn. " + Format(raport_wydruk, "dd.MM.yyyy") + " r.";
                    Draw("STR", raport_miejsce_data, "Verdana", 10, 0, 0, 0, 0, 200, poz_nag, 0, 1);
                    poz_nag = poz_nag + 4;
                    Draw("STR", TFIRMA[8], "Verdana", 10, 0, 0, 0, 0, 200, poz_nag, 0, 1);
                    poz_nag = poz_nag + 4;
                }
                else
                {
                    raport_miejsce_data = TFIRMA[9] + ", dn. " + DataNowS("dd.MM.yyyy") + " r.";
                    Draw("STR", raport_miejsce_data, "Verdana", 10, 0, 0, 0, 0, 200, poz_nag, 0, 1);
                    poz_nag = poz_nag + 4;
                    Draw("STR", DateTime.Now.ToString("HH:mm"), "Verdana", 10, 0, 0, 0, 0, 200, poz_nag, 0, 1);
                    poz_nag = poz_nag + 4;
                }
            }

            if (!IsEmpty(raport_strona) && raport_strona)
            {
                Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 200, poz_nag, 0, 1);
            }

            if (!IsEmpty(raport_move) && raport_move)
            {
                LineMove(1, 22 + lpn);
            }

            raport_dp2 = ToInt(LengthText(raport_nazwa, "Verdana", 11, 1));
            // Centres the title on x=105: a title 60 wide starts at 75. If the street line ends
            // further right (x_ulica 80 gives 90), the title starts there instead.
            x = 105 - raport_dp2 / 2.0;
            if (10 + x_ulica > x)
            {
                x = 10 + x_ulica;
            }

            Draw("STR", raport_nazwa, "Verdana", 11, 1, 0, 0, 0, x, 20, 0);
            zakres = "";
            // Both range names equal give one name, different give "rm1 - rm2"; otherwise
            // whichever is set, possibly an empty one.
            if (!IsEmpty(raport_nazwa_rm1) && !IsEmpty(raport_nazwa_rm2))
            {
                if (raport_nazwa_rm1 == raport_nazwa_rm2)
                {
                    zakres = raport_nazwa_rm1;
                }
                else
                {
                    zakres = raport_nazwa_rm1 + " - " + raport_nazwa_rm2;
                }
            }
            else
            {
                if (!IsEmpty(raport_nazwa_rm1))
                {
                    zakres = raport_nazwa_rm1;
                }
                else
                {
                    zakres = raport_nazwa_rm2;
                }
            }

            raport_dp2 = ToInt(LengthText(zakres, "Verdana", 10, 1));
            x = 105 - raport_dp2 / 2.0;
            Draw("STR", zakres, "Verdana", 10, 1, 0, 0, 0, x, 25, 0);
            // The selection is drawn only when the flag is set, a variable named selekcja exists
            // and it converts to true.
            if (!IsEmpty(raport_selekcja) && raport_selekcja && IsVar("selekcja"))
            {
                if (ToBool(selekcja))
                {
                    DruSel();
                }
            }
        }
    }
}
