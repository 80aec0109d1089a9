/*
 * Serializable struct for one border: column span, height, row padding, colour and line pattern.
 * It is copied on assignment.
 */
using System;
using System.Drawing;

namespace Eden.Src.Algors {
    [Serializable]
    public struct BorderParams {
        public int BorderFromColumn;
        public int BorderToColumn;
        public int BorderHeight;
        public int RowPadding;
        public Color Color;
        public string WzorzecLinii;
    }
}
