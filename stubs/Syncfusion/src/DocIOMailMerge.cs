// Stand-in for Syncfusion.DocIO mail merge, written from Eden's callers. A merge field is its
// display text «name» in the document model (so are fields read from a .docx and those made by
// AppendField). Execute fills the fields from one record, ExecuteGroup repeats the region between
// «TableStart:name» and «TableEnd:name» (a table row, or body paragraphs) once per record.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;

namespace Syncfusion.DocIO.DLS
{
    public delegate void MergeFieldEventHandler(object sender, MergeFieldEventArgs args);
    public delegate void MergeImageFieldEventHandler(object sender, MergeImageFieldEventArgs args);

    public class MergeFieldEventArgs : EventArgs
    {
        public string FieldName { get; internal set; }
        public object FieldValue { get; internal set; }
        public string TableName { get; internal set; }
        /// <summary>Index of the record in its table (0 for the first).</summary>
        public int RowIndex { get; internal set; }
        /// <summary>Format of the merged text; a handler may change it.</summary>
        public CharacterFormat CharacterFormat { get; internal set; }
        /// <summary>The text put in place of the field; a handler may change it.</summary>
        public string Text { get; set; }
    }

    /// <summary>An image field («Image:name»). The document model holds no pictures: the field is emptied.</summary>
    public class MergeImageFieldEventArgs : MergeFieldEventArgs
    {
        public Image Image { get; set; }
    }

    /// <summary>A list of objects to merge as a group: each public property is a field.</summary>
    public class MailMergeDataTable
    {
        public MailMergeDataTable(string groupName, IEnumerable sourceData) { GroupName = groupName; SourceData = sourceData; }
        public string GroupName { get; }
        public IEnumerable SourceData { get; }

        internal DataTable ToTable()
        {
            var t = new DataTable(GroupName);
            foreach (var o in SourceData)
            {
                var props = o.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToList();
                foreach (var p in props) if (!t.Columns.Contains(p.Name)) t.Columns.Add(p.Name, typeof(object));
                var r = t.NewRow();
                foreach (var p in props) r[p.Name] = p.GetValue(o, null) ?? DBNull.Value;
                t.Rows.Add(r);
            }
            return t;
        }
    }

    public class MailMerge
    {
        static readonly Regex Field = new Regex("\u00AB([^\u00AB\u00BB]+)\u00BB");
        readonly WordDocument doc;
        internal MailMerge(WordDocument doc) { this.doc = doc; }

        /// <summary>Fields that find no value are removed.</summary>
        public bool ClearFields { get; set; } = true;
        /// <summary>Paragraphs left empty by the merge are removed.</summary>
        public bool RemoveEmptyParagraphs { get; set; }
        /// <summary>Field name to column name, where they differ.</summary>
        public Dictionary<string, string> MappedFields { get; } = new Dictionary<string, string>();

        public event MergeFieldEventHandler MergeField;
        public event MergeImageFieldEventHandler MergeImageField;

        /// <summary>Fills the document's fields from one record.</summary>
        public void Execute(DataRow row) => Merge(doc.Paragraphs().ToList(), row);

        /// <summary>The whole document once per record, each copy filled from its record.</summary>
        public void Execute(DataTable table)
        {
            var template = doc.Sections.ToList();
            doc.Sections.Clear();
            foreach (DataRow row in table.Rows)
            {
                var copies = template.Select(s => (IWSection)s.Clone()).ToList();
                foreach (var c in copies) { c.Owner = doc; doc.Sections.Add(c); }
                Merge(copies.SelectMany(c => c.Body.AllParagraphs().Concat(c.HeadersFooters.FirstPageHeader.AllParagraphs())).ToList(), row);
            }
        }

        public void ExecuteGroup(DataView view) => ExecuteGroup(view.ToTable(view.Table.TableName));
        public void ExecuteGroup(MailMergeDataTable data) => ExecuteGroup(data.ToTable());

        /// <summary>Repeats the group named as the table once per record.</summary>
        public void ExecuteGroup(DataTable table)
        {
            string start = "\u00ABTableStart:" + table.TableName + "\u00BB", end = "\u00ABTableEnd:" + table.TableName + "\u00BB";
            var paras = doc.Paragraphs().ToList();
            var first = paras.FirstOrDefault(p => p.Text.Contains(start));
            var last = paras.FirstOrDefault(p => p.Text.Contains(end));
            if (first == null || last == null) return;
            var row1 = (first.Owner as WTableCell)?.OwnerRow;
            if (row1 != null && row1 == (last.Owner as WTableCell)?.OwnerRow)
            {
                var table1 = (IWTable)row1.Owner;
                int at = table1.Rows.IndexOf(row1);
                foreach (DataRow r in table.Rows)
                {
                    var copy = (WTableRow)row1.Clone();
                    copy.Owner = table1;
                    table1.Rows.Insert(at++, copy);
                    Merge(copy.Cells.SelectMany(c => c.AllParagraphs()).ToList(), r);
                }
                table1.Rows.Remove(row1);
                return;
            }
            var body = first.OwnerTextBody;
            if (body == null || body != last.OwnerTextBody) return;
            int i0 = body.ChildEntities.IndexOf(first), i1 = body.ChildEntities.IndexOf(last);
            if (i1 < i0) return;
            var region = body.ChildEntities.Skip(i0).Take(i1 - i0 + 1).ToList();
            int pos = i0;
            foreach (DataRow r in table.Rows)
            {
                var copies = region.Select(e => e.Clone()).ToList();
                foreach (var c in copies) body.ChildEntities.Insert(pos++, c);
                Merge(copies.SelectMany(c => c is IWParagraph p ? new[] { p } : c is IWTable t ? t.Rows.SelectMany(x => x.Cells).SelectMany(x => x.AllParagraphs()) : Enumerable.Empty<IWParagraph>()).ToList(), r);
            }
            foreach (var e in region) body.ChildEntities.Remove(e);
        }

        void Merge(List<IWParagraph> paras, DataRow row)
        {
            int index = row.Table == null ? 0 : row.Table.Rows.IndexOf(row);
            foreach (var p in paras)
            {
                var matches = Field.Matches(p.Text).Cast<Match>().Reverse().ToList();
                if (matches.Count == 0) continue;
                foreach (var m in matches)
                {
                    string name = m.Groups[1].Value.Trim();
                    bool marker = name.StartsWith("TableStart:") || name.StartsWith("TableEnd:");
                    bool image = name.StartsWith("Image:");
                    if (image) name = name.Substring(6);
                    string column = MappedFields.TryGetValue(name, out var c) ? c : name;
                    bool found = !marker && row.Table != null && row.Table.Columns.Contains(column);
                    if (!found && !marker && !ClearFields) continue;
                    var range = new WTextRange();
                    p.ReplaceAt(m.Index, m.Length, new[] { range });
                    if (!found) continue;
                    object value = row[column];
                    var args = image ? new MergeImageFieldEventArgs() : new MergeFieldEventArgs();
                    args.FieldName = name; args.FieldValue = value; args.TableName = row.Table.TableName; args.RowIndex = index;
                    args.CharacterFormat = range.CharacterFormat;
                    args.Text = image || value == DBNull.Value ? "" : Convert.ToString(value);
                    if (image) MergeImageField?.Invoke(this, (MergeImageFieldEventArgs)args); else MergeField?.Invoke(this, args);
                    range.Text = image ? "" : args.Text ?? "";
                }
                if (RemoveEmptyParagraphs && p.Text.Length == 0)
                {
                    if (p.Owner is WTextBody b) b.ChildEntities.Remove(p);
                }
            }
        }
    }
}
