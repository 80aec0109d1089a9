/*
 * Exposes script variables held by the algorithm engine as typed-looking C# properties on the
 * algorithm base class. Each property has no backing field: its getter calls the engine's
 * GetVariable with a fixed name string, and its setter calls SetVariable with that same string and
 * the assigned value. All state therefore lives in the engine, so reads and writes made through
 * these properties and those made by the engine itself see the same values. Because every property
 * is dynamic, operations on the returned values are bound only at run time.
 */
namespace QualaTro.Algor {
    using Microsoft.CSharp.RuntimeBinder;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Xml.XPath;
    
    
    public abstract partial class AlgorBase {
        
        /// <summary>
        /// A value read here is dynamic, so calling members on it or converting it is checked only
        /// at run time, and a type mismatch raises a RuntimeBinderException instead of a compile
        /// error.
        /// </summary>
        public dynamic TRok {
            get {
                return this.algorEngine.GetVariable("TRok");
            }
            set {
                this.algorEngine.SetVariable("TRok", value);
            }
        }
        
        /// <summary>
        /// The key "TROK" differs from "TRok" only in letter case; whether the two properties reach
        /// separate engine variables depends on how the engine compares names.
        /// </summary>
        public dynamic TROK {
            get {
                return this.algorEngine.GetVariable("TROK");
            }
            set {
                this.algorEngine.SetVariable("TROK", value);
            }
        }
        
        /// <summary>
        /// The key string is written out by hand and must match the engine's variable name exactly;
        /// renaming the property alone leaves it bound to the old key.
        /// </summary>
        public dynamic TROK1 {
            get {
                return this.algorEngine.GetVariable("TROK1");
            }
            set {
                this.algorEngine.SetVariable("TROK1", value);
            }
        }
        
        public dynamic TROK2 {
            get {
                return this.algorEngine.GetVariable("TROK2");
            }
            set {
                this.algorEngine.SetVariable("TROK2", value);
            }
        }
        
        public dynamic TRokKal {
            get {
                return this.algorEngine.GetVariable("TRokKal");
            }
            set {
                this.algorEngine.SetVariable("TRokKal", value);
            }
        }
        
        public dynamic TRokMc {
            get {
                return this.algorEngine.GetVariable("TRokMc");
            }
            set {
                this.algorEngine.SetVariable("TRokMc", value);
            }
        }
        
        /// <summary>
        /// The setter writes through to the engine at once, so a later read returns whatever the
        /// engine then holds, including changes the engine made itself.
        /// </summary>
        public dynamic TROZ {
            get {
                return this.algorEngine.GetVariable("TROZ");
            }
            set {
                this.algorEngine.SetVariable("TROZ", value);
            }
        }
        
        public dynamic TRozr {
            get {
                return this.algorEngine.GetVariable("TRozr");
            }
            set {
                this.algorEngine.SetVariable("TRozr", value);
            }
        }
        
        public dynamic TRozrDekl {
            get {
                return this.algorEngine.GetVariable("TRozrDekl");
            }
            set {
                this.algorEngine.SetVariable("TRozrDekl", value);
            }
        }
        
        public dynamic TRP {
            get {
                return this.algorEngine.GetVariable("TRP");
            }
            set {
                this.algorEngine.SetVariable("TRP", value);
            }
        }
        
        public dynamic TRS {
            get {
                return this.algorEngine.GetVariable("TRS");
            }
            set {
                this.algorEngine.SetVariable("TRS", value);
            }
        }
        
        /// <summary>
        /// Lowercase property names such as this one keep the engine's exact spelling, so the C#
        /// name and the key string stay identical.
        /// </summary>
        public dynamic trty {
            get {
                return this.algorEngine.GetVariable("trty");
            }
            set {
                this.algorEngine.SetVariable("trty", value);
            }
        }
        
        public dynamic TRys1 {
            get {
                return this.algorEngine.GetVariable("TRys1");
            }
            set {
                this.algorEngine.SetVariable("TRys1", value);
            }
        }
        
        public dynamic TRys2 {
            get {
                return this.algorEngine.GetVariable("TRys2");
            }
            set {
                this.algorEngine.SetVariable("TRys2", value);
            }
        }
        
        public dynamic TRys3 {
            get {
                return this.algorEngine.GetVariable("TRys3");
            }
            set {
                this.algorEngine.SetVariable("TRys3", value);
            }
        }
        
        public dynamic TRys4 {
            get {
                return this.algorEngine.GetVariable("TRys4");
            }
            set {
                this.algorEngine.SetVariable("TRys4", value);
            }
        }
        
        /// <summary>
        /// "ts" and "Ts" form another pair that differs only by case, with the same dependence on
        /// the engine's name comparison as TRok and TROK.
        /// </summary>
        public dynamic ts {
            get {
                return this.algorEngine.GetVariable("ts");
            }
            set {
                this.algorEngine.SetVariable("ts", value);
            }
        }
        
        public dynamic Ts {
            get {
                return this.algorEngine.GetVariable("Ts");
            }
            set {
                this.algorEngine.SetVariable("Ts", value);
            }
        }
    }
}
