/*
 * Adds one untyped private field to a partial report class derived from ReportBase.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.M1.IxvaVan
{
    public partial class FASK01 : ReportBase
    {
        private Object mcxx;
    }
}
