/*
 * Draws price-calculation details for the selected offer-specification row and switches which
 * price column is visible. A00 hides three buttons unless IsTelbetix is set, prepares the fonts,
 * colours and number mask, and draws the static labels. A03 relies on those fields, so A00 has to
 * run first. A03 reads the current row's id, queries its calculation and draws the values to the
 * right of the labels. A01 sets the price column header from the register's net/gross flag, then
 * calls A63 and A03. A63 shows "cena" or "cena_w" depending on the master row's currency, and is
 * also called from A03 and A33.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.CSharp;

namespace QualaTro.Algor.M1.LantaRex
{
    public class OCR01SPEC : AlgorBase
    {
        public void A00()
        {
            // These three buttons stay visible only when IsTelbetix is set.
            if (!IsTelbetix)
            {
                HideButton("BOCR01SPECKP", true);
                HideButton("BOCR01SPECK", true);
                HideButton("BOCR01SPECDRU", true);
            }

            // DrawString refers to these fonts by name. font1 is used for the labels and font2 for
            // the values drawn in A03.
            font1 = Tabl("Courier New", 10, 0);
            font2 = Tabl("Courier New", 10, 1);

            color = "0;0;0";
            color1 = "100;0;0";
            color2 = "255;0;0";

            // The three sections format positive, negative and zero values separately, so a zero
            // amount prints as 0.00.
            maska = "### ##0.00;-### ##0.00;0.00";

            DrawString("Data kalkulacji", "font1", color, 500, 20, 1);
            DrawString("Osoba", "font1", color, 800, 20, 1);

            DrawString("Cena minimalna", "font1", color, 500, 80, 1);
            DrawString("Cena kalkulowana", "font1", color, 500, 100, 1);
            DrawString("Cena uzyskana u klienta", "font1", color, 500, 120, 1);
            DrawString("Udział zysku      ", "font1", color, 500, 140, 1);
        }

        public void A01()
        {
            rej = GetToolStripValue("OCR01", "OCR01_id_oc_rejestry");
            SqlSetCommand(@" SELECT netto_brutto FROM ocynk.oc_rejestry WHERE id = :_id_oc_rejestry", 0);
            SqlAddParameterT<long>("_id_oc_rejestry", rej);
            SqlOpenQuery(0);
            NB = ReadSelect(0);

            // Only "N" in netto_brutto gives the net header. Any other value, including an empty
            // one, gives the gross header.
            if (NB[0] == "N")
            {
                TextColumn("cena", "Cena netto [kg]");
            }
            else
            {
                TextColumn("cena", "Cena brutto [kg]");
            }

            A63();
            A03();
        }
        public void A03()
        {
            A63();
            
            RefreshCounters();

            T = ReadField("id");

            // The last column is the percent by which the customer price exceeds the minimum
            // price. With cena 12 and cena_min 10 it is round(100*2/10,2) = 20.00.
            s1 = @"
            		SELECT  k.osoba,
                            k.data,
                            k.cena_min, 
                            k.cena_z_zyskiem,
            			    o.cena,
                            round((100.*(o.cena - k.cena_min))/k.cena_min,2)
                    FROM ocynk.oc_oferta_spec_kalkulacja k
                    JOIN ocynk.oc_oferta_spec o ON o.id = k.id_oc_oferta_spec
                    WHERE o.id = :_id
            	   ";
            SqlSetCommand(s1);
            SqlAddParameterT<long>("_id", T[0]);
            SqlOpenQuery(0);
            Dane = ReadSelect(0);

            if (IsSelect)
            {
                DrawString(Format(Dane[1], "dd.MM.yyyy r., HH:mm:ss"), "font2", color, 510, 20);
                DrawString(Dane[0], "font2", color, 820, 20);

                DrawString(Format(Dane[2], maska), "font2", color, 560, 80, 1);
                DrawString(Format(Dane[3], maska), "font2", color, 560, 100, 1);
                DrawString(Format(Dane[4], maska), "font2", color, 560, 120, 1);

                // A positive profit share is drawn in the base colour. A zero, negative or empty
                // share is drawn in color2.
                if (!IsEmpty(Dane[5]) && Dane[5] > 0)
                {
                    DrawString(Format(Dane[5], maska), "font2", color, 560, 140, 1);
                }
                else
                {
                    DrawString(Format(Dane[5], maska), "font2", color2, 560, 140, 1);
                }
            }
            else
            {
                // When the offer has no calculation row, spaces are drawn over the date and
                // person, and all four amounts show 0.00.
                DrawString("          ", "font2", color, 510, 20);
                DrawString("          ", "font2", color, 820, 20);

                DrawString(Format(0, maska), "font2", color, 560, 80, 1);
                DrawString(Format(0, maska), "font2", color, 560, 100, 1);
                DrawString(Format(0, maska), "font2", color, 560, 120, 1);
                DrawString(Format(0, maska), "font2", color, 560, 140, 1);
            }
        }
        public void A33()
        {
            A63();
        }
        public void A07()
        {
            RefreshCounters("OCR01");
        }
        public void A09()
        {
        }
        public void A10()
        {
            RefreshCounters("OCR01");
        }
        public void A12()
        {
            RefreshCounters("OCR01");
        }

        public void A63()
        {
            IDW = ReadFieldMaster("id_ks_waluta");

            // An empty currency id on the master row shows the plain "cena" column. Any currency
            // id shows "cena_w" instead.
            if (IsEmpty(IDW[0]))
            {
                HideColumn("cena", false);
                HideColumn("cena_w", true);
            }
            else
            {
                HideColumn("cena", true);
                HideColumn("cena_w", false);
            }
        }
    }
}
