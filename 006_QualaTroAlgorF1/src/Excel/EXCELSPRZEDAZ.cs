/*
 * Copies rows of a spreadsheet into a scratch Postgres table and then runs a database function
 * that processes them. A00 reads the sheet's size, recreates the table, builds one parameterized
 * INSERT, runs it once per row, closes the file, and shows any message the function returns.
 */
namespace QualaTro.Algor.F1.Excel
{
    public class EXCELSPRZEDAZ : AlgorBase
    {
      
            public void  A00() {



                   XlsOpen(0); //   otwarcie pliku do odczytu 
                   kolumny = XlsColumnCount();
                   rekordy = XlsRowCount();

                   // tworzenie tabeli robocxzej w postgres !
               if ( kolumny == 0 ) { XlsClose(); return; }
               tabela = "drop table if exists temp_faktury_import; create  table temp_faktury_import (";
               // The table always gets 56 text columns, whatever the sheet's width.
               kolumny = 56;
               Show(rekordy);

                  // For 56 columns this loop writes _a1 to _a55, each followed by a comma, and the
                  // next line adds _a56 and the closing bracket.
                  for (int i = 1 ; i < kolumny; i++)
                  {

                      tabela = tabela + "_a" + ToString(i) + " text,";

                  }

          tabela = tabela + " _a" + ToString(kolumny) + " text)";

          SqlSetCommand(tabela);
          SqlOpenDml();

          s0 = "INSERT INTO temp_faktury_import values (";

          for (int i = 1; i < kolumny; i++)
          {
              s0 = s0 + ":a" + ToString(i) + ",";


          }
                  s2 = s0 + ":a" + ToString(kolumny) + ")";
                  // Above 1000 rows the user may lower the count; cancelling or an empty answer
                  // closes the file and stops.
                  if (rekordy > 1000)
                  {
                      rekordy = MyInputBox("Currency", "Podaj  przypuszczalną ilość do przejęcia", ToString(rekordy), "");
                      if (rekordy == "Cancel" || IsEmpty(rekordy)) { XlsClose(); return; }
                      rekordy = ToInt(rekordy);
                  }
                  // Starts at row 2, so the first sheet row is not imported.
                  for (int w = 2; w <= rekordy; w++) {

                             
                      
                              SqlSetCommand(s2);
                              // Cell k is bound to parameter ak, matching placeholder :ak.
                              for (int k = 1; k <= kolumny; k++) {
                                  war = XlsRead(w, k);
                                  x = "a" + k.ToString();
                                  SqlAddParameterT<string>(x, war);
                                  
                              }

                              SqlOpenDml();
                          
                      
                  
                  }
                  XlsClose();
                 
                  SqlSetCommand("select mg.faktury_import()");
                  SqlOpenQuery(0);
                  // A non-empty first value is shown as a message.
                  KOM = (object[])ReadSelect(0);
                  if (KOM[0] != "") ShowM(KOM[0], "Komunikat", 0, 2); ;
            }

    }
}
