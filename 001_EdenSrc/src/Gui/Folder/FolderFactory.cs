/*
 * Every call builds a new MyFolder2 for the given panel.
 */
using Eden.Src.Gui.Controls;

namespace Eden.Src.Gui.Folder
{
	public static class FolderFactory
    {
        public static IFolder Create(MyControlPanel controlPanel, bool view = true)
        {
            return new MyFolder2(controlPanel);
        }
	}
}
