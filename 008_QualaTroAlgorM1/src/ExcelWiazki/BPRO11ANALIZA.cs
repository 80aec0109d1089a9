/*
 * Lets the user pick one of three analysis types, copies each non-empty first-column cell from row
 * 2 onward of the opened spreadsheet into produkcja.wiazki_excel, then runs
 * produkcja.wiazki_analiza with that type.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.ExcelWiazki
{
  public class BPRO11ANALIZA:AlgorBase
  {
    public void A00() {
      k = (Object)ShowM("Czy przeanalizaować dane z excela, wybierz rodzaj analizy ?", "Wiązki", 1);
      if(k == 1) {
        // Each row gives a value/label pair, "1" to "3"; id preselects "1".
        sel = (Object)"select '1' as v,'Analiza tabeli Klient' as k union select '2' as v,'Analiza tabeli projekt' as k union select '3' as v,'Analiza tabeli rysunki 2D' as k";
        id = "1";
        id=MyInputBox("ComboBox","Wybierz rodzaj tabeli",id,sel);
        if((ToString(id) == "Cancel")||(IsEmpty(id))) {
          return;
        }
        x = XlsOpen(0);
        if(x != 1) {
          ShowM("Brak wybranego pliku do importu.","Komunikat", 0, 2);
          return;
        }
        rekordy = XlsRowCount();
        s2 = "INSERT INTO produkcja." + "wiazki_excel ( data_import, osoba, plik,nr_klient) values (now(), current_user, 'analiza', :x)"
        ;
        // Starting at 2 skips row 1.
        for(int i = 2; i <= rekordy; i++) {
          if(!IsEmpty(XlsRead(i, 1))) {
            // The command and parameter are set again before each insert.
            SqlSetCommand(s2);
            a = XlsRead(i, 1);
            SqlAddParameterT<string>("x", a);
            SqlOpenDml();
          }
        }
        XlsClose();
        SqlSetCommand("SELECT produkcja.wiazki_analiza(:rodzaj::text)", 0);
        SqlAddParameterT<string>("rodzaj", id);
        SqlOpenQuery();
        KOM = (Object[])ReadSelect();
        // A non-empty first result refreshes PRO11K and is shown as a message.
        if(KOM[0] != "") {
          GridRefresh("PRO11K");
          ShowM(KOM[0],"Komunikat", 0, 2);
        }
        ShowM("Analiza zakończona","Wiązki", 0, 0);
      }
    }
  }
}
