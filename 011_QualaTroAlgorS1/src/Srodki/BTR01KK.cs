/*
 * Writes a text file of pipe-separated label lines for the selected fixed assets once the user
 * confirms. Ids come from the grid selection or the current record and are reduced to numeric
 * values. They drive one query whose rows are written out in order, and the file is saved under a
 * name built from the last inventory number.
 */
namespace QualaTro.Algor.S1.Srodki
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    
    public class BTR01KK : AlgorBase
    {
		public void A00()
		{
			il = RecCount();     //ile wierszy wybrano w gridzie
			if (il > 0)
			{
                k = ShowM("Czy wygenerować plik z kodem kreskowym wybranego środka trwałego?", "Środki trwałe", 4, 1);
                    if (k == 6)
                    {
                        // jezeli środek wybrano z grida to id tego środka jest w zmiennej SEL
                        string cw = GridSelRow();    // id środka wybranego z grida wg SEL                        
                        if (cw == "")
                        {
                            T = ReadField(new string[] { "id" });
                            cw = ToString(T[0]);
                        }

                        // Keeps only trimmed entries that parse as long, so " 12, x,7" becomes
                        // "12,7" before being spliced into the SQL.
                        cw = string.Join(",", cw.Split(',').Select(x => x.Trim()).Where(x => { long v; return long.TryParse(x, out v); }));

                        // The DISTINCT ON subquery keeps, per asset, the newest document with a
                        // department, giving its department code and location description.
                        s1 = @"
            		select
            			 s.nrinw,s.nrinw||'|'||s.nazwa||'|'||coalesce(d.kods,'')||'|'||coalesce(d.opis,'')||'|'||coalesce(s.b_war1p::text,'')
            		from st_stewi s
            		left join (select
            				distinct on (id_st_stewi) id_st_stewi,dz.kods,m.opis
            			   from st_stdow d
            			   left join st_miejsce m on m.id=d.id_st_miejsce
            			   left join st_dzial dz on dz.id=d.id_st_dzial
            			   where id_st_dzial is not null order by id_st_stewi,d_dowodu DESC ) d on s.id=d.id_st_stewi
            
            		where s.id in (" + cw + @")
            		order by s.nrinw
            		   ";
                        SqlSetCommand(s1);
                        SqlOpenQuery(1);

                        TxtOpen();
                        string nr = "";
                        dynamic obj;
                        
                        while (SqlRead(1, out obj) == true)
                        {
                            TxtWriteLn(obj[1]);
                            // Rows are ordered by nrinw, so nr ends as the last one and names the
                            // file.
                            nr = obj[0];
                            
                        }
                      
						
                    TxtSaveD(0, "C:", "etykieta" + nr, "txt", "Pliki tekstowe (*.txt)|*.txt");
                }
            }
        }
    }
}
