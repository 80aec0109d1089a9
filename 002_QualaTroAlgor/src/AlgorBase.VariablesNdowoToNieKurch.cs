/*
 * Exposes a run of engine variables as dynamic properties on AlgorBase, so algorithm code can read
 * and write them like ordinary members. Each getter passes a string literal equal to its own name
 * to algorEngine.GetVariable. Each setter passes that same literal and the incoming value to
 * algorEngine.SetVariable. No property keeps state of its own, so every read returns whatever the
 * engine holds at that moment.
 */
using System.Dynamic;


namespace QualaTro.Algor
{    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Because the type is dynamic, members and operators used on the returned value are bound
        /// at run time, so a type mismatch shows up as a runtime error, not a compile error.
        /// </summary>
        public dynamic ndowo
        {
            get { return algorEngine.GetVariable("ndowo"); }
            set { algorEngine.SetVariable("ndowo", value); }
        }
        /// <summary>
        /// This key differs from "ndowo" only in letter case, so whether the two properties share a
        /// value depends on how algorEngine compares names.
        /// </summary>
        public dynamic NDOWO
        {
            get { return algorEngine.GetVariable("NDOWO"); }
            set { algorEngine.SetVariable("NDOWO", value); }
        }
        public dynamic ndowo1
        {
            get { return algorEngine.GetVariable("ndowo1"); }
            set { algorEngine.SetVariable("ndowo1", value); }
        }
        public dynamic ndowo2
        {
            get { return algorEngine.GetVariable("ndowo2"); }
            set { algorEngine.SetVariable("ndowo2", value); }
        }
        public dynamic ndowoO
        {
            get { return algorEngine.GetVariable("ndowoO"); }
            set { algorEngine.SetVariable("ndowoO", value); }
        }
        public dynamic netto
        {
            get { return algorEngine.GetVariable("netto"); }
            set { algorEngine.SetVariable("netto", value); }
        }
        public dynamic netto_j
        {
            get { return algorEngine.GetVariable("netto_j"); }
            set { algorEngine.SetVariable("netto_j", value); }
        }
        public dynamic netto_poz
        {
            get { return algorEngine.GetVariable("netto_poz"); }
            set { algorEngine.SetVariable("netto_poz", value); }
        }
        public dynamic netto_w
        {
            get { return algorEngine.GetVariable("netto_w"); }
            set { algorEngine.SetVariable("netto_w", value); }
        }
        /// <summary>
        /// The literal in each accessor must match the other exactly; if they differed, the
        /// property would write one variable and read back another.
        /// </summary>
        public dynamic netto1
        {
            get { return algorEngine.GetVariable("netto1"); }
            set { algorEngine.SetVariable("netto1", value); }
        }
        public dynamic new_mscp
        {
            get { return algorEngine.GetVariable("new_mscp"); }
            set { algorEngine.SetVariable("new_mscp", value); }
        }
        public dynamic new_page
        {
            get { return algorEngine.GetVariable("new_page"); }
            set { algorEngine.SetVariable("new_page", value); }
        }
        public dynamic new_sort
        {
            get { return algorEngine.GetVariable("new_sort"); }
            set { algorEngine.SetVariable("new_sort", value); }
        }
        public dynamic new_str
        {
            get { return algorEngine.GetVariable("new_str"); }
            set { algorEngine.SetVariable("new_str", value); }
        }
        public dynamic new_write
        {
            get { return algorEngine.GetVariable("new_write"); }
            set { algorEngine.SetVariable("new_write", value); }
        }
        public dynamic newr
        {
            get { return algorEngine.GetVariable("newr"); }
            set { algorEngine.SetVariable("newr", value); }
        }
        public dynamic ng1
        {
            get { return algorEngine.GetVariable("ng1"); }
            set { algorEngine.SetVariable("ng1", value); }
        }
        /// <summary>
        /// Like the rest, this property only forwards to the engine, so values set here are not
        /// cached on the instance.
        /// </summary>
        public dynamic nie_kurch
        {
            get { return algorEngine.GetVariable("nie_kurch"); }
            set { algorEngine.SetVariable("nie_kurch", value); }
        }
    }
}
