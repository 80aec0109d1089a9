/*
 * Creates an AlgorRuntime for the given owner and control panel, either of which may be null.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;

namespace Eden.Src.AlgorRuntime
{
	public static class AlgorRuntimeFactory
	{
		public static IAlgorRuntime Create(object owner = null, MyControlPanel controlPanel = null)
		{
			return new AlgorRuntime(owner, controlPanel);
		}
	}
}
