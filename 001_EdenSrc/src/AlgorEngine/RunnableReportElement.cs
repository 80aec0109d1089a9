/*
 * Abstract base that keeps an algor name, a number and a runtime, so that Run can later start that
 * algor through the runtime.
 */
using Eden.Src.AlgorRuntime;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// Bazowy obiekt runnable dla algorow reporterow.
    /// </summary>
    public abstract class RunnableReportElement
    {
        private readonly string algorName;
        private readonly int number;
        private readonly IAlgorRuntime runtime;

        protected RunnableReportElement(string algorName, int number, IAlgorRuntime runtime)
        {
            this.algorName = algorName;
            this.number = number;
            this.runtime = runtime;
        }

        /// <summary>
        /// Passes the stored name and number unchanged to RunAlgor.
        /// </summary>
        public void Run()
        {
            runtime.RunAlgor(algorName, number);
        }
    }
}
