/*
 * Exposes a set of named values held by algorEngine as dynamic properties on AlgorBase. No
 * property keeps its own state: each getter calls algorEngine.GetVariable and each setter calls
 * algorEngine.SetVariable, using a string key identical to the property name. Any code that reads
 * or writes these properties therefore shares the engine's variable store with any other code that
 * uses the same keys.
 */
using QualaTro.Algor;
using Newtonsoft.Json;
using System.Dynamic;
using UXmlNode = System.Xml.XmlNode;
using UXmlNodeList = System.Xml.XmlNodeList;
using System.Net.Mail;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// There is no backing field, so every read asks the engine again and sees its current
        /// value, including changes made directly through the engine. The type is dynamic, so a
        /// wrong member use on the result fails only at run time.
        /// </summary>
        public dynamic data_wyc
        {
            get { return algorEngine.GetVariable("data_wyc"); }
            set { algorEngine.SetVariable("data_wyc", value); }
        }
        public dynamic data_wydruku
        {
            get { return algorEngine.GetVariable("data_wydruku"); }
            set { algorEngine.SetVariable("data_wydruku", value); }
        }
        public dynamic data_wypl
        {
            get { return algorEngine.GetVariable("data_wypl"); }
            set { algorEngine.SetVariable("data_wypl", value); }
        }
        public dynamic data_z
        {
            get { return algorEngine.GetVariable("data_z"); }
            set { algorEngine.SetVariable("data_z", value); }
        }
        public dynamic data_zm
        {
            get { return algorEngine.GetVariable("data_zm"); }
            set { algorEngine.SetVariable("data_zm", value); }
        }
        public dynamic data1
        {
            get { return algorEngine.GetVariable("data1"); }
            set { algorEngine.SetVariable("data1", value); }
        }
        public dynamic data2
        {
            get { return algorEngine.GetVariable("data2"); }
            set { algorEngine.SetVariable("data2", value); }
        }
        public dynamic datak
        {
            get { return algorEngine.GetVariable("datak"); }
            set { algorEngine.SetVariable("datak", value); }
        }
        public dynamic datamax
        {
            get { return algorEngine.GetVariable("datamax"); }
            set { algorEngine.SetVariable("datamax", value); }
        }
        public dynamic datan
        {
            get { return algorEngine.GetVariable("datan"); }
            set { algorEngine.SetVariable("datan", value); }
        }
        /// <summary>
        /// The key keeps the property's exact casing, "DataNow". Renaming the property without also
        /// changing the string, or the reverse, would make the property point at a different engine
        /// variable.
        /// </summary>
        public dynamic DataNow
        {
            get { return algorEngine.GetVariable("DataNow"); }
            set { algorEngine.SetVariable("DataNow", value); }
        }
        public dynamic dataO
        {
            get { return algorEngine.GetVariable("dataO"); }
            set { algorEngine.SetVariable("dataO", value); }
        }
        public dynamic datap
        {
            get { return algorEngine.GetVariable("datap"); }
            set { algorEngine.SetVariable("datap", value); }
        }
        public dynamic datapor
        {
            get { return algorEngine.GetVariable("datapor"); }
            set { algorEngine.SetVariable("datapor", value); }
        }
        /// <summary>
        /// The keys datastan, datastan1, datastan2 and datastand are four distinct strings, so they
        /// name four separate engine variables. None of them is derived from another here.
        /// </summary>
        public dynamic datastan
        {
            get { return algorEngine.GetVariable("datastan"); }
            set { algorEngine.SetVariable("datastan", value); }
        }
        public dynamic datastan1
        {
            get { return algorEngine.GetVariable("datastan1"); }
            set { algorEngine.SetVariable("datastan1", value); }
        }
        public dynamic datastan2
        {
            get { return algorEngine.GetVariable("datastan2"); }
            set { algorEngine.SetVariable("datastan2", value); }
        }
        public dynamic datastand
        {
            get { return algorEngine.GetVariable("datastand"); }
            // The assigned value is passed to SetVariable without any type or null check.
            set { algorEngine.SetVariable("datastand", value); }
        }

    }
}
