/*
 * Gives this class one entry point, A00, which hands control to a differently named algorithm by
 * calling the inherited AlgorBase.RunAlgor. No state is kept here.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Data;
using Microsoft.CSharp.RuntimeBinder;
using System.Dynamic;
using QualaTro.Algor;
using SD = System.Drawing;
using System.Data.SqlClient;
 using QualaTro.Algor.M1;
using System.Net.Mail;
using SO = System.Object;
using SS = System.String;
using SDT = System.DateTime;
using SB = System.Boolean;
using SI = System.Int32;
using DR = System.Data.DataRow;
using Z = System.Object;

namespace QualaTro.Algor.M1.CalleMex
{
    #region public class PRR01KPO : AlgorBase
    public class PRR01KPO: AlgorBase
    {
    public void A00()
    {
        // The target is named by string only, so renaming PRR02KPO means this literal must change
        // too. The 0 is passed through to RunAlgor as given.
        base.RunAlgor("PRR02KPO", 0);
    }
}
    #endregion
}
