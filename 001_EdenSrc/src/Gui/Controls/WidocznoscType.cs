/*
 * Four options with implicit values 0 to 3, so BrakLinii is the default.
 */
namespace Eden.Src.Gui.Controls {
    public enum WidocznoscType  {
        BrakLinii,
        TylkoRowne,
        TylkoWiekszeMniejsze,
        Wszystko
    }
}
