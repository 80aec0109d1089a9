/*
 * Chooses the scale: the random-data UniwagTest when the firm id is DEM, otherwise the serial
 * Uniwag. Instance is created once and shared.
 */
using Eden.Src.Utils;

namespace Eden.Src.Gui.Controls.Weight
{
    public static class UniwagFactory
    {
        public static IUniwag Create()
        {
            if (CompanyDataProvider.IdFirm == "DEM")
                return new UniwagTest();
            return new Uniwag();
        }

        public static IUniwag Instance { get; } = Create();
    }
}
