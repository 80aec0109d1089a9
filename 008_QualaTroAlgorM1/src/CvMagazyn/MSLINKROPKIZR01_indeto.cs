/*
 * Lists mg_slin rows with statu false for the id_mg_aslin reached from the current id_mg_velsavik
 * through mg_magazyny, optionally filtered by the toolbar text and sorted by indek.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvMagazyn
{
	public class MSLINKROPKIZR01_indeto : AlgorBase
	{
		public void A05()
		{
				TGrid = ReadFieldMaster("id_mg_velsavik");

				s1 = @"
            		SELECT mag.id_mg_aslin
            		FROM mg_velsavik velsavik
            		JOIN mg_magazyny mag ON velsavik.id_mg_magazyny = mag.id AND velsavik.id = :idd
            	";

				SqlSetCommand (s1);
				SqlAddParameter("idd",TGrid[0]);
				
				SqlOpenQuery (0);
				TAslin = ReadSelect(0);


				ind = GetToolStripValue("MSLINKROPKIZR01", "MSLINKROPKIZR01_indeto");

				// A leading "+" clears the filter.
				if (StartsWith(ind, "+")) ind = "";
				ind = ReplaceAsci(ind,92,0);


				wh = " true ";
				if ( Length(ind) > 0 ) 
				{
					// Spaces are stripped on both sides and quotes doubled before a
					// case-insensitive regex match, so "AB 1" becomes ~*'AB1'.
					wh = " replace(indek_eto,' ','') ~*'" + Replace(Replace(ind, " ", ""), "'", "''") + "' and statu = false and id_mg_aslin = " + ToString(TAslin[0]);
				}
				else
				{
					wh = " statu = false and id_mg_aslin = " + ToString(TAslin[0]);
				}
				
				// Both branches are further limited by where_oddzial.
				wh = wh + " and  where_oddzial(oddzial::text,oddzial()::text) ";
				
				pola = @"id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy,zastoso,id_mg_podgrupy,indek_eto";
				GridSelect(pola, "mg_slin", wh, "", "", "", "indek");
				GridFirstRec();
		}

	}
}
