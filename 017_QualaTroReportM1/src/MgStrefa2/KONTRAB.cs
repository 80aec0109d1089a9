/*
 * Reads the firm's header row, then runs a month-filtered query over serial-numbered stock
 * document positions, optionally narrowed by an extra selection condition.
 */
using System;

namespace QualaTro.Report.M1.MgStrefa2
{
	public partial class KONTRAB : QualaTro.Algor.ReportBase
	{
		#region A

		public void A90() { // A90-Generuj dane do raportu

			SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
			SqlOpenQuery();
			// The firm row is stored in TFirma before the command is replaced by the main query.
			TFirma = ReadSelect();
			// The sort column right-pads the item index to 20 characters and the document type to
			// 5 characters with zeros, so rows sort by index, then type.
			s1 = @"
            	SELECT 	typdo,
            			numer,
            		  magazyn,
            		  data,
            		  indek,
            		  poz.ilosc,
                     	nr_seryjny_od,
                     	nr_seryjny_do,
            		  ser.nr_rejestracyjny,
            		  ser.opis,
            			rpad(indek,20,'0')||rpad(typdo,5,'0') as sort
            		FROM mg_velsavik_pozycje poz
            		JOIN mg_velsavik velsavik ON velsavik.id = poz.id_mg_velsavik
            		JOIN mg_slin sl ON sl.id = poz.id_mg_slin
            		JOIN mg_magazyny mg ON mg.id = velsavik.id_mg_magazyny
            		JOIN mg_dowody dw ON dw.id = velsavik.id_mg_dowody
            		JOIN mg_serie ser ON ser.id_mg_velsavik_pozycje = poz.id
            		WHERE typdo ~ '^(WZ1|WZ2|WZ3|RU)' AND (velsavik.rok,velsavik.mc) = (:a_rok,:a_mc)
            		ORDER BY indek,typdo,lpad(nr_seryjny_od,30,'0')
            		";

			if (WarSelekt != "")
			{
				// The extra condition is placed right after WHERE and joined to the existing
				// filter with AND.
				s1 = s1.Replace("WHERE", @"WHERE " + WarSelekt + " AND ");
			}

			SqlSetCommand(s1);
			SqlAddParameter("a_rok", rokKala);
			SqlAddParameter("a_mc", mcKala);
			SqlOpenQuery();
        }

        #endregion
    }
}
