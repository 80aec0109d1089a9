/*
 * A00 sets the display font, colours, number masks and four empty tables. A01 reloads the grid for
 * the current master order, reads whether its register is net or gross and whether it uses unit
 * converters, then shows or hides columns to match before calling the further setup steps.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.AvZamowienia
{
    public partial class OR02SPEC : AlgorBase
    {
        /// <summary>
        /// Inicjalizacja
        /// </summary>
        public void A00()
        {
            // czcionki 0=normalny 1=pogrubiony 2=kursywa 4=podkreślony 8=przekreślony
            font = Tabl("Verdana", 9, 0);
            color0 = "64;0;64";              // fioletowy 
            color = "64;32;64";             // fioletowy 
            // Each mask has three sections (positive, negative, zero); mask1 keeps up to four
            // decimals and mask2 always shows two.
            maska1 = "####### ### ##0.####;-####### ### ##0.####;0.####";
            maska2 = "####### ### ##0.00;-####### ### ##0.00;0.00";

            Tpoz = Tabl("", "", 0, 0, 0, 0, 0, 0, 0);
            Tzam = Tabl("", "", 0, 0, 0, 0, 0, 0, 0);
            Tpoz_g = Tabl("", "", 0, 0, 0, 0, 0, 0, 0);
            Tzam_g = Tabl("", "", 0, 0, 0, 0, 0, 0, 0);

        }
        /// <summary>
        /// restart
        /// </summary>
        public void A01()
        {
            kasowanie = false;
            GridRefresh("OR02SPEC");
            // TGr holds the values in the order asked for, so TGr[0] is the currency id, TGr[2]
            // the order id and TGr[4] the register id.
            TGr = ReadFieldMaster2("id_ks_waluta", "id_kontr_perso", "id", "status", "id_mg_zam_rejestry");
            s2 = @"
            		SELECT coalesce(netto_brutto,'N')
            		FROM mg_zam_obce zam
            		JOIN mg_zam_rejestry rz ON zam.id_mg_zam_rejestry = rz.id
            		LEFT JOIN mg_rejestry rs on rs.id=rz.id_mg_rejestry
            		WHERE zam.id = :id_zam
            	";
            SqlSetCommand(s2);
            SqlAddParameter("id_zam", TGr[2]);

            SqlOpenQuery();
            NB = ReadSelect();                                      // Netto czy brutto
            // When no row comes back, the order is treated as net.
            if (!IsSelect) NB[0] = "N";
            netto = NB[0] == "N";
            status = TGr[3]; // status z zamówienia
            SqlSetCommand("\tSELECT coalesce(mg_jmiar_przel,false), rejestr FROM mg_zam_rejestry WHERE id = :_id ");
            SqlAddParameter("_id", TGr[4]);
            SqlOpenQuery();
            TPr = ReadSelect();                                     // czy są przeliczniki
            // With no register row, converters count as off and their columns are hidden.
            if (!IsSelect) TPr = Tabl("false");
            if (TPr[0]) {
                HideColumn("id_mg_przeliczniki", false);
                HideColumn("ilosc_przel", false);
            } else {
                HideColumn("id_mg_przeliczniki", true);
                HideColumn("ilosc_przel", true);
            }
            // A positive currency id switches to the cena1w/cena2w price columns.
            if (TGr[0] > 0) {
                HideColumn("cena1", true);
                HideColumn("cena2", true);
                HideColumn("cena1w", false);
                HideColumn("cena2w", false);

            } else {
                HideColumn("cena1", false);
                HideColumn("cena2", false);
                HideColumn("cena1w", true);
                HideColumn("cena2w", true);
            }

            A44();
            A51();

            RefreshCounters("OR02");
            RefreshCounters("OR02SPEC");

            A40();

        }


    }
}
