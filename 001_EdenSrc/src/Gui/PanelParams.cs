/*
 * Holds the definition of one panel: its SQL fragments, edit permissions, layout and column
 * definitions. SetScale converts the panel's own layout fields through LayoutHelper and then
 * scales each column in Columns. IsViewer combines the stored Viewer flag with a per-panel setting
 * from SettingsHelper.
 */
using System;
using System.Collections.Generic;
using Eden.Src.Utils;
using System.Drawing;

namespace Eden.Src.Gui
{
    [Serializable]
    public class PanelParams
    {
        public PanelParams()
        {
        }

        public int Class;           //0:PanelGrid, 1:PanelDok

        /// <summary>
        /// Neither collection is filled here. SetScale walks only Columns, so Columns must be
        /// assigned before that call.
        /// </summary>
        public List<ColumnParams> ColumnList;
        public Dictionary<string, ColumnParams> Columns;

        public string ObjectName;
        public string Tekst;
        public string Select;
        public string From;
        public string Where;
        public string OrderBy;
        public PanelVarViewType VarView;
        public PanelVarCtrlType VarCtrl;
        public bool LpRec;
        public bool EnableInsert;
        public bool EnableUpdate;
        public bool EnableDelete;
        public bool EnableDragCols;
        public bool AvAlgor;
        public short SplitterDistance;
        public string ToolStrips;
        public string Dock;
        public int X;
        public int Y;
        public int Width;
        public int Height;
        public string WstawKropki;
        public string MasterText;
        public string Filter;
        public string Alias;
        public string Tabs;
        public bool EditTabs;
        public bool IsSelection;
        public string PreSelect;
        public string FunSelect;
        public bool Viewer;
        public bool RefreshMsg;
        public string RefreshReceive;
        public bool BlockArchive;
        public bool MasterArrows;

        /// <summary>
        /// Each call rescales values that are already scaled. Each ColumnParams in Columns is
        /// scaled once for each call.
        /// </summary>
        public void SetScale()
        {
            //Overall Scale
            X = LayoutHelper.ScaleWidth(X);
            Y = LayoutHelper.ScaleHeight(Y);
            Width = LayoutHelper.ScaleWidth(Width);
            Height = LayoutHelper.ScaleHeight(Height);
            SplitterDistance = LayoutHelper.ScaleHeight(SplitterDistance);
            foreach (var column in Columns)
            {
                column.Value.SetScale();
            }
        }

        /// <summary>
        /// True when the Viewer field is set, or when SettingsHelper reports this ObjectName as a
        /// viewer panel.
        /// </summary>
        public bool IsViewer
        {
            get
            {
                return this.Viewer || SettingsHelper.IsPanelViewer(this.ObjectName);
            }
        }

        /// <summary>
        /// Both sides must be strictly greater than 100.
        /// </summary>
        public bool HasValidArea()
        {
            return (Width > 100 && Height > 100);
        }

        /// <summary>
        /// Uses the current X, Y, Width and Height, which are scaled only after SetScale has run.
        /// </summary>
        public Rectangle Bounds
        {
            get
            {
                return new Rectangle(X, Y, Width, Height);
            }
        }
    }
}
