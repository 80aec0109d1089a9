/*
 * Carries a single flag telling a weighting panel whether to reverse.
 */
namespace QualaTro.Algor.Utils
{
    public class WeightingPanelReverseArgs
    {
        public bool Reverse { get; set; }
    }
}
