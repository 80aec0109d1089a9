/*
 * Wraps an algorithm runtime and forwards RunAlgor calls to it only when the flag passed to the
 * constructor is true; otherwise the call does nothing.
 */
using Eden.Src.AlgorRuntime;

namespace Eden.Src.Utils.Controller
{
    public class ControlPanelAlgorController
    {
        public IAlgorRuntime Algor { get; }
        private readonly bool avAlgor;

        public ControlPanelAlgorController(bool avAlgor, IAlgorRuntime algorRuntime)
        {
            Algor = algorRuntime;
            this.avAlgor = avAlgor;
        }

        public void RunAlgor(string name, int number)
        {
            if (avAlgor)
            {
                Algor.RunAlgor(name, number);
            }
        }
    }
}
