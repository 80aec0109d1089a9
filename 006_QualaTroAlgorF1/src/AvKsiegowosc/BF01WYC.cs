/*
 * Configures grid columns from the bank account on the master record and carries row fields
 * between calls. A01 looks up that account's currency and b_ldekr flag, shows or hides columns to
 * match, then reads seventeen fields into T. A03 refreshes T. A05 needs T filled by A01 or A03
 * first and saves it in the same index order. A09 assigns the next pozyc within a group of rows.
 */
using System;
using System.Windows.Forms;
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class BF01WYC : AlgorBase
    {
        public void A01()
        {
            ROZ = Tabl("", "", "");
            KS = ReadFieldMaster("id_sl_bank");
            SqlSetCommand(@" SELECT id_ks_waluta, b_ldekr FROM sl_bank WHERE id = :_id");
            SqlAddParameter("_id", KS[0]);
            SqlOpenQuery(0);
            KW = ReadSelect(0);
            // The posting-scheme picker appears when the bank account has b_ldekr set, or always
            // for firm WELBELOR.
            if (!IsEmpty(KW[1]) || idfirm == "WELBELOR")
            {
		        HideColumn("ldekr", false); 
                ReloadComboData("BF01WYC_ldekr");
			    GridSetComboSelectMyForm("BF01WYC", "ldekr");
            }
		    else 
                HideColumn("ldekr", true);
            // With no currency on the account, only the kwota column is visible. Otherwise kwota
            // is hidden and data_kurs, nr_tabeli, kurs, kwotaw and f_kwota are shown. id_ks_waluta
            // is hidden in both cases.
            if (IsEmpty(KW[0]))
            {
                HideColumn("id_ks_waluta", true);
                HideColumn("data_kurs", true);
                HideColumn("nr_tabeli", true);
                HideColumn("kurs", true);
                HideColumn("kwotaw", true);
                HideColumn("f_kwota", true);
                HideColumn("kwota", false);
            }
            else
            {
                HideColumn("id_ks_waluta", true);
                HideColumn("data_kurs", false);
                HideColumn("nr_tabeli", false);
                HideColumn("kurs", false);
                HideColumn("kwotaw", false);
                HideColumn("f_kwota", false);
                HideColumn("kwota", true);
                SqlSetCommand(@" SELECT symbw, opis FROM ks_waluta WHERE id=:_id");
                SqlAddParameter("_id", KW[0]);
                SqlOpenQuery(0);
                NAZ_WAL = ReadSelect(0);
                // The kwotaw header gets the currency's symbw appended, so it reads "Kwota "
                // followed by that symbol.
                TextColumn("kwotaw", "Kwota "+ NAZ_WAL[0]);
            }
            // The index order of T must match the SaveField pairs in A05: T[0] is pozyc, T[7] is
            // kwota and T[16] is kwotaw.
            T = ReadField("pozyc", "pozrap", "dz_op", "id_sl_sd", "ndowo", "zlepr", "id_kontr_perso", 
                "kwota", "koszty", "konto", "nr_dowodu", "opis", "id_ks_waluta", "data_kurs", "nr_tabeli", "kurs", "kwotaw");
        }
        public void A03()
        {
            T = ReadField("pozyc", "pozrap", "dz_op", "id_sl_sd", "ndowo", "zlepr", "id_kontr_perso", 
                "kwota", "koszty", "konto", "nr_dowodu", "opis", "id_ks_waluta", "data_kurs", "nr_tabeli", "kurs", "kwotaw");
            }
        public void A05()
        {
            iRec = PosCP(0);
            // Fields are saved only when PosCP(0) returns a positive value; otherwise T is left
            // unsaved.
            if (iRec > 0)
                SaveField("pozyc", T[0], "pozrap", T[1], "dz_op", T[2], "id_sl_sd", T[3], "ndowo", T[4],
                    "zlepr", T[5], "id_kontr_perso", T[6], "kwota", T[7], "koszty", T[8], "konto", T[9],
                    "nr_dowodu", T[10], "opis", T[11], "id_ks_waluta", T[12], "data_kurs", T[13], "nr_tabeli",
                    T[14], "kurs", T[15], "kwotaw", T[16]);
        }
        public void A09()
        {
	        T1 = ReadField("id_ks_bank_temp", "id_sl_sd", "ndowo","id");
            // Finds the highest pozyc among rows sharing id_ks_bank_temp, id_sl_sd and ndowo,
            // excluding the current row by id so its own value is not counted. With existing
            // positions 1, 2 and 3 it saves 4; an empty group gives coalesce(null, 0)+1 = 1.
            SqlSetCommand(@" SELECT coalesce(max(pozyc),0)+1 FROM ks_bank_poz_temp WHERE " +
                "id_ks_bank_temp = :id_ks_bank AND id_sl_sd= :id_sl_sd AND ndowo=:ndowo AND id <>:_id");
	        SqlAddParameterT<long>("id_ks_bank", T1[0]);
	        SqlAddParameterT<long>("id_sl_sd", T1[1]);
	        SqlAddParameterT<int>("ndowo", T1[2]);
	        SqlAddParameterT<long>("_id", T1[3]);
	        SqlOpenQuery(0);
            Object[] WOLNY = ReadSelect(0);
	        SaveField("pozyc", WOLNY[0]);
        }
    }
}
