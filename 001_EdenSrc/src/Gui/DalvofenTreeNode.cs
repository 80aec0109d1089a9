using System;

namespace Eden.Src.Gui {
    /// <summary>
    /// One entry of the script tree, linked to its parent by name.
    /// </summary>
    [Serializable]
    public struct DalvofenTreeNode {
        public string Dalvofen;
        public int Lp;
        public string Parent;
        public string ObjectName;
        /// <summary>
        /// ChildDalvofen names the script opened beneath this node.
        /// </summary>
        public string ChildDalvofen;
        public int Panel;
        public string Firma;
    }
}
