/*
 * Runs the common block of this report part: it reads TK from the OCR01SPEC panel, runs the
 * algorithms and header steps, resets t2, then hands two new tables to SqlSorti.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
    public partial class BOCR01SPECK : ReportBase
    {
        /// <summary>
        /// Общий блок
        /// </summary>
        public void A00()
        {

            TK = ReadFieldPanel("OCR01SPEC","id", "id_oc_oferta");

            // Выполняютс алгоритмы
            RunAlgor(raportShort,90);                              // _T_Выполняются_алгоритмы

            // Титул и шапка
            Header(raportShort,91);                                // _T_Титул_и_шапка

            t2 = SqlZerujT(t2);                                    // _Выборка_Sql_Общий.SqlZerujT
            // TOrder and TKumul are each given their own Tabl(0) just before SqlSorti receives
            // both, together with "t".
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t",TOrder,TKumul);                           // _Выборка_Sql_Общий.SqlSorti

        }
    }
}
