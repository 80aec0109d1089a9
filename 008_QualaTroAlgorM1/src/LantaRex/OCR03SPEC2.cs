/*
 * Draws a "WAGA:" label with the summed ilosc_kg of the current id_oc_podwieszanie beside it, and
 * hides the package buttons when id_kr_paczki is empty. A00 sets the fonts, colours and mask that
 * A03 reads, so it must run before A03. A34 copies the panel's wymagania into OCR03SPEC.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;


namespace QualaTro.Algor.M1.LantaRex
{
    [Serializable]
    public class OCR03SPEC2 : AlgorBase
    {
        public void A00()
        {
            font = Tabl("Verdana", 12, 0);
            font1 = Tabl("Verdana", 12, 0);
            color = "64;0;64";
            color1 = "0;32;128";
            maska = "####### ### ##0.0000;-####### ### ##0.00;0.00";

            // The sum drawn by A03 sits 60 units right of this label.
            DrawString("WAGA:", "font", color1, 450+0, 1+0);
        }
        public void A01()
        {
            T = ReadField("id_kr_paczki");

            if (IsEmpty(T[0]))
            {
                HideButton("BOC_PACZKA", true);
                HideButton("OCR03SPEC", "BOCR03SPEC5", true);
            }
            else
            {
                HideButton("BOC_PACZKA", false);
                HideButton("OCR03SPEC", "BOCR03SPEC5", false);
            }
            A34();
            // A34 therefore runs twice: here and at the end of A03.
            A03();
        }
        public void A03()
        {
            T = ReadField("id_kr_paczki", "id_oc_podwieszanie");

            if (IsEmpty(T[0]))
            {
                HideButton("BOC_PACZKA", true);
                HideButton("OCR03SPEC", "BOCR03SPEC5", true);
            }
            else
            {
                HideButton("BOC_PACZKA", false);
                HideButton("OCR03SPEC", "BOCR03SPEC5", false);
            }

            // coalesce returns 0 instead of null when no rows match.
            SqlSetCommand(@"
 SELECT coalesce(sum(ilosc_kg),0)
 FROM ocynk.oc_podwieszanie_spec
 WHERE id_oc_podwieszanie = :_id_oc_podwieszanie
 ");

            // T[1] is id_oc_podwieszanie, the second field read above.
            SqlAddParameterT<long>("_id_oc_podwieszanie", T[1]);

            SqlOpenQuery(0);

            TM = ReadSelect(0);

            DrawString(Format(TM[0], maska), "font1", color, 450+60, 1+0);

            A34();
        }

        public void A34()
        {
            TT = ReadFieldPanel("OCR03SPEC2", "wymagania");

            SetValue("OCR03SPEC", "T00", ToString(TT[0]));
            RefreshPictureBox("OCR03SPEC");
        }
    }
}
