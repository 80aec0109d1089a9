
/*
 * Sets which columns, buttons and tabs of the bank-report form are visible, based on the bank
 * account read from the master record. One query loads that account's settings, and a second
 * fetches the currency symbol used in an amount column heading.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{
	public partial class KR05RAP : AlgorBase
	{
		public void A01()
		{
			ROZ			= Tabl("", "", "");
			KS			= ReadFieldMaster("id_sl_bank");	
			SqlSetCommand (" SELECT id_ks_waluta, kods, coalesce(w_fifo,false), b_ldekr FROM sl_bank WHERE id = :_id ", 0);
			SqlAddParameterT<long>("_id", KS[0]);
			SqlOpenQuery(0);
			// KW holds the sl_bank row in select order: currency id, kods, FIFO flag (null read as
			// false), b_ldekr.
			KW			= ReadSelect(0);
			// The posting-type column is shown when the bank account has b_ldekr set, and always
			// for company WELBELOR.
			if (!IsEmpty(KW[3]) || idfirm == "WELBELOR")
			{
				HideColumn("ldekr", false);
				ReloadComboData("KR05RAP_ldekr");
				GridSetComboSelectMyForm("KR05RAP", "ldekr");
			}
			else
			{
				HideColumn("ldekr", true);
			}
			// An account with no currency shows only kwota and hides every foreign-currency
			// column, the FIFO tab and its button.
			if (IsEmpty(KW[0]))
			{
				HideButton("BKR05RAPW", true);
				HideColumn("id_ks_waluta", true);
				HideColumn("data_kurs", true);
				HideColumn("nr_tabeli", true);
				HideColumn("kurs", true);
				HideColumn("kwotaw", true);
				HideColumn("f_kwota", true);
				HideColumn("kwota", false);
				HideTabs("KR05RAPFIFO", true);
				HideColumn("fforward", true);
			}
			else
			{
				HideColumn("id_ks_waluta", true);
				HideColumn("data_kurs", false);
				HideColumn("nr_tabeli", false);
				HideColumn("kurs", false);
				HideColumn("kwotaw", false);
				// The FIFO tab, fforward column and BKR05RAPW button appear only for currency
				// accounts with w_fifo true.
				if (KW[2])
				{
					HideButton("BKR05RAPW", false);
					HideTabs("KR05RAPFIFO", false);
					HideColumn("fforward", false);
				}
				else
				{
					HideButton("BKR05RAPW", true);
					HideTabs("KR05RAPFIFO", true);
					HideColumn("fforward", true);
				}
				HideColumn("f_kwota", false);
				HideColumn("kwota", true);
				SqlSetCommand (" SELECT symbw, opis FROM ks_waluta WHERE id = :_id ", 0);
				SqlAddParameterT<long>("_id", KW[0]);
				SqlOpenQuery(0);
				NAZ_WAL = ReadSelect(0);
				// For example, symbw "EUR" gives the heading "Kwota EUR".
				TextColumn("kwotaw", "Kwota " + NAZ_WAL[0]);
			}
			if (idfirm == "HOL" && KW[1] == "B07")
			{
				HideButton("BKR05RAPIMP", false);
			}
			else
			{
				HideButton("BKR05RAPIMP", true);
			}
			if (idfirm == "WPK" && Substring(KW[1], 1, 4) == "B005")
			{
				HideButton("BKR05RAPODS", false);
			}
			else
			{
				HideButton("BKR05RAPODS", true);
			}
			RunAlgor ("COMBOSUB", 12);
		}
	}
}
