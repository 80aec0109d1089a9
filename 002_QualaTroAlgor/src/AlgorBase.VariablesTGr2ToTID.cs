
/*
 * Exposes a set of engine variables as properties of AlgorBase, so algorithm code can read and
 * write them by member name instead of by string. Every getter and setter forwards to algorEngine
 * with a fixed name string. No value is stored in this class, and algorEngine must be non-null
 * before any of these properties is touched.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Typed as dynamic, so whatever GetVariable returns is bound at run time. A member access
        /// or conversion that does not fit the stored value fails only when that code runs, not at
        /// compile time.
        /// </summary>
        public dynamic TGr2 { get { return algorEngine.GetVariable("TGr2"); } set { algorEngine.SetVariable("TGr2", value); } }
        public dynamic TGr5 { get { return algorEngine.GetVariable("TGr5"); } set { algorEngine.SetVariable("TGr5", value); } }
        public dynamic TGr6 { get { return algorEngine.GetVariable("TGr6"); } set { algorEngine.SetVariable("TGr6", value); } }
        public dynamic TGr7 { get { return algorEngine.GetVariable("TGr7"); } set { algorEngine.SetVariable("TGr7", value); } }

        public dynamic TGrc { get { return algorEngine.GetVariable("TGrc"); } set { algorEngine.SetVariable("TGrc", value); } }
        public dynamic TGre { get { return algorEngine.GetVariable("TGre"); } set { algorEngine.SetVariable("TGre", value); } }
        public dynamic TGrid { get { return algorEngine.GetVariable("TGrid"); } set { algorEngine.SetVariable("TGrid", value); } }
        public dynamic TGrid9 { get { return algorEngine.GetVariable("TGrid9"); } set { algorEngine.SetVariable("TGrid9", value); } }
        public dynamic TGridM { get { return algorEngine.GetVariable("TGridM"); } set { algorEngine.SetVariable("TGridM", value); } }
        public dynamic TGrk { get { return algorEngine.GetVariable("TGrk"); } set { algorEngine.SetVariable("TGrk", value); } }

        public dynamic TGrM { get { return algorEngine.GetVariable("TGrM"); } set { algorEngine.SetVariable("TGrM", value); } }
        public dynamic TGrOld { get { return algorEngine.GetVariable("TGrOld"); } set { algorEngine.SetVariable("TGrOld", value); } }

        public dynamic TGrp { get { return algorEngine.GetVariable("TGrp"); } set { algorEngine.SetVariable("TGrp", value); } }
        public dynamic TGru { get { return algorEngine.GetVariable("TGru"); } set { algorEngine.SetVariable("TGru", value); } }
        public dynamic TI { get { return algorEngine.GetVariable("TI"); } set { algorEngine.SetVariable("TI", value); } }

        /// <summary>
        /// Tid, TId and TID differ only in letter case, and each passes its own name string to the
        /// engine. Getting the case wrong in calling code therefore selects a different property
        /// and key.
        /// </summary>
        public dynamic Tid { get { return algorEngine.GetVariable("Tid"); } set { algorEngine.SetVariable("Tid", value); } }
        public dynamic TId { get { return algorEngine.GetVariable("TId"); } set { algorEngine.SetVariable("TId", value); } }
        public dynamic TID { get { return algorEngine.GetVariable("TID"); } set { algorEngine.SetVariable("TID", value); } }
    }
}
