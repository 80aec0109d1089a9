/*
 * Exposes a group of named algorithm variables as dynamic properties on the partial AlgorBase
 * class. Each property forwards reads to algorEngine.GetVariable and writes to
 * algorEngine.SetVariable, using a string key spelled exactly like the property name. No backing
 * field exists here, so the state lives with algorEngine, and every read goes to the engine at the
 * moment of the call. Because the type is dynamic, members and conversions used on the returned
 * values are bound only at run time, so a mismatch fails then rather than at compile time.
 */
using QualaTro.Algor;
using Newtonsoft.Json;

namespace QualaTro.Algor {
    public abstract partial class AlgorBase {
        /// <summary>
        /// The three numbered properties map to three separate engine keys, and the digit suffix is
        /// part of each key string, so STATSTANY_1 and STATSTANY_2 never share a value through
        /// these accessors.
        /// </summary>
        public dynamic STATSTANY_1 {
            get {
                // This literal must match the property name. Renaming the property without also
                // editing this string and the setter's string would leave the property reading and
                // writing the old key.
                return this.algorEngine.GetVariable("STATSTANY_1");
            }
            set {
                this.algorEngine.SetVariable("STATSTANY_1", value);
            }
        }
        public dynamic STATSTANY_2 {
            get {
                return this.algorEngine.GetVariable("STATSTANY_2");
            }
            set {
                this.algorEngine.SetVariable("STATSTANY_2", value);
            }
        }
        public dynamic STATSTANY_3 {
            get {
                return this.algorEngine.GetVariable("STATSTANY_3");
            }
            set {
                this.algorEngine.SetVariable("STATSTANY_3", value);
            }
        }
        /// <summary>
        /// status and status_p are independent keys, so writing one through its setter does not
        /// touch the other.
        /// </summary>
        public dynamic status {
            get {
                return this.algorEngine.GetVariable("status");
            }
            set {
                this.algorEngine.SetVariable("status", value);
            }
        }
        public dynamic status_p {
            get {
                return this.algorEngine.GetVariable("status_p");
            }
            set {
                this.algorEngine.SetVariable("status_p", value);
            }
        }
        /// <summary>
        /// stawka, stawka_string and stawka_wyl are separate engine entries. Nothing here keeps
        /// them in step, so a caller that changes one must update the others itself if they need to
        /// agree.
        /// </summary>
        public dynamic stawka {
            get {
                return this.algorEngine.GetVariable("stawka");
            }
            set {
                this.algorEngine.SetVariable("stawka", value);
            }
        }
        public dynamic stawka_string {
            get {
                return this.algorEngine.GetVariable("stawka_string");
            }
            set {
                this.algorEngine.SetVariable("stawka_string", value);
            }
        }
        public dynamic stawka_wyl {
            get {
                return this.algorEngine.GetVariable("stawka_wyl");
            }
            set {
                this.algorEngine.SetVariable("stawka_wyl", value);
            }
        }
        /// <summary>
        /// STAWKI is its own key, separate from the lowercase stawka entries above.
        /// </summary>
        public dynamic STAWKI {
            get {
                return this.algorEngine.GetVariable("STAWKI");
            }
            set {
                this.algorEngine.SetVariable("STAWKI", value);
            }
        }
        public dynamic staz {
            get {
                return this.algorEngine.GetVariable("staz");
            }
            set {
                this.algorEngine.SetVariable("staz", value);
            }
        }
        public dynamic staz_data {
            get {
                return this.algorEngine.GetVariable("staz_data");
            }
            set {
                this.algorEngine.SetVariable("staz_data", value);
            }
        }
        public dynamic STEWI {
            get {
                return this.algorEngine.GetVariable("STEWI");
            }
            set {
                this.algorEngine.SetVariable("STEWI", value);
            }
        }
        public dynamic stopien {
            get {
                return this.algorEngine.GetVariable("stopien");
            }
            set {
                this.algorEngine.SetVariable("stopien", value);
            }
        }
        /// <summary>
        /// stopien_new and stopien_old sit beside stopien as three distinct keys. None of these
        /// accessors copies a value from one into another.
        /// </summary>
        public dynamic stopien_new {
            get {
                return this.algorEngine.GetVariable("stopien_new");
            }
            set {
                this.algorEngine.SetVariable("stopien_new", value);
            }
        }
        public dynamic stopien_old {
            get {
                return this.algorEngine.GetVariable("stopien_old");
            }
            set {
                this.algorEngine.SetVariable("stopien_old", value);
            }
        }
        public dynamic STORNO {
            get {
                return this.algorEngine.GetVariable("STORNO");
            }
            set {
                this.algorEngine.SetVariable("STORNO", value);
            }
        }
        /// <summary>
        /// stp and stp1 likewise read and write separate keys, following the same forwarding
        /// pattern as every other property here.
        /// </summary>
        public dynamic stp {
            get {
                return this.algorEngine.GetVariable("stp");
            }
            set {
                this.algorEngine.SetVariable("stp", value);
            }
        }
        public dynamic stp1 {
            get {
                return this.algorEngine.GetVariable("stp1");
            }
            set {
                this.algorEngine.SetVariable("stp1", value);
            }
        }
    }
}
