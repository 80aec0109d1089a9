/*
 * Checks the connected database user's access rights and adds objects to a permission group's
 * specification table. IsAllowedToCurrentDatabase and UserLoginSameAsDatabaseUser each run a
 * one-value query and treat anything other than a boolean true as false. UprawnieniaAdd works on
 * the group held in the shared static GrupaUpraw and GrupaUprawId, so those must be set first. It
 * then checks for a duplicate, finds the next order number, draws an id from a sequence and
 * inserts the row, reporting each outcome in a message box.
 */
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Utils;
using System;
using System.Collections.Specialized;
using System.Data;

namespace Eden.Src.AlgorEngine
{
  public static class PermissionsHelper
  {
    public static bool IsAllowedToCurrentDatabase()
    {
      // użytkownik musi mieć dostęp do listy użytkowników iksys.users
      // żeby sprawdzić czy jest na liście
      try
      {
        using (IDbCommand cmd = DbFactory.GetCommand("select exists (select 1 from iksys.users where user_name = current_user)"))
        {
          // exists() yields a boolean, and a null or non-boolean result counts as no access; any
          // error in the query is caught below and also means no access.
          object coin = cmd.ExecuteScalar();
          if (!(coin is bool) || !((bool)coin))
            return false;
        }

      }
      catch (Exception)
      {
        return false;
      }

      // The extra database-name check applies only when the company id is exactly "WPK"; for any
      // other company, passing the user-list check is enough.
      if (CompanyDataProvider.IdFirm == "WPK")
      {
        try
        {
          // For WPK the current database name must match the user's baza_name as a pattern; NULL
          // is taken as an empty pattern, which matches any database. With no matching row
          // ExecuteScalar gives null and access is denied.
          using (IDbCommand cmd = DbFactory.GetCommand("select current_database()~coalesce(baza_name, '')  from iksys.users where user_name = current_user "))
          {
            object coin = cmd.ExecuteScalar();
            if (!(coin is bool) || !((bool)coin))
              return false;
          }
        }
        catch (Exception)
        {
          return false;
        }
      }
      return true;
    }

    public static bool UserLoginSameAsDatabaseUser()
    {
      // Compares the login held by UserDataProvider with the database session user, and the server
      // does the comparison; unlike the checks above, query errors are not caught here and reach
      // the caller.
      using (IDbCommand cmd = DbFactory.GetCommand("SELECT current_user=:login"))
      {
        cmd.Parameters.Add(DbFactory.GetDataParameter("login", UserDataProvider.UserLogin));
        object coin = cmd.ExecuteScalar();
        if (!(coin is bool) || !((bool)coin))
          return false;
      }
      return true;
    }

    public static StringCollection UserGroups { get; } = new StringCollection();

    /// <summary>
    /// Name of the currently selected permission group; UprawnieniaAdd refuses to run while it is
    /// null or empty, and GrupaUprawId must hold the same group's id, as every query there filters
    /// on it.
    /// </summary>
    public static string GrupaUpraw { get; set; } = null;

    public static long GrupaUprawId { get; set; } = 0;

    public static void UprawnieniaAdd(string objectName, string opis)
    {
      if (!String.IsNullOrEmpty(GrupaUpraw))
      {
        // k stays true unless a row for this object already exists in the group; if the lookup
        // itself fails, the error is shown and k stays true, so the insert is still attempted.
        bool k = true;
        using (IDbCommand command = DbFactory.GetCommand("Select 1 FROM firma_grupy_upr_spec  WHERE id_firma_grupy_upr=:id_firma_grupy_upr and object_name=:object_name  Limit 1 "))
        {
          command.Parameters.Add(DbFactory.GetDataParameter("id_firma_grupy_upr", GrupaUprawId));
          command.Parameters.Add(DbFactory.GetDataParameter("object_name", objectName));
          try
          {
            using (IDataReader dr = command.ExecuteReader())
            {
              if (dr.Read())
              {
                k = false;
              }
            }
          }
          catch (Exception ex)
          {
            Messages.ShowError(ex.Message, "Błąd przy czytaniu firma_grupy_upr_spec", true);
          }
        }
        if (!k)
        {
          Messages.ShowMessage("Obiekt " + objectName + " jest już w tabeli uprawnień. Dopisanie nie nastąpiło", "Komunikat");
          return;
        }
        // The new row goes after the group's highest lporz: a highest value of 7 gives 8, while an
        // empty group, or one whose values are all NULL, gives 0 + 1 = 1; a failed TryParse also
        // leaves 0.
        int Lporz = 0;
        using (IDbCommand command = DbFactory.GetCommand("Select coalesce(lporz,0) FROM firma_grupy_upr_spec  WHERE id_firma_grupy_upr=:id_firma_grupy_upr  ORDER BY lporz desc NULLS LAST Limit 1 "))
        {
          command.Parameters.Add(DbFactory.GetDataParameter("id_firma_grupy_upr", GrupaUprawId));
          try
          {
            using (IDataReader dr = command.ExecuteReader())
            {
              if (dr.Read())
              {
                Int32.TryParse((dr[0]).ToString(), out Lporz);
              }
            }
          }
          catch (Exception ex)
          {
            Messages.ShowError(ex.Message, "Błąd przy czytaniu firma_grupy_upr_spec", true);
          }
        }
        using (IDbCommand command = DbFactory.GetCommand("insert into firma_grupy_upr_spec (id,id_firma_grupy_upr,lporz,object_name,opis,button) values( :id,:id_firma_grupy_upr,:lporz,:object_name,:opis,'010') "))
        {
          object maxId;
          // The id is drawn from the table's sequence before the insert runs, and a sequence value
          // is consumed even if the insert then fails.
          using (IDbCommand seqCommand = DbFactory.GetCommand("SELECT nextval('firma_grupy_upr_spec_id_seq')"))
          {
            maxId = seqCommand.ExecuteScalar();
          }
          command.Parameters.Add(DbFactory.GetDataParameter("id", (long)maxId));
          command.Parameters.Add(DbFactory.GetDataParameter("id_firma_grupy_upr", GrupaUprawId));
          command.Parameters.Add(DbFactory.GetDataParameter("object_name", objectName));
          command.Parameters.Add(DbFactory.GetDataParameter("lporz", Lporz + 1));
          command.Parameters.Add(DbFactory.GetDataParameter("opis", opis));
          try
          {
            command.ExecuteNonQuery();
            Messages.ShowMessage("Obiekt " + objectName + " został dopisany do tabeli uprawnień.", "Komunikat");
            return;
          }
          catch (Exception ex)
          {
            Messages.ShowError(ex.Message, "Błąd przy INSERT firma_grupy_upr_spec", true);
            return;
          }
          finally
          {
            command.Parameters.Clear();
          }
        }
      }
      // Reached only when GrupaUpraw is null or empty, since every path inside the if returns
      // earlier.
      Messages.ShowMessage("Grupa uprawnień nie jest wybrana !", "Komunikat");
    }

  }
}
