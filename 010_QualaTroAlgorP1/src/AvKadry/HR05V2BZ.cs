/*
 * Event handlers for a form. A00 hides button BHR05BZB3 unless the user's is_service flag is set.
 * A13 and A06 reload the Slownik list of kodskl codes for a year. A05 saves a key built from the
 * master row. A10 runs kadry.update_urlopy for that row.
 */
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.P1.AvKadry 
{ 
public class HR05V2BZ : AlgorBase 
{ 
	public void A00()
	{
		SqlSetCommand(" select coalesce(is_service,false) from iksys.users where osoba=:osoba ");
		SqlOpenQuery();
		OS = (object[])ReadSelect();
		// coalesce turns a missing flag into false, so users with no value also lose the button.
		if ( !(OS[0]) )
		{
		HideButton("BHR05BZB3", true);
		}
	}

	public void A01()
	{
		if ( idfirm == "ODG" || idfirm == "WPK" )
		{
		HarmBZEnable(false, false, false);
		}
	}

	public void A13()
	{
		DTVRemove("Slownik");
		SqlSetCommand(" SELECT kodskl FROM ka_harmsla WHERE rok::text=:cb_rok::text and where_oddzial(oddzial::text,oddzial()::text) ");
		SqlAddParameter("cb_rok", cb_rok);
		SqlOpenQuery();
		DTVSqlLoad("Slownik");
		ReloadComboData("HR05V2BZ_cb_slownik");
	}

	public void A05()
	{
		T = (object[])ReadFieldMaster("id", "okr_zatr");
		// For example, id 15 and okr_zatr 202401 give klucz "15,2024". Substring throws if
		// okr_zatr has fewer than four characters.
		klucz = T[0] + "," + T[1].ToString().Substring(0,4);
		SaveField("klucz", klucz);
	}

	public void A06()
	{
		DTVRemove("Slownik");
		com = GetToolStripValue("HR05V2", "HR05V2_okr_zatr");
		// As in A13, rok is matched against only the first four characters of the toolbar period.
		SqlSetCommand(" SELECT kodskl FROM ka_harmsla WHERE rok::text=substring(:okr for 4) and where_oddzial(oddzial::text,oddzial()::text) ");
		SqlAddParameterT<string>("okr", com);
		SqlOpenQuery();
		DTVSqlLoad("Slownik");
	}

	public void A10()
	{
		T = (object[])ReadFieldMaster("id", "okr_zatr");
		SqlSetCommand(" SELECT kadry.update_urlopy(null::smallint, null::smallint,:_okr_zatr::text,:_id::bigint)");
		SqlAddParameter("_okr_zatr", T[1]);
		SqlAddParameter("_id", T[0]);
		SqlOpenDml();
	}

} 
} 
