/*
 * Exposes values stored in the algorithm engine as dynamic properties of AlgorBase. Each getter
 * passes a fixed name string to algorEngine.GetVariable, and each setter passes the same string
 * with the assigned value to SetVariable. The properties keep no fields of their own, so the
 * engine is the single place where these values live. Because the type is dynamic, member access
 * and conversions on the results are checked only at run time.
 */
namespace QualaTro.Algor
{
	public abstract partial class AlgorBase
    {
        public dynamic TData {
            get {
                // Nothing is cached here, so two reads return whatever the engine holds under
                // "TData" at each moment.
                return algorEngine.GetVariable("TData");
            }
            set {
                // value is dynamic, so SetVariable is bound at run time from the value's actual type.
                algorEngine.SetVariable("TData", value);
            }
        }
        /// <summary>
        /// TDATA and TData are separate C# members that pass different strings, so assigning one
        /// does not go through the other's accessors.
        /// </summary>
        public dynamic TDATA {
            get {
                return algorEngine.GetVariable("TDATA");
            }
            set {
                algorEngine.SetVariable("TDATA", value);
            }
        }
        /// <summary>
        /// The getter and setter must name the same string, or a value written through this
        /// property could not be read back through it.
        /// </summary>
        public dynamic TDekNd {
            get {
                return algorEngine.GetVariable("TDekNd");
            }
            set {
                algorEngine.SetVariable("TDekNd", value);
            }
        }
        public dynamic TDekr {
            get {
                return algorEngine.GetVariable("TDekr");
            }
            set {
                algorEngine.SetVariable("TDekr", value);
            }
        }
        public dynamic Tdkum {
            get {
                return algorEngine.GetVariable("Tdkum");
            }
            set {
                algorEngine.SetVariable("Tdkum", value);
            }
        }
        /// <summary>
        /// Tdni, Tdni1 and Tdnimc each pass their own distinct string, so renaming one of them
        /// leaves the other two untouched.
        /// </summary>
        public dynamic Tdni {
            get {
                return algorEngine.GetVariable("Tdni");
            }
            set {
                algorEngine.SetVariable("Tdni", value);
            }
        }
        public dynamic Tdni1 {
            get {
                return algorEngine.GetVariable("Tdni1");
            }
            set {
                algorEngine.SetVariable("Tdni1", value);
            }
        }
        public dynamic Tdnimc {
            get {
                return algorEngine.GetVariable("Tdnimc");
            }
            set {
                algorEngine.SetVariable("Tdnimc", value);
            }
        }
        public dynamic TDo {
            get {
                return algorEngine.GetVariable("TDo");
            }
            set {
                algorEngine.SetVariable("TDo", value);
            }
        }
        public dynamic Tdow {
            get {
                return algorEngine.GetVariable("Tdow");
            }
            set {
                algorEngine.SetVariable("Tdow", value);
            }
        }
        /// <summary>
        /// Tdow, TVelsavik and TDOW differ only by case, and each passes its own string. Keep the
        /// property name and the string in step when editing.
        /// </summary>
        public dynamic TVelsavik {
            get {
                return algorEngine.GetVariable("TVelsavik");
            }
            set {
                algorEngine.SetVariable("TVelsavik", value);
            }
        }
        public dynamic TDOW {
            get {
                return algorEngine.GetVariable("TDOW");
            }
            set {
                algorEngine.SetVariable("TDOW", value);
            }
        }
        /// <summary>
        /// Tdow_g uses its own name, separate from Tdow, so the two values are read and written
        /// through separate calls.
        /// </summary>
        public dynamic Tdow_g {
            get {
                return algorEngine.GetVariable("Tdow_g");
            }
            set {
                algorEngine.SetVariable("Tdow_g", value);
            }
        }
        /// <summary>
        /// TVelsavikId passes a name distinct from TVelsavik, so the two are stored under different
        /// keys.
        /// </summary>
        public dynamic TVelsavikId {
            get {
                return algorEngine.GetVariable("TVelsavikId");
            }
            set {
                algorEngine.SetVariable("TVelsavikId", value);
            }
        }
        public dynamic TDr {
            get {
                return algorEngine.GetVariable("TDr");
            }
            set {
                algorEngine.SetVariable("TDr", value);
            }
        }
        public dynamic Tdyzur {
            get {
                return algorEngine.GetVariable("Tdyzur");
            }
            set {
                algorEngine.SetVariable("Tdyzur", value);
            }
        }
        public dynamic Tdz_tyg {
            get {
                return algorEngine.GetVariable("Tdz_tyg");
            }
            set {
                algorEngine.SetVariable("Tdz_tyg", value);
            }
        }
        /// <summary>
        /// A caller that needs a stable TE across several steps should read it once into a local,
        /// since each access calls the engine again.
        /// </summary>
        public dynamic TE {
            get {
                return algorEngine.GetVariable("TE");
            }
            set {
                algorEngine.SetVariable("TE", value);
            }
        }
    }
}
