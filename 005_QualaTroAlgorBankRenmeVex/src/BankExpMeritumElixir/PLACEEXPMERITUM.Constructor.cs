/*
 * Gives the partial class a parameterless constructor that does nothing, with missing XML
 * documentation warnings turned off.
 */
#pragma warning disable 1591

namespace QualaTro.Algor.BankRenmeVex.BankExpMeritumElixir {
    public partial class PLACEEXPMERITUM : AlgorBase {
        public PLACEEXPMERITUM() {
        }
    }
}
