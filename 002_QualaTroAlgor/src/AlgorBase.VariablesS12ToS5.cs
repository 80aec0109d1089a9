/*
 * Exposes engine-held variables as dynamic properties on the partial AlgorBase class. Each getter
 * reads, and each setter writes, the engine variable whose name is the string literal inside that
 * property. The class stores no values itself, so every read returns whatever algorEngine holds at
 * that moment, and every access depends on algorEngine being available.
 */
using System.Data.SqlTypes;
using System.Security;
using System.Dynamic;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Runtime.Serialization.Json;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// value is dynamic, so SetVariable is bound at run time from the value's actual type.
        /// </summary>
        public dynamic s12 { get { return algorEngine.GetVariable("s12"); } set { algorEngine.SetVariable("s12", value); } }
        /// <summary>
        /// Each key string is typed by hand and matches its property name exactly, so a renamed
        /// property keeps its old engine key unless the literal is changed as well.
        /// </summary>
        public dynamic s13 { get { return algorEngine.GetVariable("s13"); } set { algorEngine.SetVariable("s13", value); } }
        public dynamic s17 { get { return algorEngine.GetVariable("s17"); } set { algorEngine.SetVariable("s17", value); } }
        public dynamic s1a { get { return algorEngine.GetVariable("s1a"); } set { algorEngine.SetVariable("s1a", value); } }
        public dynamic s2 { get { return algorEngine.GetVariable("s2"); } set { algorEngine.SetVariable("s2", value); } }
        /// <summary>
        /// S2 is a separate C# property from s2 because identifiers are case sensitive. Whether the
        /// keys "S2" and "s2" reach the same engine variable depends on how the engine compares
        /// names.
        /// </summary>
        public dynamic S2 { get { return algorEngine.GetVariable("S2"); } set { algorEngine.SetVariable("S2", value); } }
        public dynamic s2_dekret { get { return algorEngine.GetVariable("s2_dekret"); } set { algorEngine.SetVariable("s2_dekret", value); } }
        public dynamic s2_ksdow { get { return algorEngine.GetVariable("s2_ksdow"); } set { algorEngine.SetVariable("s2_ksdow", value); } }
        public dynamic s20 { get { return algorEngine.GetVariable("s20"); } set { algorEngine.SetVariable("s20", value); } }
        public dynamic s22 { get { return algorEngine.GetVariable("s22"); } set { algorEngine.SetVariable("s22", value); } }
        public dynamic s23 { get { return algorEngine.GetVariable("s23"); } set { algorEngine.SetVariable("s23", value); } }
        public dynamic s27 { get { return algorEngine.GetVariable("s27"); } set { algorEngine.SetVariable("s27", value); } }
        public dynamic s3 { get { return algorEngine.GetVariable("s3"); } set { algorEngine.SetVariable("s3", value); } }
        /// <summary>
        /// S3 and s3 differ only in case, in the same way as S2 and s2.
        /// </summary>
        public dynamic S3 { get { return algorEngine.GetVariable("S3"); } set { algorEngine.SetVariable("S3", value); } }
        public dynamic s31 { get { return algorEngine.GetVariable("s31"); } set { algorEngine.SetVariable("s31", value); } }
        public dynamic s35 { get { return algorEngine.GetVariable("s35"); } set { algorEngine.SetVariable("s35", value); } }
        public dynamic s4 { get { return algorEngine.GetVariable("s4"); } set { algorEngine.SetVariable("s4", value); } }
        /// <summary>
        /// Assigning s5 writes straight through to the engine, so later reads of s5 see that value.
        /// </summary>
        public dynamic s5 { get { return algorEngine.GetVariable("s5"); } set { algorEngine.SetVariable("s5", value); } }
    }
}
