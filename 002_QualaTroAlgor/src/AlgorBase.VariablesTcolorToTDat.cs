/*
 * Exposes a block of algorithm variables as properties of AlgorBase, each one a pass-through to
 * algorEngine. A getter calls GetVariable with a key string, and a setter passes the assigned
 * value to SetVariable under the same key. The class holds no copy, so each read returns what the
 * engine holds at that moment. The results are dynamic, so member access on them is bound at run
 * time, and type errors surface only then.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        //#-------------------------------------------------------
        public dynamic Tcolor  { get { return algorEngine.GetVariable("Tcolor"); } set { algorEngine.SetVariable("Tcolor", value); } }
        public dynamic TColumn { get { return algorEngine.GetVariable("TColumn"); } set { algorEngine.SetVariable("TColumn", value); } }
        public dynamic TCount { get { return algorEngine.GetVariable("TCount"); } set { algorEngine.SetVariable("TCount", value); } }
        /// <summary>
        /// td, Td and TD pass three different key strings; whether they reach one variable or three
        /// depends on how the engine compares names.
        /// </summary>
        public dynamic td { get { return algorEngine.GetVariable("td"); } set { algorEngine.SetVariable("td", value); } }
        public dynamic Td { get { return algorEngine.GetVariable("Td"); } set { algorEngine.SetVariable("Td", value); } }
        public dynamic TD { get { return algorEngine.GetVariable("TD"); } set { algorEngine.SetVariable("TD", value); } }
        public dynamic TDa { get { return algorEngine.GetVariable("TDa"); } set { algorEngine.SetVariable("TDa", value); } }
        public dynamic Tdane { get { return algorEngine.GetVariable("Tdane"); } set { algorEngine.SetVariable("Tdane", value); } }
        public dynamic TDane { get { return algorEngine.GetVariable("TDane"); } set { algorEngine.SetVariable("TDane", value); } }
        public dynamic Tdane1 { get { return algorEngine.GetVariable("Tdane1"); } set { algorEngine.SetVariable("Tdane1", value); } }
        public dynamic TDane1 { get { return algorEngine.GetVariable("TDane1"); } set { algorEngine.SetVariable("TDane1", value); } }
        public dynamic Tdane2 { get { return algorEngine.GetVariable("Tdane2"); } set { algorEngine.SetVariable("Tdane2", value); } }
        /// <summary>
        /// Each S-suffixed property has its own key, so its setter writes only under that key, not
        /// under the plain name such as Tdane2.
        /// </summary>
        public dynamic Tdane2S { get { return algorEngine.GetVariable("Tdane2S"); } set { algorEngine.SetVariable("Tdane2S", value); } }
        public dynamic Tdane3 { get { return algorEngine.GetVariable("Tdane3"); } set { algorEngine.SetVariable("Tdane3", value); } }
        public dynamic Tdane3S { get { return algorEngine.GetVariable("Tdane3S"); } set { algorEngine.SetVariable("Tdane3S", value); } }
        public dynamic Tdane4 { get { return algorEngine.GetVariable("Tdane4"); } set { algorEngine.SetVariable("Tdane4", value); } }
        public dynamic Tdane4S { get { return algorEngine.GetVariable("Tdane4S"); } set { algorEngine.SetVariable("Tdane4S", value); } }
        /// <summary>
        /// The engine sees only the string literal, not the C# name, so changing one without the
        /// other makes the property use a different variable.
        /// </summary>
        public dynamic TDat { get { return algorEngine.GetVariable("TDat"); } set { algorEngine.SetVariable("TDat", value); } }
    }
}
