using System.Drawing.Imaging;
using System.IO.Compression;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;

using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Algor.A1.Administracja
/// <summary>
/// BMA-E09-AU // Utworzenie administratora stacji Edenowej
/// </summary>
{
	public partial class BMAE09AU : AlgorBase
	{
		/// <summary>
		/// BMA-E09-AU // Utworzenie administratora stacji Edenowej
		/// </summary>
		public BMAE09AU()
		{
		}
	}
}
