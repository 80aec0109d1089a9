/*
 * Copies the selected record's document under a new name in the same folder and registers the copy
 * as a new row in ka_wydruki. It reads the record's path and contract, asks for a file name and a
 * template name, and stops on Cancel, an empty answer or an existing file. It then inserts the
 * row, copies the file and refreshes the HR11WORD grid.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Kadry
{
	public class BHR11WORD3 : AlgorBase
	{
		public void A00()
		{
            il = RecCount();
            if (il > 0)
            {
                MyPathFile = "";
                rodzaj = GetToolStripValue("HR11WORD", "HR11WORD_rodzaj");
                T = ReadField("sciezka", "umowa");
                MyPathMyFile(T[0]);
                string plik = MyInputBox("TextBox", "Podaj nazwę nowego pliku", "", "");
                if (plik == "Cancel")
                {
                    return;
                }
                if (IsEmpty(plik))
                {
                    return;
                }
                plik = plik + ".doc";
                // The part of T[0] matching MyFile is replaced by the new name; _path keeps the
                // unresolved "pathEden" form for storage, while nowa_sciezka is resolved for disk
                // access.
                nowa_sciezka = Replace(T[0], MyFile, plik);
                _path = nowa_sciezka;
                aaa = GetPath("pathEden");
                if (!IsEmpty(aaa))
                {
                    nowa_sciezka = Replace(nowa_sciezka, "pathEden", aaa);
                }
                jest_plik = ExistsFile(nowa_sciezka);
                if (jest_plik)
                {
                    ShowM("Plik " + plik + " już istnieje w katalogu - zmień nazwę pliku", "Komunikat", 0, 2);
                    return;

                }
                nazwa = MyInputBox("TextBox", "Podaj nazwę szablonu", "", "");
                if (nazwa == "Cancel")
                {
                    return;

                }
                if (IsEmpty(nazwa))
                {
                    return;

                }
                // lp counts within rodzaj and umowa: if lp values 1 to 3 exist, the new row gets
                // 4, and with none, coalesce gives 0 so it gets 1.
                s1 = @"
            			insert into ka_wydruki (rodzaj,lp,nazwa,sciezka,osoba,umowa)
            					values(:_rodzaj,(select coalesce(max(lp),0)+1 from ka_wydruki where rodzaj=:_rodzaj and umowa=:_umowa),:_nazwa,:_path,'.',:_umowa);
            			";
                SqlSetCommand(s1);
                SqlAddParameter("_path", _path);
                SqlAddParameter("_nazwa", nazwa);
                SqlAddParameter("_rodzaj", rodzaj);
                SqlAddParameter("_umowa", T[1]);
                SqlOpenDml();
                // The source is resolved like the target so the copy reads the real file.
                _path = T[0];
                if (!IsEmpty(aaa))
                {
                    _path = Replace(T[0], "pathEden", aaa);
                }
                CopyFile(_path, nowa_sciezka);
                GridRefresh("HR11WORD");
            }
            
        }
	}
}
