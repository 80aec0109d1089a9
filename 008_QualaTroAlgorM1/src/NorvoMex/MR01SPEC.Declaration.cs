using System.Windows.Forms; 

using QualaTro.Algor;

namespace QualaTro.Algor.M1.NorvoMex { 
// Przychód ze spec
public partial class MR01SPEC : AlgorBase {
}
} // namespace
