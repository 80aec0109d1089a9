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
    #region public class PRR01D : AlgorBase
    public partial class PRR01D : AlgorBase
    {
    }
    #endregion
}
