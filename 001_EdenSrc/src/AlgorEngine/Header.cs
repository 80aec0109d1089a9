/*
 * Runs the report header algor only at the very start of the first page and records its height in
 * HeightHeader; on any other page HeightHeader is left at zero.
 */
using Eden.Src.AlgorRuntime;

namespace Eden.Src.AlgorEngine {
    public class Header : RunnableReportElement {
        public Header(string algorName, int number, IAlgorRuntime runtime)
            : base(algorName, number, runtime) {
            runtime.HeightHeader = 0;
            if (runtime.MyImage.nrStronyR == 1 && runtime.MyImage.nLiniaR == 0) {
                runtime.CtrlHeader = true;
                Run();
                runtime.CtrlHeader = false;
                runtime.HeightHeader = runtime.MyImage.yPosR;
            }
        }
    }
}
