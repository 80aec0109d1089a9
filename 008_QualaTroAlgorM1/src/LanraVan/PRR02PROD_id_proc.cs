/*
 * Takes a process id from the "id_proc" field, finds the order linked to it and asks the database
 * to send that order to production. It then draws a coloured status message for the returned code,
 * refreshes the PRR02 grid on that order and clears the field.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor.M1;
using System.IO.Ports;
using System.Drawing.Printing;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR02PROD_id_proc : AlgorBase
    {
        public void A03()
        {
			// Each status message below uses its own one of these five colours.
			font = Tabl("Courier New",12,1); color = ("0;0;125"); color1 = ("0;125;125"); color2 = ("0;125;250"); color3 = ("0;250;250"); color4 = ("125;250;125");
            p1 = GetValueC("id_proc");
			if (!IsEmpty(p1)) 
			{
				// a1[0] is the order id; a1[1] is its display label, joined from year, register,
				// order number and sub-order number.
				s1 = @" select z.id,
            				  z.rok_kal||'/'||rejestr||'/'||z.nr_zlec||'.'||z.nr_podzlec
            			from kraty.kr_zlec z
            			join kraty.kr_rejestry_zlec rz on rz.id = z.id_kr_rejestry_zlec
            			where z.id = (select kraty.id_kr_zlec_form_id_proc(:_id_proc::bigint)) 
                    ";
				SqlSetCommand(s1);
				SqlAddParameter("_id_proc", p1);
				SqlOpenQuery();
				var a1 = ReadSelect();
				if (IsSelect)
				{
					k = 6;
					if (k == 6) 
					{
						SqlSetCommand("select kraty.zl_realizacja(:_id_zlec::bigint)");
						SqlAddParameter("_id_zlec", a1[0]);
						SqlOpenQuery();
						var a2 = ReadSelect();
						// Codes 1–4 each get their own message; any other returned value,
						// including 0, is reported as success.
						if (a2[0] == "1") 
						{
							DrawString("Zlecenie "+a1[1]+" jest już przekazane na produkcję", "font", color1, 20, 30);
						}
						else if (a2[0] == "2") 
						{
							DrawString("Zlecenie "+a1[1]+" jest bez pozycji", "font", color2, 20, 30);
						}
						else if (a2[0] == "3") 
						{
							DrawString("Zlecenie jest nieprzeliczona - przesłanie nie nastąpi", "font", color3, 20, 30);
						}
						else if (a2[0] == "4") 
						{
							DrawString("Dla danego zlecenia brak pozycji i dodatków", "font", color4, 20, 30);
						}
						else // 0
						{
						DrawString("Zlecenie "+a1[1]+" przekazane na produkcję", "font", color, 20, 30);
						} 
	          			// The grid is refreshed for every status code, not only on success.
	          			GridRefresh("PRR02", a1[0]);
					}
				}
				else
				{
					ShowM("Brak zlecenia dla wskazanego procesu.","Kraty");
				}
			}
			// The field is cleared on every path, including an empty id or no matching order.
			WriteEdit("id_proc", "");
        }
    }
}
