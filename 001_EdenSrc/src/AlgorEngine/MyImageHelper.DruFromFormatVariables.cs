/*
 * Reads the runtime array variables named by the format plus "C" and plus "L", copies each into a
 * list, and hands both to the list-taking Dru overload.
 */
using System.Collections.Generic;
using System.Linq;
namespace Eden.Src.AlgorEngine
{
    public static partial class MyImageHelper
    {
        public static void Dru(Eden.Src.AlgorRuntime.IAlgorRuntime runtime, string format, string line)
        {
            dynamic c = runtime.GetArrayVariableValue(format + "C");
            dynamic d = runtime.GetArrayVariableValue(format + "L");

            // A variable that comes back null is passed on as a null list, not an empty one.
            List<dynamic> cList = c != null ? ((IEnumerable<dynamic>)c).ToList() : null;
            List<dynamic> lList = d != null ? ((IEnumerable<dynamic>)d).ToList() : null;
            Dru(runtime, format, line, cList, lList);
        }

    }
}
