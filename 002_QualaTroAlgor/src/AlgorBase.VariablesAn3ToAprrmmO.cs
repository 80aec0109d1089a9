/*
 * Exposes named variables held by algorEngine as dynamic properties on AlgorBase, so derived
 * algorithm code can read and write them as if they were ordinary members. Each getter passes a
 * fixed string key to algorEngine.GetVariable, and each setter passes the same key with the
 * assigned value to algorEngine.SetVariable. Nothing is cached here, so every access goes through
 * algorEngine and reflects its state at that moment.
 */
using QualaTro.Algor;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        #region Parser properties

            /// <summary>
            /// The key string matches the property name letter for letter; renaming a property
            /// without editing its key leaves it bound to the old engine variable.
            /// </summary>
            public dynamic an3
            {
                 // The property is typed dynamic, so member access and conversions on the returned
                 // value are resolved at run time, and a type mismatch shows up as a runtime
                 // binder error rather than a compile error.
                 get { return algorEngine.GetVariable("an3"); }
                 // The assigned value is forwarded to the engine unchanged; a later read returns
                 // whatever the engine then holds for this key.
                 set { algorEngine.SetVariable("an3", value); }
             }
            public dynamic an4
            {
                 get { return algorEngine.GetVariable("an4"); }
                 set { algorEngine.SetVariable("an4", value); }
             }
            public dynamic an5
            {
                 get { return algorEngine.GetVariable("an5"); }
                 set { algorEngine.SetVariable("an5", value); }
             }
            public dynamic an6
            {
                 get { return algorEngine.GetVariable("an6"); }
                 set { algorEngine.SetVariable("an6", value); }
             }
            public dynamic an7
            {
                 get { return algorEngine.GetVariable("an7"); }
                 set { algorEngine.SetVariable("an7", value); }
             }
            public dynamic an8
            {
                 get { return algorEngine.GetVariable("an8"); }
                 set { algorEngine.SetVariable("an8", value); }
             }
            public dynamic anal
            {
                 get { return algorEngine.GetVariable("anal"); }
                 set { algorEngine.SetVariable("anal", value); }
             }
            public dynamic analit
            {
                 get { return algorEngine.GetVariable("analit"); }
                 set { algorEngine.SetVariable("analit", value); }
             }
            public dynamic analitycznie
            {
                 get { return algorEngine.GetVariable("analitycznie"); }
                 set { algorEngine.SetVariable("analitycznie", value); }
             }
            public dynamic analiza
            {
                 get { return algorEngine.GetVariable("analiza"); }
                 set { algorEngine.SetVariable("analiza", value); }
             }
            public dynamic ang_nagl
            {
                 get { return algorEngine.GetVariable("ang_nagl"); }
                 set { algorEngine.SetVariable("ang_nagl", value); }
             }
            /// <summary>
            /// The key keeps the name's upper-case spelling exactly as written, unlike the
            /// lower-case keys around it.
            /// </summary>
            public dynamic ANGA
            {
                 get { return algorEngine.GetVariable("ANGA"); }
                 set { algorEngine.SetVariable("ANGA", value); }
             }
            public dynamic angaz
            {
                 get { return algorEngine.GetVariable("angaz"); }
                 set { algorEngine.SetVariable("angaz", value); }
             }
            public dynamic angaze
            {
                 get { return algorEngine.GetVariable("angaze"); }
                 set { algorEngine.SetVariable("angaze", value); }
             }
            public dynamic anul
            {
                 get { return algorEngine.GetVariable("anul"); }
                 set { algorEngine.SetVariable("anul", value); }
             }
            public dynamic aprrmm
            {
                 get { return algorEngine.GetVariable("aprrmm"); }
                 set { algorEngine.SetVariable("aprrmm", value); }
             }
            public dynamic aprrmm1
            {
                 get { return algorEngine.GetVariable("aprrmm1"); }
                 set { algorEngine.SetVariable("aprrmm1", value); }
             }
            /// <summary>
            /// This key ends in a capital O and is a separate engine variable from aprrmm and
            /// aprrmm1 above.
            /// </summary>
            public dynamic aprrmmO
            {
                 get { return algorEngine.GetVariable("aprrmmO"); }
                 set { algorEngine.SetVariable("aprrmmO", value); }
             }
        #endregion
    }
}
