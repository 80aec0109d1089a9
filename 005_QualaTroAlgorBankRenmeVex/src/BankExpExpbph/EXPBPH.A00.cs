/*
 * Exports a bank's pending transfers to a CSV file, optionally uploads it over FTP, then marks
 * those transfers as sent. A00 picks a transfer-type filter from the form name, calls A80 and
 * sorts the rows, writes the file, and reuses the filter in the final status update.
 */
using Microsoft.VisualBasic;
using System.Linq;



namespace QualaTro.Algor.BankRenmeVex.BankExpExpbph
{
	public partial class EXPBPH : AlgorBase
	{
		public void A00()
		{
			TYP0 = ReadView(":nazFormatki");
			// The "Płace" form takes transfers with any type set; any other form takes those with
			// a null or zero type.
			if ((TYP0[0] == "Płace"))
			{
				wersja = " prz.rodzaj is not null ";
			}
			else
			{
				wersja = " coalesce(prz.rodzaj,0)=0 ";
			}
			lp = 0;
			kwota = 0;
			nr_fak = "";
			suma = 0;
			fl = true;
			ShowM("Eksport do banku: " + nazwa_rachunku, "Przelewy");
			A80();
			TOrder = Tabl(26);
			TKumul = Tabl(28);
			SqlSorti("t2", TOrder, TKumul);
			ShowM("Suma przelewów na kwotę: " + Format(suma, "### ### ### ##0.00"), "Przelewy");
			// If fl is still true after A80, nothing is written, uploaded or updated.
			if (fl)
			{
				return;
			}
			pl = TAlg[4] + nazwa_pliku + TAlg[3];                   //sciezka
			// Encoding comes from t[34], or 2 when that is empty.
			_kodowanie = ((!IsEmpty(t[34])) ? t[34] : 2);
			DtvToCsv(pl, ",", "P", "yyyyMMdd", _kodowanie);
			if ((plik != ""))
			{
				DTVRemove("P");
				suma = 0;
			}
			if ((TFirma[8] == "ODG" || TFirma[8] == "WPK"))
			{
				//... wysylka FTP start
				SqlSetCommand("select split_part(upraw_kat,'|',1),split_part(upraw_kat,'|',2),split_part(upraw_kat,'|',3),split_part(upraw_kat,'|',4),split_part(upraw_kat,'|',5) from iksys.users where user_name='ftp'");
				SqlOpenQuery(0);
				KON = ReadSelect(0);
				if (( (dynamic)(IsSelect) ))
				{
					if (!IsEmpty(KON[0]))
					{
						jest_plik = ExistsFile(pl);
						if (jest_plik)
						{
							pass = Replace(KON[3], ";", ":");
							par = ToBool(KON[4]);
							FtpClient(KON[0], KON[2], pass, par);
							sciezka = pl;
							MyPathMyFile(pl);
							file = MyFile;
							if (!IsEmpty(KON[1]))
							{
								plik = KON[1] + file;                  //sciezka
							}
							else
							{
								plik = file;
							}
							xx = FtpUpload(plik, sciezka);
							if (!IsEmpty(xx))
							{
								ShowS("Plik nie został wysłany.\n Naciśnij Szczegóły aby zobaczyć komunikat", "Info", 0, xx, 0, 0, 2);
							}
							else
							{
								ShowM("Plik zapisano na serwerze ftp", "Przelewy");
							}
						}
					}
				}
			}
			//... wysylka FTP stop
			SqlSetCommand(" UPDATE ks_przelew prz SET status='2' WHERE prz.id_sl_bank = :id_bank AND prz.status = '1' AND id_rach_bank is not null AND " + wersja);
			SqlAddParameter("id_bank", id_bank);
			SqlOpenDml();
		}
	}
}
