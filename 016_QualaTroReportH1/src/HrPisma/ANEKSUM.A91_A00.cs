/*
 * Prepares the ANEKSUM report. A00 fills empty parameters with defaults and, when plik is set,
 * checks that two text files exist on drive C. It then names the report, calls A90, outputs the
 * header and passes two tables to SqlSorti. A91 sets header flags and runs NAGLOWEKKADR with a
 * variant chosen by pieczec.
 */
using QualaTro.Algor;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace QualaTro.Report.H1.HrPisma
{
    public partial class ANEKSUM : ReportBase
    {

        public void A91 ()
        {

            // An empty pieczec defaults to true, so variant 0 runs unless pieczec was set to
            // false.
            if (IsEmpty(pieczec))
            {
                pieczec = (object)true;
            }
            base.raport_data = (object)false;
            base.raport_regon = (object)true;
            base.raport_wydruk = base.datap;
            if (pieczec)
            {
                base.RunAlgor("NAGLOWEKKADR", 0);
                return;
            }
            base.RunAlgor("NAGLOWEKKADR", 1);
        }

        public void A00 ()
        {

            // Only empty parameters get defaults, so values that are already set are kept.
            if (IsEmpty(this.data_a))
            {
                this.data_a = DataNowD();
            }
            if (IsEmpty(this.przyczyna))
            {
                przyczyna = (object)"";
            }
            if (IsEmpty(zmiana))
            {
                zmiana = (object)"";
            }
            lp = (object)0;
            x = 0.0M;
            // If a file is missing, A00 shows a message naming it and returns before the report is
            // named or the header is output.
            if (plik)
            {
                if (!ExistsFile(@"C:\aneks_przyczyna.txt") && !ExistsFile(@"C:\aneks_zmiana.txt"))
                {
                    ShowM("Brak plików 'aneks_przyczyna.txt' i 'aneks_zmiana.txt' na dysku lokalnym 'c'!", "Komunikat", 0, 2);
                    return;
                }
                else
                {
                    if (!ExistsFile(@"C:\aneks_przyczyna.txt"))
                    {
                        ShowM("Brak pliku 'aneks_przyczyna.txt' na dysku lokalnym 'c'!", "Komunikat", 0, 2);
                        return;
                    }
                    else if (!ExistsFile(@"C:\aneks_zmiana.txt"))
                    {
                        ShowM("Brak plików 'aneks_zmiana.txt' na dysku lokalnym 'c'!", "Komunikat", 0, 2);
                        return;
                    }
                }
            }
            // Header receives raport, so it must be set before that call.
            this.raport = (object)"ANEKSUM";
            A90();
            //вывод заголовка
            this.Header(this.raport, 91);


            TOrder = Tabl(5);
            TKumul = Tabl(130);
            this.SqlSorti("t", TOrder, TKumul);
        }
    }
}
