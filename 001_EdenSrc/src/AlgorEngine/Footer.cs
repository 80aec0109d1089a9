/*
 * Runs a report footer algor once to measure it, storing the line count and height it produces in
 * LineFooter and HeightFooter.
 */
using Eden.Src.AlgorRuntime;

namespace Eden.Src.AlgorEngine {
    public class Footer : RunnableReportElement {
        public Footer(string algorName, int number, IAlgorRuntime runtime)
            : base(algorName, number, runtime) {
            var nLinia = runtime.MyImage.nLiniaR;
            var yPos = runtime.MyImage.yPosR;

            // Starting from zero makes the values read back after Run equal the footer's own size,
            // e.g. 3 lines and height 60, wherever the page currently stands.
            runtime.MyImage.nLiniaR = 0;
            runtime.MyImage.yPosR = 0;

            runtime.LineFooter = 0;
            runtime.HeightFooter = 0;
            runtime.NameFooter = algorName;

            runtime.CtrlFooter = true;
            Run();
            runtime.CtrlFooter = false;

            runtime.LineFooter = runtime.MyImage.nLiniaR;
            runtime.HeightFooter = runtime.MyImage.yPosR;

            // Restores the saved position, so measuring the footer does not move the report's
            // current line.
            runtime.MyImage.nLiniaR = nLinia;
            runtime.MyImage.yPosR = yPos;
        }
    }
}
