using QualaTro.Algor;
namespace QualaTro.Report.N1.NaZlecenieNaprawy
{    public partial class NN01DRU3 : ReportBase    {        public void A00()        {            for (int @as = 0;@as < 2;@as++)            {                if (@as == 1)                {                    NowaStrona();					PartAdd( true );                }                ii = @as;                A09();            }          }           }      }  
