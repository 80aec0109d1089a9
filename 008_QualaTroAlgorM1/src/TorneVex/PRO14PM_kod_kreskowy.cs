/*
 * Looks up the item row tied to a scanned barcode in the M1 range and stores its id in the
 * id_mg_slin field. It first counts the rows that carry the barcode. With fewer than two, it takes
 * the first id directly. With two or more, it runs produkcja.temp_slin_kk and takes the id from
 * the MSLINKROPKIKK panel.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using QualaTro.Algor;
using QualaTro.Algor.M1;


namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO14PM_kod_kreskowy : AlgorBase 
    {
        public void A03()
        {
            // TGr[0] is bound as _kod in every query below.
            TGr = ReadField2(new string[] { "kod_kreskowy", "id_mg_slin" });

            ilosc =
            	  	@"
            	  	SELECT count(*)
            	  	FROM mg_slin s
            			JOIN mg_kody_kreskowe k ON s.id = k.id_mg_slin
            			JOIN mg_aslin a on a.id = s.id_mg_aslin
            			WHERE a.aslin = 'M1' AND k.kod_kreskowy = :_kod::text
            		";
            this.SqlSetCommand(ilosc);
            this.SqlAddParameter("_kod", this.TGr[0]);
            this.SqlOpenQuery();
            IL = ReadSelect();
            // Zero or one match comes here; the id is saved only when IsSelect holds after the
            // select.
            if (IL[0] < 2)
            {
                sel =
            		  	@"
            	  	SELECT s.id
            			FROM mg_slin s
            			JOIN mg_kody_kreskowe k ON s.id = k.id_mg_slin
            			JOIN mg_aslin a on a.id = s.id_mg_aslin
            			WHERE a.aslin = 'M1' AND k.kod_kreskowy = :_kod::text limit 1
            					";
                this.SqlSetCommand(sel);
                this.SqlAddParameter("_kod", this.TGr[0]);
                this.SqlOpenQuery();
                KOM = ReadSelect();
                if (IsSelect)
                {
                    SaveField("id_mg_slin", KOM[0]);
                    this.PanelSetCurrentCell("ilosc");
                }
            }
            else
            {
                // The database function runs before MSLINKROPKIKK is shown and read, so this call
                // must come first.
                this.SqlSetCommand(
                @" SELECT produkcja.temp_slin_kk(:_kod::text) ", 0);
                this.SqlAddParameter("_kod", this.TGr[0]);

                this.SqlOpenDml();

                this.ShowPanel("MSLINKROPKIKK", "");
                TId = ReadView("MSLINKROPKIKK");

                // The id read from the panel view is stored, then focus moves to the ilosc cell,
                // as in the single-match path.
                SaveField("id_mg_slin", TId[0]);

                this.PanelSetCurrentCell("ilosc");
            }
        }
    }
}
