/*
 * One part of a report class, adding seven dynamically typed fields.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransp
{
    public partial class SITSPRZET : ReportBase
    {
        /// <summary>
        /// Being dynamic, operations on these fields bind only at runtime.
        /// </summary>
        dynamic ksp_dojazd, ksp_postoj, ksp_praca, ksp_razem, liczk, sp_postoj, sp_razem;
    }
}
