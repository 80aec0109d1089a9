/*
 * Shows the Detail of a PostgresException whose MessageText is exactly "ShowMessage" or
 * "ShowError" in the matching dialog and returns true. Every other exception shows nothing and
 * returns false.
 */
using System;
using System.Windows.Forms;
using Eden.Src.Gui.Dialogs;
using Npgsql;

namespace Eden.Src.Sql
{
	public static class SqlException
	{
		public static bool IsKnownSqlException(Exception ex)
		{
			PostgresException pgEx = ex as PostgresException;
			if (null == pgEx)
			{
				return false;
			}
			switch (pgEx.MessageText)
			{
				case "ShowMessage":
					Messages.ShowMessage(pgEx.Detail ?? String.Empty);
					return true;
				case "ShowError":
					Messages.ShowError(pgEx.Detail ?? String.Empty);
					return true;
			}
			return false;
		}
	}
}
