/*
 * Exposes a block of algorithm variables as dynamic properties on AlgorBase, each a pass-through
 * to algorEngine. A getter calls GetVariable and a setter calls SetVariable with a string key
 * spelled like the property name, so this class keeps no copy of its own and each read returns
 * whatever the engine holds at that moment. Because the type is dynamic, member access and
 * conversions on a returned value are checked only at run time.
 */
using Newtonsoft.Json.Linq;
using System.Xml.XPath;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Renaming a property does not move its engine variable; only the string key decides which
        /// variable is read and written, so the two must be edited together.
        /// </summary>
        public dynamic TKn
        {
            get { return algorEngine.GetVariable("TKn"); }
            set { algorEngine.SetVariable("TKn", value); }
        }

        public dynamic TKo
        {
            get { return algorEngine.GetVariable("TKo"); }
            set { algorEngine.SetVariable("TKo", value); }
        }

        /// <summary>
        /// The key keeps the lowercase k of the property name, so changing its case changes the key
        /// passed to the engine.
        /// </summary>
        public dynamic Tkod
        {
            get { return algorEngine.GetVariable("Tkod"); }
            set { algorEngine.SetVariable("Tkod", value); }
        }

        public dynamic TKol
        {
            get { return algorEngine.GetVariable("TKol"); }
            set { algorEngine.SetVariable("TKol", value); }
        }

        public dynamic TKol_Count
        {
            get { return algorEngine.GetVariable("TKol_Count"); }
            set { algorEngine.SetVariable("TKol_Count", value); }
        }

        public dynamic TKolcc
        {
            get { return algorEngine.GetVariable("TKolcc"); }
            set { algorEngine.SetVariable("TKolcc", value); }
        }

        public dynamic TKom
        {
            get { return algorEngine.GetVariable("TKom"); }
            set { algorEngine.SetVariable("TKom", value); }
        }

        public dynamic TKon
        {
            get { return algorEngine.GetVariable("TKon"); }
            set { algorEngine.SetVariable("TKon", value); }
        }

        public dynamic TKont
        {
            get { return algorEngine.GetVariable("TKont"); }
            set { algorEngine.SetVariable("TKont", value); }
        }

        public dynamic TKonto
        {
            get { return algorEngine.GetVariable("TKonto"); }
            set { algorEngine.SetVariable("TKonto", value); }
        }

        public dynamic TKontr
        {
            get { return algorEngine.GetVariable("TKontr"); }
            set { algorEngine.SetVariable("TKontr", value); }
        }

        /// <summary>
        /// TKONTR and TKontr are separate properties passing keys that differ only in case; whether
        /// both reach the same engine variable depends on how the engine compares names.
        /// </summary>
        public dynamic TKONTR
        {
            get { return algorEngine.GetVariable("TKONTR"); }
            set { algorEngine.SetVariable("TKONTR", value); }
        }

        public dynamic TKontrId
        {
            get { return algorEngine.GetVariable("TKontrId"); }
            set { algorEngine.SetVariable("TKontrId", value); }
        }

        public dynamic TKontrIL
        {
            get { return algorEngine.GetVariable("TKontrIL"); }
            set { algorEngine.SetVariable("TKontrIL", value); }
        }

        public dynamic TKontrola
        {
            get { return algorEngine.GetVariable("TKontrola"); }
            set { algorEngine.SetVariable("TKontrola", value); }
        }

        public dynamic TKonV
        {
            get { return algorEngine.GetVariable("TKonV"); }
            set { algorEngine.SetVariable("TKonV", value); }
        }

        public dynamic Tkop1
        {
            get { return algorEngine.GetVariable("Tkop1"); }
            set { algorEngine.SetVariable("Tkop1", value); }
        }

        /// <summary>
        /// The setter hands the value to SetVariable as given, leaving any conversion or checking
        /// to the engine.
        /// </summary>
        public dynamic TKor
        {
            get { return algorEngine.GetVariable("TKor"); }
            set { algorEngine.SetVariable("TKor", value); }
        }
    }
}
