/*
 * Gives each named algorithm variable a property that stores and reads its value in the shared
 * algorEngine rather than in a field of this class. Each property passes one fixed string key,
 * equal to the property's name, to both SetVariable and GetVariable. Values written here can
 * therefore be read back from the engine under that key, and the reverse holds too. The properties
 * are typed dynamic, so any operations on a returned value are bound at run time rather than
 * checked at compile time.
 */
using System.Data.SqlClient;



namespace QualaTro.Algor {
  /// <summary>
  /// 代码基类，实现常用功能。
  /// 需要引用Newtonsoft.Json包支持。
  /// </summary>
  public abstract partial class AlgorBase {

        /// <summary>
        /// 变量 p12 的寄存输入接口。
        /// </summary>
        public dynamic p12 {

            // The setter hands the value to the engine under the literal key "p12"; no copy is
            // kept on this object.
            set {
                algorEngine.SetVariable("p12", value);
            }
            get {
                // Reads through the same key, so the result is whatever last wrote "p12" to the
                // engine, whether through this property or directly.
                return algorEngine.GetVariable("p12");
            }
        }

        /// <summary>
        /// 变量 p13 的寄存输入接口。
        /// </summary>
        public dynamic p13 {

            set {
                algorEngine.SetVariable("p13", value);
            }
            get {
                return algorEngine.GetVariable("p13");
            }
        }

        /// <summary>
        /// 变量 p14 的寄存输入接口。
        /// </summary>
        public dynamic p14 {

            set {
                algorEngine.SetVariable("p14", value);
            }
            get {
                return algorEngine.GetVariable("p14");
            }
        }

        /// <summary>
        /// 变量 p19C 的寄存输入接口。
        /// </summary>
        public dynamic p19C {

            // "p19C" is its own key; the suffix is part of the exact string the engine receives.
            set {
                algorEngine.SetVariable("p19C", value);
            }
            get {
                return algorEngine.GetVariable("p19C");
            }
        }
        /// <summary>
        /// 变量 p2 的寄存输入接口。
        /// </summary>
        public dynamic p2 {

            set {
                algorEngine.SetVariable("p2", value);
            }
            get {
                return algorEngine.GetVariable("p2");
            }
        }

        /// <summary>
        /// 变量 p3 的寄存输入接口。
        /// </summary>
        public dynamic p3 {

            // The getter and setter must pass the identical literal. If one side is renamed and
            // the other is not, writes and reads would use different engine entries.
            set {
                algorEngine.SetVariable("p3", value);
            }
            get {
                return algorEngine.GetVariable("p3");
            }
        }

        /// <summary>
        /// 变量 p4 的寄存输入接口。
        /// </summary>
        public dynamic p4 {

            set {
                algorEngine.SetVariable("p4", value);
            }
            get {
                return algorEngine.GetVariable("p4");
            }
        }

        /// <summary>
        /// 变量 p5 的寄存输入接口。
        /// </summary>
        public dynamic p5 {

            set {
                algorEngine.SetVariable("p5", value);
            }
            get {
                return algorEngine.GetVariable("p5");
            }
        }

        /// <summary>
        /// 变量 p21 的寄存输入接口。
        /// </summary>
        public dynamic p21 {

            set {
                algorEngine.SetVariable("p21", value);
            }
            get {
                return algorEngine.GetVariable("p21");
            }
        }
        /// <summary>
        /// 变量 p21C 的寄存输入接口。
        /// </summary>
        public dynamic p21C {

            // "p21C" and "p21" are separate engine entries, so writing one leaves the other
            // unchanged.
            set {
                algorEngine.SetVariable("p21C", value);
            }
            get {
                return algorEngine.GetVariable("p21C");
            }
        }

        /// <summary>
        /// 变量 p22 的寄存输入接口。
        /// </summary>
        public dynamic p22 {

            set {
                algorEngine.SetVariable("p22", value);
            }
            get {
                return algorEngine.GetVariable("p22");
            }
        }
        /// <summary>
        /// 变量 p22C 的寄存输入接口。
        /// </summary>
        public dynamic p22C {

            // "p22C" is likewise kept apart from "p22".
            set {
                algorEngine.SetVariable("p22C", value);
            }
            get {
                return algorEngine.GetVariable("p22C");
            }
        }

        /// <summary>
        /// 变量 p23 的寄存输入接口。
        /// </summary>
        public dynamic p23 {

            set {
                algorEngine.SetVariable("p23", value);
            }
            get {
                return algorEngine.GetVariable("p23");
            }
        }

        /// <summary>
        /// 变量 p127 的寄存输入接口。
        /// </summary>
        public dynamic p127 {

            // The key "p127" sits among lower-numbered keys; the order of properties has no
            // effect, because each access is resolved by its string alone.
            set {
                algorEngine.SetVariable("p127", value);
            }
            get {
                return algorEngine.GetVariable("p127");
            }
        }
        /// <summary>
        /// 变量 p31 的寄存输入接口。
        /// </summary>
        public dynamic p31 {

            set {
                algorEngine.SetVariable("p31", value);
            }
            get {
                return algorEngine.GetVariable("p31");
            }
        }
        /// <summary>
        /// 变量 p32 的寄存输入接口。
        /// </summary>
        public dynamic p32 {

            set {
                algorEngine.SetVariable("p32", value);
            }
            get {
                return algorEngine.GetVariable("p32");
            }
        }
        /// <summary>
        /// 变量 p34 的寄存输入接口。
        /// </summary>
        public dynamic p34 {

            // There is no key "p33" between "p32" and "p34", so that name cannot be reached
            // through a property here.
            set {
                algorEngine.SetVariable("p34", value);
            }
            get {
                return algorEngine.GetVariable("p34");
            }
        }
        /// <summary>
        /// 变量 p55 的寄存输入接口。
        /// </summary>
        public dynamic p55 {

            // The last property follows the same pattern. A new variable needs its key string
            // written in both accessors.
            set {
                algorEngine.SetVariable("p55", value);
            }
            get {
                return algorEngine.GetVariable("p55");
            }
        }
    }
}
