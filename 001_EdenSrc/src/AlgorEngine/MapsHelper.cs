/*
 * Static wrappers that forward map actions to the MyMapsApi stored on a control panel. MyMapsInit
 * must run first, because the other calls use controlPanel.MapsApi without a null check.
 */
using System.Linq;
using Eden.Src.Gui.Controls;
using Eden.Src.Src;

namespace Eden.Src.AlgorEngine
{
    public static class MapsHelper
    {
        public static void MyMapsViewSpec(MyControlPanel controlPanel)
        {
            // Only non-null child panels named exactly PRR01_MAPA or PRR02_MAPA are refreshed, and
            // each must already have its own MapsApi.
            controlPanel.SpecChildPanel.Where(panel =>
                    panel != null &&
                    (panel.Name == "PRR02_MAPA" ||
                     panel.Name == "PRR01_MAPA"))
                .ToList()
                .ForEach(panel =>
                {
                    panel.MapsApi.MyMapsView();
                });
        }

        public static void MyMapsInit(MyControlPanel controlPanel, bool oferta)
        {
            // Replaces any earlier instance, so later calls act on the newest offer flag.
            controlPanel.MapsApi = new MyMapsApi(controlPanel, oferta);
        }

        public static void MyMapsOblicz(MyControlPanel controlPanel)
        {
            controlPanel.MapsApi.MyMapsOblicz();
        }

        public static void MyMapsDruk(MyControlPanel controlPanel)
        {
            controlPanel.MapsApi.MyMapsDruk();
        }
        
        public static void MyMapsView(MyControlPanel controlPanel)
        {
            controlPanel.MapsApi.MyMapsView();
        }
    }
}
