
namespace QualaTro.Algor.A1.Administracja
{
	public class BMUCOPY : AlgorBase
	{
		public void A00() 
		{
			aaa = GetPath("EdPrimoPath");
			sciezka = aaa + "\\kopia.lnk";
			b = false;
			if (ExistsFile(sciezka)) {
				b = RunExe(sciezka, "", false, true);
			} else {
				ShowM("Brak konfiguracji kopii zapasowej. Skontaktuj się z serwisem.", "Komunikat", 0, 0);
				ShowM("Informacja dla serwisu. \n Ścieżka z konfiguracją - \n" + sciezka, "Komunikat", 0, 0);
				b = false;
			}
			
			// The last backup date is recorded only when the shortcut run reports success, or for
			// firm WIE when the shortcut was run, whatever the result, where the user is asked to verify the copy instead.
			if (b == true) {
				ShowM("Wykonanie kopii bazy zakończone.", "Komunikat", 0, 0);
				SqlSetCommand(" UPDATE firma SET d_dump_ost=Now()::date ", 0);
				SqlOpenDml();
			}else if(idfirm == "WIE" && ExistsFile(sciezka)){
				ShowM("Sprawdź czy kopia wykonała się prawidłowo.", "Komunikat", 0, 0);
				SqlSetCommand(" UPDATE firma SET d_dump_ost=Now()::date ", 0);
				SqlOpenDml();
			}
		}
	}
}
