/*
 * Draws a report header from the firm data view. Down the left at x 10 it prints the firm name
 * lines, the place, the street with its number and the tax line, plus an optional BDO line. On the
 * right at x 200 it prints the place with today's date, the time and a page number. Below the top
 * rows it centres the report title and its range. poz_nag steps 4 per row from 8 + raport_dy, and
 * lpn counts the optional name lines for the line move.
 */
using System;

namespace QualaTro.Algor.A1.Anaglowek
{
    public class NAGLOWEK2 : AlgorBase
    {

        public void A00()
        {
            var widok = ReadView(":trimmedVersion");
            string budowanie = "";
            // Guards an empty view result, so the build text stays empty.
            if (widok.Length != 0 && widok[0] != null)
            {
                budowanie = widok[0];
            }
            SqlSetCommand("SELECT nazwa1, nazwa2, nazwa3, miejsce, adres, numer, naznip, miejsdata, godzmin, miejsc, bdo FROM iksys.v_firma_naglowek ", 0);
            SqlOpenQuery(77, null);
            // TFIRMA follows the SELECT column order, so index 4 is adres, 9 is miejsc and 10 is
            // bdo.
            TFIRMA = (System.Object[]) ReadSelect(77);
            lpn = 0;


            Draw(("STR"), "Zintegrowany System Zarządzania <eden> " + budowanie, "Verdana", 7, 0, 207, 207, 207, 85, 5 + raport_dy, 0);
            poz_nag = 8 + raport_dy;
            Draw(("STR"), TFIRMA[0], "Verdana", 10, 1, 0, 0, 0, 10, poz_nag, 0); poz_nag += 4;

            if (!IsEmpty(TFIRMA[1]))
            {
                Draw(("STR"), TFIRMA[1], "Verdana", 10, 1, 0, 0, 0, 10, poz_nag, 0); poz_nag += 4;
                lpn += 1;
            }

            if (!IsEmpty(TFIRMA[2]))
            {
                Draw(("STR"), TFIRMA[2], "Verdana", 10, 1, 0, 0, 0, 10, poz_nag, 0); poz_nag += 4;
                lpn += 1;
            }

            Draw(("STR"), TFIRMA[3], "Verdana", 10, 0, 0, 0, 0, 10, poz_nag, 0); poz_nag += 4;
            x_ulica = 0;
            // With exactly one optional name line, poz_nag is 8+4+4+4 = 20 here. The street then
            // lands on the title's row at 20 + raport_dy, so its width is kept in x_ulica.
            if(poz_nag == 20 + raport_dy){
                d1Firma = TFIRMA[4] + " " + TFIRMA[5] ;
                x_ulica=ToInt(LengthText(d1Firma, "Verdana", 10, 0));
            }
            Draw(("STR"), TFIRMA[4] + " " + TFIRMA[5], "Verdana", 10, 0, 0, 0, 0, 10, poz_nag, 0); poz_nag += 4;
            Draw(("STR"), TFIRMA[6], "Verdana", 10, 0, 0, 0, 0, 10, poz_nag, 0);

            if(raport_bdo == true && !IsEmpty(TFIRMA[10]))
            {
                poz_nag += 4;
                Draw(("STR"), "BDO: " + TFIRMA[10], "Verdana", 10, 0, 0, 0, 0, 10, poz_nag, 0);
            }

            raport_miejsce_data = TFIRMA[7];
            // Resets to the top row for the right-hand column.
            poz_nag = 8 + raport_dy;

            // True when the report name fully matches the DRUKDATARAPORT pattern, and that match
            // turns the date off. A null name is replaced by a placeholder first.
            SqlSetCommand(" SELECT coalesce(:_rap::text,'<><>')~('^('||coalesce(iksys.parametry('DRUKDATARAPORT'::text),'')||')$') ", 0);
            SqlAddParameterT<string>("_rap", raport);
            SqlOpenQuery(71, null);
            DD = (System.Object[]) ReadSelect(71);
            if(DD[0])
            {
                raport_data = false;
            }

            if(!(raport_data == false))
            {
                raport_miejsce_data = TFIRMA[9]+ ", dn. "+ DataNowS("dd.MM.yyyy") + " r.";
                Draw(("STR"), raport_miejsce_data, "Verdana", 10, 0, 0, 0, 0, 200, poz_nag, 0, 1); poz_nag += 4;

                Draw(("STR"),System.DateTime.Now.ToString("HH:mm"), "Verdana", 10, 0, 0, 0, 0, 200, poz_nag, 0, 1); poz_nag += 4;
            }

            if(!IsEmpty(raport_strona) && raport_strona){
                Draw(("NRS"), "Strona + | Strona +/ *" , "Verdana", 10, 0, 0, 0, 0, 200, poz_nag, 0, 1);
            }


            if(!IsEmpty(raport_move) && raport_move) {
                LineMove(1, 27+lpn);
            }


            raport_dp2=ToInt(LengthText(raport_nazwa, "Verdana", 11, 1));

            // Centres on x 105: a title 40 wide starts at 85.
            x=(105-(raport_dp2/2.0));

            // Pushes the title right of the street text when they share a row.
            if(10+x_ulica > x){
                x=10+x_ulica;
            }
            Draw(("STR"), raport_nazwa, "Verdana", 11, 1, 0, 0, 0, x, (20+raport_dy), 0);


            zakres="";

            // Equal ends give one value, different ends give "a - b", otherwise whichever end is
            // set.
            if(!IsEmpty(raport_nazwa_rm1) && !IsEmpty(raport_nazwa_rm2))
            {
                if(raport_nazwa_rm1==raport_nazwa_rm2)
                {
                    zakres=raport_nazwa_rm1;
                }
                else
                {
                    zakres=raport_nazwa_rm1 +" - "+raport_nazwa_rm2;
                }
            }
            else
            {
                if(!IsEmpty(raport_nazwa_rm1))
                {
                    zakres=raport_nazwa_rm1;
                }
                else
                {
                    zakres=raport_nazwa_rm2;
                }
            }

            raport_dp2=ToInt(LengthText(zakres, "Verdana", 10, 1));
            x=(105-(raport_dp2/2.0));
            Draw(("STR"), zakres, "Verdana", 10, 1, 0, 0, 0, x, (25+raport_dy), 0);

            if(!IsEmpty(raport_selekcja) && raport_selekcja && IsVar(("selekcja")) && ToBool(selekcja))
            {
                DruSel();
            }
        }
    }
}
