/*
 * Fetches one record from ks_wnioski, matched by the :KAR03.id parameter, with its number and year
 * joined as "numer/rok" and its date as dd.mm.yyyy, and stores the row in Dane. It then opens a
 * second query on ks_wnioski_poz for that record's line items.
 */
#define Trace
using System;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Resources;
using System.Windows.Forms;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.F1.Wniosekozaliczke {
	public partial class GVCR03 : ReportBase {

		public /*GVCR03*/void A90() {
			s1 = @"
            	SELECT
            		w.numer||'/'||w.rok	 as numer,
            		to_char(w.data,'dd.mm.yyyy'::text) as data,
            		w.skrot as nazwa,
            		w.wyplata
            	FROM ks_wnioski w
            	LEFT JOIN kontr_perso kope ON w.id_kontr_perso=kope.id
            	LEFT JOIN kontr kontr ON kope.id_kontr=kontr.id
            	LEFT JOIN ka_perso perso ON kope.id_perso=perso.id
            	WHERE w.id=:KAR03.id
            ";
			SqlSetCommand(s1);
			SqlOpenQuery(0,null);
			// The header row is read into Dane before query slot 0 is reused below.
			Dane = (Object[]) ReadSelect(0);
			s2 = @"
            	SELECT
            		opis,
            		coalesce(kwota,0) as kwota
            	FROM ks_wnioski_poz
            	WHERE id_ks_wnioski=:KAR03.id
            ";
			SqlSetCommand(s2);
			// The item query is left open here without reading its rows.
			SqlOpenQuery(0,null);
		}
	}
}
