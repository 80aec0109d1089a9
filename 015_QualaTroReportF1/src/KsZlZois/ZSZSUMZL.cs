/*
 * Adds two private Object fields to a partial report class.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois
{
    public partial class ZSZSUMZL : ReportBase
    {

        /// <summary>
        /// Both fields are typed Object, so reads need a cast.
        /// </summary>
        private Object wn_s;
        private Object ma_s;

    }
}
