/*
 * Exposes variables held by algorEngine as properties of AlgorBase, so code in derived classes can
 * read and write them like ordinary members. No property has its own state. Each getter calls
 * GetVariable and each setter calls SetVariable, using the property's own spelling as the key, so
 * all values live in the shared algorEngine.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The type is dynamic, so member access and conversions on the returned value are resolved
        /// at run time, and a wrong type only shows up when the value is used. When adding an
        /// entry, keep the string key identical to the property name.
        /// </summary>
        public dynamic ar { get { return algorEngine.GetVariable("ar"); } set { algorEngine.SetVariable("ar", value); } }
        public dynamic arej_vat { get { return algorEngine.GetVariable("arej_vat"); } set { algorEngine.SetVariable("arej_vat", value); } }
        public dynamic arkusze { get { return algorEngine.GetVariable("arkusze"); } set { algorEngine.SetVariable("arkusze", value); } }
        public dynamic arkusze_name { get { return algorEngine.GetVariable("arkusze_name"); } set { algorEngine.SetVariable("arkusze_name", value); } }
        public dynamic arodz { get { return algorEngine.GetVariable("arodz"); } set { algorEngine.SetVariable("arodz", value); } }
        public dynamic arok { get { return algorEngine.GetVariable("arok"); } set { algorEngine.SetVariable("arok", value); } }
        public dynamic arok_f { get { return algorEngine.GetVariable("arok_f"); } set { algorEngine.SetVariable("arok_f", value); } }
        public dynamic arok_kal { get { return algorEngine.GetVariable("arok_kal"); } set { algorEngine.SetVariable("arok_kal", value); } }
        public dynamic art { get { return algorEngine.GetVariable("art"); } set { algorEngine.SetVariable("art", value); } }
        public dynamic asd { get { return algorEngine.GetVariable("asd"); } set { algorEngine.SetVariable("asd", value); } }
        public dynamic aslin { get { return algorEngine.GetVariable("aslin"); } set { algorEngine.SetVariable("aslin", value); } }
        /// <summary>
        /// ASLIN and aslin are separate C# properties whose keys differ only in case. Whether they
        /// reach separate variables depends on how algorEngine compares keys.
        /// </summary>
        public dynamic ASLIN { get { return algorEngine.GetVariable("ASLIN"); } set { algorEngine.SetVariable("ASLIN", value); } }
        public dynamic asort { get { return algorEngine.GetVariable("asort"); } set { algorEngine.SetVariable("asort", value); } }
        public dynamic astatus { get { return algorEngine.GetVariable("astatus"); } set { algorEngine.SetVariable("astatus", value); } }
        public dynamic atypam { get { return algorEngine.GetVariable("atypam"); } set { algorEngine.SetVariable("atypam", value); } }
        public dynamic awariant { get { return algorEngine.GetVariable("awariant"); } set { algorEngine.SetVariable("awariant", value); } }
        public dynamic b { get { return algorEngine.GetVariable("b"); } set { algorEngine.SetVariable("b", value); } }
        /// <summary>
        /// B and b form the same kind of case pair as ASLIN and aslin.
        /// </summary>
        public dynamic B { get { return algorEngine.GetVariable("B"); } set { algorEngine.SetVariable("B", value); } }
    }
}
