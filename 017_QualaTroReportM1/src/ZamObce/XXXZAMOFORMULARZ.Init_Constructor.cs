/*
 * Gives this partial report class an empty constructor and an Init override that only calls
 * Rozmiar(0, 0).
 */
using System.Dynamic;

namespace QualaTro.Report.M1.ZamObce
{
    public partial class XXXZAMOFORMULARZ : QualaTro.Algor.ReportBase
    {

        public override void Init()
        {
            Rozmiar(0, 0);
        }

        public XXXZAMOFORMULARZ()
        {
        }
    };
};
