/*
 * Builds a printed report for the record given by SR07.id: it loads company header data and that
 * record's confirmed specification rows, then lays out blocks separated by dashed rules. The
 * vertical position y and the counter lp carry layout state between calls, and a page break resets
 * both.
 */
using System.Drawing.Imaging;
using System.Linq.Expressions;

using QualaTro.Algor;
namespace QualaTro.Report.B1.ProtokolZgk
{
    public partial class SR07DRUP : ReportBase
    {
        public void A90()
        {
            // The company row is read into TFirma before the detail query reuses query slot 0.
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);
            SqlOpenQuery(0, null);
            TFirma = (object[])ReadSelect(0);
            // Only rows with potwierdzenie set are kept; the LEFT JOINs keep a row even when no
            // contractor or person matches, with kon joined only for kp 'K' and per only for 'P'
            // or 'Z'.
            s1 = @"
            	SELECT
            			skrot as nazwa_kontr,
            			s.ulica_odb,
            			to_char(w.data,'dd.mm.yyyy'::text),
            			w.nr_rejestracyjny,
            			sl.cykl
            	FROM zallelor_wywoz w
            	JOIN sl_trasa sl ON sl.id = w.id_sl_trasa
            	JOIN zallelor_wywoz_spec s ON s.id_zallelor_wywoz = w.id
            	LEFT JOIN kontr_perso k_p ON k_p.id = s.id_kontr_perso AND  k_p.kp::text = s.zlepr
                 LEFT JOIN kontr kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
                 LEFT JOIN ka_perso per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
            	WHERE w.id = :SR07.id and s.potwierdzenie
            	ORDER BY s.lporz
            	";
            SqlSetCommand(s1);
            SqlOpenQuery(0, null);

        }

        public void A00()
        {
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            // Layout starts at y = 5 with lp = 0, the values A01 checks and resets.
            y = 5;
            lp = 0;

            TOrder = Tabl(0);

            TKumul = Tabl(0);

            SqlSorti("t", TOrder, TKumul);


        }
        public void A01()
        {
            A10();
            Draw("STR", "--------------------------------------------------------------------------------------------------------------------------------------------", "Arial", 12, 2, 0, 0, 0, 5, 73, 0);
            A10();
            Draw("STR", "--------------------------------------------------------------------------------------------------------------------------------------------", "Arial", 12, 2, 0, 0, 0, 5, 146, 0);
            // When lp is 2, the next block starts at y = 151, just below the rule drawn at 146.
            if (lp == 2)
            {
                y = 151;
                return;
            }
            // When lp is 4, a closing rule goes at 220, a new page starts, and lp and y return to
            // their start values.
            if ((lp == 4))
            {
                lp = 0;
                Draw("STR", "--------------------------------------------------------------------------------------------------------------------------------------------", "Arial", 12, 2, 0, 0, 0, 5, 220, 0);
                NowaStrona();
                y = 5;
            }

        }

    }
}
