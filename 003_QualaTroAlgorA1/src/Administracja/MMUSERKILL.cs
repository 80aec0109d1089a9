#region


#if DEBUG
#else
#endif

#endregion

namespace QualaTro.Algor.A1.Administracja
{
	public class MMUSERKILL : AlgorBase
	{
		public void A00()
		{
			T = ReadField2("procpid", "full_name");
			SqlSetCommand(" SELECT substring(version() from 12 for 1)='8',coalesce( pg_backend_pid(),0)");
			SqlOpenQuery();
			VER = ReadSelect();
			if (VER[0])
			{
				ShowM("Ta wersja bazy danych nie pozwala kasować procesów - skontaktuj się z serwisem", "Administracja", 0, 2);
				return;
			}
			if (ToString(VER[1]) != ToString(T[0]))
			{
				k = ShowM("Czy rozłączyć użytkownika " + T[1] + " ? \n Uwaga \n Rozłączenie może spowodować utratę niezapisanych danych", "Administracja", 1);
				if (k == 1)
				{
					SqlSetCommand("select  pg_terminate_backend(:id::integer)");

					SqlAddParameterT<int>("id", T[0]);
					SqlOpenDml();

					GridRefresh("MMUSERS");
					ShowM("Użytkownik " + T[1] + " został rozłączony", "Administracja", 0, 0);
					return;
				}
			}
			else
			{
				ShowM("Tego procesu nie można kasować", "Administracja");
				return;
			}
		}
	}
}
