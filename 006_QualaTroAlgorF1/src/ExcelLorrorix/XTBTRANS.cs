/*
 * Two AlgorBase subclasses: XTBTNU is an empty partial class, while XTBTRANS adds A00, which
 * passes a fixed path literal to the inherited PathXlsOpen.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.F1.ExcelLorrorix {
    public partial class XTBTNU : AlgorBase {
    }
}
//
namespace QualaTro.Algor.F1.ExcelLorrorix
{
    public class XTBTRANS : AlgorBase
    {
        // -----------------------------------------
        public void A00() { base.PathXlsOpen(@""); }
    }
}         // partial namespace ExcelLorrorix including XTBxxxx Class-s
