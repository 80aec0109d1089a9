/*
 * Declares seven private fields of the NAGODZPR report, all typed as object, so each can hold any
 * value and needs a cast when read as a concrete type.
 */
using System;using System.Collections.Generic;using System.Drawing;using System.Linq;using QualaTro.Algor;
namespace QualaTro.Report.N1.NaZlecenie
{   public partial class NAGODZPR : ReportBase
    {
        private object rodz_rej;
        private object Todb;
        private object Tpos;
        private object TRAZP;
        private object Tsump;
        private object Tsumpn;
        private object Tsumpp;
    }
}
