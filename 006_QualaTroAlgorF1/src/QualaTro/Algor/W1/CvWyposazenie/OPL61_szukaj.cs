/*
 * Lists the fee records belonging to the selected master row in the grid, narrowed to those whose
 * register entry's lporz matches the toolbar search text when that text is given.
 */
using System;
using System.Windows.Forms;
namespace QualaTro.Algor.W1.CvWyposazenie
{
public class OPL61_szukaj : AlgorBase
{
public void A05()
{
naz = GetToolStripValue("OPL61", "OPL61_szukaj");
T = (object[])ReadFieldMaster("id");
wh = @"id_wpx_oplaty_uzytkownik=" + T[0];
if (Length(naz) > 0)
{
// Backslashes and single quotes are doubled for the E'' literal; the match compares lporz cast to
// text, so it must equal the text exactly.
wh += "  and exists (select 1 from wpx_oplaty_rejestr_zmienne where id_wpx_oplaty_ewidencja_zmienne=wpx_oplaty_ewidencja_zmienne.id and lporz::text=E'" + naz.ToString().Replace("\\", "\\\\").Replace("'", "''") + "')";
}
GridSelect("*", "public.wpx_oplaty_ewidencja_zmienne", wh, "", "", "", "oddz,zlew,nr_decyzji,rodz_oplaty");
}
}
}
