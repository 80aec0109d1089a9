/*
 * Builds a staff statistics report. It hides columns p00 to p11, zeroes the running counters and
 * recreates the "P" data view with a heading row. It then runs the algorithm and header passes,
 * prints a "Razem" totals row and, when zapis is set, exports "P" to a CSV file under c:\expert.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.H1.HrStatystyki
{
    using QualaTro.Algor;

    public partial class EXPERT : ReportBase
    {
        public void A00()
        {
            // wyłączenie widoczności wybranych kolumn w raporcie
            ColumnHide("p00", "Lp", true);
            ColumnHide("p01", "Pesel", true);
            ColumnHide("p02", "Nazwisko i imię", true);
            ColumnHide("p03", "Etat", true);
            ColumnHide("p04", "Zatrudnienie od", true);
            ColumnHide("p05", "Dni", true);
            ColumnHide("p06", "Składka emerytalna", true);
            ColumnHide("p07", "Składka rentowa", true);
            ColumnHide("p08", "Składka chorobowa", true);
            ColumnHide("p09", "Składka wypadkowa", true);

            // Keys "p10" and "p11" hold the fp and fgśp contributions.
            ColumnHide("p10", "Składka fp", true);
            ColumnHide("p11", "Składka fgśp", true);
            // Counters start at zero on every call; emer through fgsp are the values later printed
            // in the "Razem" row.
            lp = 0;
            emer = 0;
            rent = 0;
            chorob = 0;
            wypad = 0;
            fp = 0;
            fgsp = 0;
            etat = 0;
            dni = 0;

            // Removing "P" first means each call rebuilds the view; its first row carries lp as
            // text followed by the column headings.
            DTVRemove("P");
            DTVAdd("P", ToString(lp), "PESEL", "IMIĘ1", "IMIĘ2", "NAZWISKO", "NIP", "NR DOWODU", "PŁEĆ", "WYKSZTAŁCENIE", "ZAWÓD", "GMINA", "KOD POCZTOWY", "MIEJSCOWOŚĆ", "MIASTO/WIEŚ", "NR DOMU", "NR LOKALU", "ULICA", "POCZTA", "POWIAT", "WOJEWÓDZTWO", "LEKKI ETAT", "LEKKI PS ETAT", "UMIARKOWANY ETAT", "UMIWARKOWANY PS ETAT", "ZNACZNY ETAT", "ZNACZNY PS ETAT", "ZATRUDNIENIE OD", "LEKKI DNI", "LEKKI PS DNI", "UMIARKOWANY DNI", "UMIARKOWANY PS DNI", "ZNACZNY DNI", "ZNACZNY PS DNI", "NIEOKREŚLONY DNI", "NIEOKREŚLONY PD DNI", "WYNAGRODZENIE OSIĄGANE", "WYNAGRODZENIE WYPŁACONE", "PODSTAWA ZUS", "SKŁADKA EMERYTALNA", "SKŁADKA RENTOWA", "SKŁADKA CHOROBOWA", "SKŁADKA WYPADKOWA", "OKRES SPRAWOZDAWCZY", "WYNAGRODZNENIE CHOROBOWE", "ETAT PEŁNOSPRAWNEGO", "WYDAJNOŚĆ", "ZYŻYCIE MATERIAŁÓW", "CHN(CHOROBOWE W ETATACH)", "OCHRONA", "EKWIWALENT", "ZATRUDNIENIE(NOWE)", "SKŁADKA FP", "SKŁADKA FGŚP", "INFDP 34", "INFDP 35", "INFDP 36");
            // selekcja is true only while RunAlgor and Header run with codes 90 and 91, and is
            // cleared right after them.
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            selekcja = false;
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
            DruP("p02", "", "", "", "", "Razem", "", emer, rent, chorob, wypad, fp, fgsp);
            // amc is left-padded with "0" to two characters, so amc 3 gives a file named
            // expert_03-<arok>.csv.
            pl = "c:\\expert\\expert_" + ToString(PadLeft(amc, 2, "0")) + "-" + ToString(arok) + ".csv";
            if (zapis)
            {
                
                // Without the folder no file is written and only a message is shown; otherwise "P"
                // is exported with ";" separators and yyyyMMdd dates.
                if (ExistsDirectory("c:\\expert"))
                    DtvToCsv(pl, ";", "P", "yyyyMMdd", 1);
                else
                    ShowM("Brak katalogu 'expert' na dysku lokalnym 'c' \n Plik eksportu nie zostanie utworzony!", "Komunikat", 0, 2);
            }
            
        }
    }
}
