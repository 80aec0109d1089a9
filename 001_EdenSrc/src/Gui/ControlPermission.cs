using System;
using System.Collections.Generic;
using System.Linq;

namespace Eden.Src.Gui
{
    /// <summary>
    /// What a user's permission groups (firma_grupy_upr_spec) allow on one object. button holds
    /// three '1'/'0' flags: enabled, visible, secret password (AE31 edits them as Tak/Nie; a new
    /// entry gets '010'). grid holds three flags: insert, update, delete. grid_column and grid_tab
    /// list hidden columns and tabs, separated by commas; grid_where limits the rows. A flag that
    /// is missing allows. A user in several groups gets what any of them allows (operator +).
    /// </summary>
    public class ControlPermission
    {
        private static readonly char[] ListSeparators = { ',', ';', ' ' };

        public bool Enabled { get; private set; }
        public bool Visible { get; private set; }
        public bool SercretPassword { get; private set; }
        public bool ReadOnly { get; private set; }
        public bool EnableInsert { get; private set; }
        public bool EnableUpdate { get; private set; }
        public bool EnableDelete { get; private set; }
        public string GridSqlWhereClause { get; private set; }
        public IList<string> GridHiddenColumns { get; private set; }
        public IList<string> GridHiddenTabs { get; private set; }

        private ControlPermission()
        {
        }

        public ControlPermission(string button, string grid, string gridColumn, string gridWhere, string gridTab, bool readOnly)
        {
            Enabled = Flag(button, 0);
            Visible = Flag(button, 1);
            SercretPassword = !string.IsNullOrEmpty(button) && button.Length > 2 && button[2] == '1';
            EnableInsert = Flag(grid, 0);
            EnableUpdate = Flag(grid, 1);
            EnableDelete = Flag(grid, 2);
            GridSqlWhereClause = string.IsNullOrWhiteSpace(gridWhere) ? null : gridWhere.Trim();
            GridHiddenColumns = List(gridColumn);
            GridHiddenTabs = List(gridTab);
            ReadOnly = readOnly;
        }

        private static bool Flag(string flags, int index)
        {
            return string.IsNullOrEmpty(flags) || flags.Length <= index || flags[index] != '0';
        }

        private static IList<string> List(string text)
        {
            return string.IsNullOrWhiteSpace(text)
                ? new List<string>()
                : text.Split(ListSeparators, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList();
        }

        public static ControlPermission operator +(ControlPermission a, ControlPermission b)
        {
            if (a == null) return b;
            if (b == null) return a;
            return new ControlPermission
            {
                Enabled = a.Enabled || b.Enabled,
                Visible = a.Visible || b.Visible,
                SercretPassword = a.SercretPassword && b.SercretPassword,
                ReadOnly = a.ReadOnly && b.ReadOnly,
                EnableInsert = a.EnableInsert || b.EnableInsert,
                EnableUpdate = a.EnableUpdate || b.EnableUpdate,
                EnableDelete = a.EnableDelete || b.EnableDelete,
                GridSqlWhereClause = a.GridSqlWhereClause == null || b.GridSqlWhereClause == null
                    ? null
                    : "(" + a.GridSqlWhereClause + ") OR (" + b.GridSqlWhereClause + ")",
                GridHiddenColumns = a.GridHiddenColumns.Intersect(b.GridHiddenColumns).ToList(),
                GridHiddenTabs = a.GridHiddenTabs.Intersect(b.GridHiddenTabs).ToList(),
            };
        }
    }
}
