/*
 * Adds to the partial report class a method that stores the result of one fixed Tabl call in the
 * shared tp field.
 */
using QualaTro.Algor;
using System.ComponentModel;       //BackgroundWorker
using System.Threading;            //Pauza wykonania algorytmu - Sleep();
using System.Text;                 // Stringbuilder



namespace QualaTro.Report.M1.ZamZestawienia
{
    public partial class BOR01REZDRU : ReportBase
    {
        public void A02()
        {
            // Each call replaces whatever tp held before.
            tp = Tabl(-1, -1, -1, -1, 1, -1, 2, -1, 3);
        }
    }
}
