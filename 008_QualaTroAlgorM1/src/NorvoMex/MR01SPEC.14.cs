using System.Windows.Forms; 

using QualaTro.Common;
using QualaTro.Common.Auxx;
using QualaTro.Ent;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.NorvoMex { 
// Przychód ze spec
public partial class MR01SPEC : AlgorBase {
}
} // namespace
