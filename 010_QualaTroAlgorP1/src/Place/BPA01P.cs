/*
 * Copies the variants selected in the PA01 grid to a date the user picks, after a confirmation
 * prompt. The server's current date is the default, and the database function's answer is shown
 * before the grid reloads.
 */
using System;
using System.Windows.Forms;
using System.Data.Odbc;
using Microsoft.CSharp;
using Npgsql;
using NpgsqlTypes;

namespace QualaTro.Algor.P1.Place
{
public class BPA01P : AlgorBase 
{ 
public void A00()
{
il = RecCount();
if (il > 0)
{
	st = GridSelRow("PA01");

	if (!IsEmpty(st))
	{
		y = ShowM("Czy przekopiować wybrane warianty ?", "Administracja", 4, 1);

		if (y == 6)
		{
			// The server's current date, not the client clock, seeds the date picker.
			SqlSetCommand(" SELECT now()::date ", 0);
			SqlOpenQuery(0, null);
			TNow = ReadSelect(0);
			data = TNow[0];
			data = MyInputBox("DateTimePicker", "Wprowadź datę na która chcesz przekopiować wybrane warianty", ToString(data), "");
			// Stops on Cancel or an empty date, so the copy function never runs without a date.
			if (data == "Cancel" || IsEmpty(data)) return;

			SqlSetCommand("SELECT pl_dekre_przepisz_wariant_wersja( :st::text, :d::date)", 0);
			SqlAddParameterT<DateTime>("d", data);
			SqlAddParameter("st", st);
			SqlOpenQuery(0, null);
			TW = ReadSelect(0);
			ShowM(TW[0], "Administracja", 0, 0);
			GridRefresh("PA01");
		}
	}
}
}

}
}
