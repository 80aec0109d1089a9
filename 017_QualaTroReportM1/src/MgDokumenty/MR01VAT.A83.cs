using System.CodeDom;
using System.CodeDom.Compiler;
using System.Drawing.Printing;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Xml.XPath;
using QualaTro.Algor;
using QualaTro.Report;
using QualaTro.Report.M1;

namespace QualaTro.Report.M1.MgDokumenty
{
    public partial class MR01VAT : ReportBase
    {
        public void A83()
        {
            if (TKlient[17] == 2)
            {
                LineMoveAwans( 1, "q02");
                LineMin( 8, "q02");
                LineMove( 1, "q02");
                DTVDru( "FK", "p04", "tp");
                LineMove( 1, "q02");
                abcNADRUK = "B";
                A70();
                DruP( "q02", TKlient[18], TKlient[19]);
                LineMove( 1, "q02");
                DruP( "q02", TKlient[22], TKlient[23]);
                DruP( "q02", "Podpis i data", "Podpis i data");
            }
            else if (TKlient[17] == 3)
            {
                LineMin( 8, "q03");
                LineMove( 1, "q03");
                DTVDru( "FK", "p04", "tp");
                LineMove( 1, "q03");
                abcNADRUK = "B";
                A70();
                DruP( "q03", TKlient[18], TKlient[19], TKlient[20]);
                LineMove( 1, "q03");
                DruP( "q03", TKlient[22], TKlient[23], TKlient[24]);
                DruP( "q03", "Podpis i data", "Podpis i data", "Podpis i data");
            }
            else if (TKlient[17] == 4)
            {
                LineMoveAwans( 1, "q04");
                LineMin( 8, "q04");
                LineMove( 1, "q04");
                DTVDru( "FK", "p04", "tp");
                LineMove( 1, "q04");
                abcNADRUK = "B";
                A70();
                DruP( "q04", TKlient[18], TKlient[19], TKlient[20], TKlient[21]);
                LineMove( 1, "q04");
                DruP( "q04", TKlient[22], TKlient[23], TKlient[24], TKlient[25]);
                DruP( "q04", "Podpis i data", "Podpis i data", "Podpis i data", "Podpis i data");
            }
            abcNADRUK = "C";
            A70();
        }
    }
}
