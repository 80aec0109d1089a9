/*
 * Exposes template variables as dynamic properties of AlgorBase, none of which stores anything
 * itself: each getter forwards to algorEngine.GetVariable and each setter to
 * algorEngine.SetVariable under a fixed name string. The values live wherever the engine keeps
 * them, and algorEngine must be non-null before any property is read or written.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        // Описание переменных, используемых в шаблонах

        public dynamic OFER
        {
            // The string literal is the only link between the property and the engine variable, so
            // renaming the property leaves the key unchanged, while editing the string points the
            // property at a different engine variable.
            get { return algorEngine.GetVariable("OFER"); }
            // Because the type is dynamic, nothing limits what is stored at compile time, so a
            // type mismatch surfaces only at run time where the value is used.
            set { algorEngine.SetVariable("OFER", value); }
        }

        public dynamic og_f
        {
            get { return algorEngine.GetVariable("og_f"); }
            set { algorEngine.SetVariable("og_f", value); }
        }

        public dynamic og_o
        {
            get { return algorEngine.GetVariable("og_o"); }
            set { algorEngine.SetVariable("og_o", value); }
        }

        public dynamic og_z
        {
            get { return algorEngine.GetVariable("og_z"); }
            set { algorEngine.SetVariable("og_z", value); }
        }

        public dynamic ok
        {
            // The keys ok and OK differ only in case, so whether they reach one variable or two
            // depends on how the engine compares names.
            get { return algorEngine.GetVariable("ok"); }
            set { algorEngine.SetVariable("ok", value); }
        }

        public dynamic OK
        {
            get { return algorEngine.GetVariable("OK"); }
            set { algorEngine.SetVariable("OK", value); }
        }

        public dynamic ok_y
        {
            get { return algorEngine.GetVariable("ok_y"); }
            set { algorEngine.SetVariable("ok_y", value); }
        }

        public dynamic okres
        {
            get { return algorEngine.GetVariable("okres"); }
            set { algorEngine.SetVariable("okres", value); }
        }

        public dynamic okwyp
        {
            get { return algorEngine.GetVariable("okwyp"); }
            set { algorEngine.SetVariable("okwyp", value); }
        }

        public dynamic old
        {
            get { return algorEngine.GetVariable("old"); }
            set { algorEngine.SetVariable("old", value); }
        }

        public dynamic old_id_poz
        {
            get { return algorEngine.GetVariable("old_id_poz"); }
            set { algorEngine.SetVariable("old_id_poz", value); }
        }

        public dynamic old_mscp
        {
            get { return algorEngine.GetVariable("old_mscp"); }
            set { algorEngine.SetVariable("old_mscp", value); }
        }

        public dynamic old_sort
        {
            get { return algorEngine.GetVariable("old_sort"); }
            set { algorEngine.SetVariable("old_sort", value); }
        }

        public dynamic old_then_III
        {
            get { return algorEngine.GetVariable("old_then_III"); }
            set { algorEngine.SetVariable("old_then_III", value); }
        }

        public dynamic oldanal
        {
            get { return algorEngine.GetVariable("oldanal"); }
            set { algorEngine.SetVariable("oldanal", value); }
        }

        public dynamic OLDREC
        {
            get { return algorEngine.GetVariable("OLDREC"); }
            set { algorEngine.SetVariable("OLDREC", value); }
        }

        public dynamic oldsynt
        {
            get { return algorEngine.GetVariable("oldsynt"); }
            set { algorEngine.SetVariable("oldsynt", value); }
        }

        public dynamic one_row
        {
            // The getter applies no default or conversion here and returns whatever the engine
            // yields for this name.
            get { return algorEngine.GetVariable("one_row"); }
            set { algorEngine.SetVariable("one_row", value); }
        }
    }
}
