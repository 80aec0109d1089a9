/*
 * Looks up the description for the current panel through the iksys.help_wyswietl SQL function and
 * shows each returned description in an 800×600 HTML window.
 */
using System;
using System.Linq;

namespace QualaTro.Algor.A1.Administracja
{
	public class HELPPANEL : AlgorBase
	{
		public void A00()
		{
            // Single quotes in the panel name are doubled so the name stays one SQL text literal.
            s1 = "select _id,_opis  from iksys.help_wyswietl('" + (PanelName() + "").Replace("'", "''") + "'::text)";
            SqlSetCommand(s1);
            SqlOpenQuery(1);
            dynamic t1;
            while (SqlRead(1,out t1))
            {
                ShowHtml(800,600,"Opis do panelu",Coalesce(t1[1],""));
            }
		}
    }
}
