/*
 * Records one data export in the public.rodo_rejestr_eksportu_danych register: MyExportRodo
 * inserts a row with the current local time, the logged-in user's login and the caller's
 * description of the export, including the select it used.
 */
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Utils;
using System;
using System.Data;

namespace Eden.Src.AlgorEngine
{
  public static class RodoHelper
  {
    public static void MyExportRodo(string typ_pliku, string tabela, bool grid, bool raport, bool kopia, string nazwa_danych,
                                    string cel_eksportu, string path_eksportu, string my_select)
    {
      // All eleven columns are bound as named parameters, so the select text in my_select is
      // stored as data and not run.
      using (IDbCommand cmd = DbFactory.GetCommand("INSERT INTO public.rodo_rejestr_eksportu_danych(" +
                                                   "                                          data, login, typ_pliku, tabela, grid, raport, kopia," +
                                                   "                                          nazwa_danych, cel_eksportu, path_eksportu, my_select)" +
                                                   "   VALUES(:data,:login,:typ_pliku,:tabela,:grid,:raport,:kopia," +
                                                   "          :nazwa_danych,:cel_eksportu,:path_eksportu,:my_select)  "))
      {
        // DateTime.Now is the workstation's local time, so the stored time follows that machine's
        // clock and time zone, not the server's.
        cmd.Parameters.Add(DbFactory.GetDataParameter("data", DateTime.Now));
        cmd.Parameters.Add(DbFactory.GetDataParameter("login", UserDataProvider.UserLogin));
        cmd.Parameters.Add(DbFactory.GetDataParameter("typ_pliku", typ_pliku));
        cmd.Parameters.Add(DbFactory.GetDataParameter("tabela", tabela));
        cmd.Parameters.Add(DbFactory.GetDataParameter("grid", grid));
        cmd.Parameters.Add(DbFactory.GetDataParameter("raport", raport));
        cmd.Parameters.Add(DbFactory.GetDataParameter("kopia", kopia));
        cmd.Parameters.Add(DbFactory.GetDataParameter("nazwa_danych", nazwa_danych));
        cmd.Parameters.Add(DbFactory.GetDataParameter("cel_eksportu", cel_eksportu));
        cmd.Parameters.Add(DbFactory.GetDataParameter("path_eksportu", path_eksportu));
        cmd.Parameters.Add(DbFactory.GetDataParameter("my_select", my_select));
        // An insert failure is shown to the user and not rethrown, so the calling export carries
        // on without its register entry.
        try
        {
          cmd.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
          Messages.ShowError(ex.Message, "Błąd przy INSERT rodo_rejestr_eksportu_danych", true);
        }
        finally
        {
          cmd.Parameters.Clear();
        }
      }
    }
  }
}
