/*
 * Declares string lookup by key, where the Try variants return a success flag and hand the value
 * back through an out parameter.
 */
namespace Eden.Src.AlgorEngine {
    public interface IDeklaracjeDataProvider {
        bool TryGetValue(string toString, out string value);
        bool TryGetValue(string currentPath, int choiceNumber, out string decisionValue);
        bool ContainsKey(string format);
        string GetValue(string format);
    }
}
