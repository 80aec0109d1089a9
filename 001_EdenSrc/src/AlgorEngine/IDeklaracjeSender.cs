/*
 * Declares paired test and production entry points: each either sends for a long id or fetches its
 * Upo.
 */
using Eden.Src.Gui.Controls;

namespace Eden.Src.AlgorEngine {
    public interface IDeklaracjeSender {
        void TestSend(MyControlPanel panel, long id);
        void TestGetUpo(long id);
        void ProdSend(MyControlPanel panel, long id);
        void ProdGetUpo(long id);
    }
}
