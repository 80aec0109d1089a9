/*
 * Filters the user grid from the toolbar search text. The text is first passed through the
 * database function valid_regular, then chosen prefixes map to fixed filters and anything else
 * becomes a regular-expression match. The resulting WHERE fragment is passed to GridSelect, and
 * empty input leaves it empty.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.W1.CvWyposazenie
{
	public class OPL31_szukaj : AlgorBase
	{
		public void A03()
		{
			naz = GetToolStripValue("OPL31","OPL31_szukaj");
			// The text goes in as a bound parameter, and the first value read back replaces naz,
			// so every later check sees that result.
			SqlSetCommand(" select valid_regular(:a ::text) ",0);
			SqlAddParameterT<string>("a",naz);
			SqlOpenQuery(0);
			VAL=(object[])ReadSelect(0);
			naz=VAL[0];
			wh="";
			if (Length(naz)>0)
			{
				if (StartsWith(naz,"zlewnia ") || StartsWith(naz,"ZLEWNIA "))
				{   zlew=Substring(naz,8);
					wh=" exists (select 1 from wpx_oplaty_ewidencja e where  e.id_wpx_oplaty_uzytkownik=wpx_oplaty_uzytkownik.id and  zlew='"+ToString(zlew).Replace("'","''")+"') or ";
					wh+=" exists (select 1 from wpx_oplaty_ewidencja_zmienne e where   e.id_wpx_oplaty_uzytkownik=wpx_oplaty_uzytkownik.id and   zlew='"+ToString(zlew).Replace("'","''")+"')";
				}   else
				{  if (StartsWith(naz,"NIEROZLICZONE-S"))
					{  zlew=Substring(naz,15);
						// The text after the 15-character prefix is compared with rok_info. A user
						// matches if opera 1 amounts minus opera 2 bank amounts sum above zero, or
						// if any row has icolor 14.
						wh=" exists (select 1 from wpx_oplaty_uzytkownik_rozlicz where rok_info='"+ToString(zlew).Replace("'","''")+"' and  typ_oplaty='S' and id_wpx_oplaty_uzytkownik=wpx_oplaty_uzytkownik.id having sum(case when opera=1 then kwota  when opera=2 then  -kwota_bank  else 0 end ) >0)";
						wh+=" or  exists(select 1 from wpx_oplaty_uzytkownik_rozlicz where rok_info = '"+ToString(zlew).Replace("'","''")+"' and  typ_oplaty = 'S' and id_wpx_oplaty_uzytkownik = wpx_oplaty_uzytkownik.id and icolor=14)";
					}   else
					{   if (StartsWith(naz,"NIEROZLICZONE-Z"))
						{      zlew=Substring(naz,15);
							wh=" exists (select 1 from wpx_oplaty_uzytkownik_rozlicz where  rok_info='"+ToString(zlew).Replace("'","''")+"' and  typ_oplaty='Z' and id_wpx_oplaty_uzytkownik=wpx_oplaty_uzytkownik.id having sum(case when opera=1 then kwota  when opera=2 then  -kwota_bank  else 0 end ) >0)";
							wh+=" or exists (select 1 from wpx_oplaty_uzytkownik_rozlicz where  rok_info='"+ToString(zlew).Replace("'","''")+"' and  typ_oplaty='Z' and id_wpx_oplaty_uzytkownik=wpx_oplaty_uzytkownik.id and icolor=14)";

						}  else
						{
						// ~* is PostgreSQL's case-insensitive regex match, applied to the text
						// form of the listed columns.
						wh="row(nr_uzytk,nazwa1,nazwa2,nazwa3,kodpo,poczta,adres,miejsc,nr_nip,nr_regon,mail,telefon)::text ~* '"+ToString(naz).Replace("'","''")+"'";
						}
					}
				}
			}
			// An empty wh leaves the grid unfiltered, and rows are ordered by nr_uzytk.
			GridSelect("*","wpx_oplaty_uzytkownik",wh,"","","","nr_uzytk"); // podstawowe przegl¹danie
		}
	}
}
