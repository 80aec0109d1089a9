using System.Windows.Forms;
using System.Data.SqlClient;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MelvaRia{
public partial class PRO01ZAMN2 : AlgorBase {
 }}
