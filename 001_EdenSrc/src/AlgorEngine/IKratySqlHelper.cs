/*
 * Declares a command builder driven by calls: parameters and command text are set first, then
 * SqlOpenDml, SqlOpenFun or SqlOpenQuery runs it.
 */
namespace Eden.Src.AlgorEngine {
    public interface IKratySqlHelper {
        void SqlAddParameter(string name, string value);
        void SqlSetCommand(string commandText);
        int SqlOpenDml();
        object SqlOpenFun();
        void SqlSetCommand(string commandText, int kod);
        bool SqlOpenQuery();
        string SqlReadKratyImport(string sImport);
    }
}
