/*
 * Holds one scale reading: its state, integer weight and error code.
 */
using System.Windows.Forms;
namespace Eden.Src.Gui.Controls.Weight
{
    public class UniwagWeightResponse
    {
        public UniwagWeightState WeightState { get; set; }

        public int Weigh { get; set; }

        public UniwagWeightError Error { get; set; }
    }
}
