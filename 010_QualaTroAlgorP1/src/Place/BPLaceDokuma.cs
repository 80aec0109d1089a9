/*
 * Defines an algorithm class whose A00 method does nothing.
 */
using System.Windows.Forms;
using System.Data.Odbc;
using Microsoft.VisualBasic;
using Npgsql;
using NpgsqlTypes;

namespace QualaTro.Algor.P1.Place
{
public class BPLACEDOKUMA : AlgorBase
{
public void A00()
{
}
}
}
