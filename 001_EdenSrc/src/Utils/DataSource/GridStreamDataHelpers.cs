/*
 * Keeps grid rows in a temporary file rather than in objects. GridStreamDataHelpers maps each
 * supported column type to a read, a write and a byte-size function over BinaryReader and
 * BinaryWriter. GridStreamStore owns the file stream and shares one reader, writer and Position
 * with all its rows, while a GridStreamDataSourceRow holds only an offset into the file. A row
 * starts with one 8-byte pointer per column, each pointing at that column's serialized value.
 * Edits append new bytes and repoint, so the file only grows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace Eden.Src.Utils.DataSource
{
    public static class GridStreamDataHelpers
    {
        /// <summary>
        /// Scratch buffer used only by CalculateStringSize, which rewinds it and writes a string to
        /// learn how many bytes BinaryWriter emits for it.
        /// </summary>
        private static readonly MemoryStream memoryStream = new MemoryStream();
        
        private static readonly BinaryWriter binaryWriter = new BinaryWriter(memoryStream);

        /// <summary>
        /// Covers the ten storable column types; each entry pairs a reader, a writer and a size
        /// function that must agree on the byte count.
        /// </summary>
        private static readonly IDictionary<Type, IGridStreamDataHelper> helpers = new Dictionary<Type, IGridStreamDataHelper>
        {
            {typeof (long), CreateLong()},
            {typeof (int), CreateInt()},
            {typeof (short), CreateShort()},
            {typeof (byte), CreateByte()},
            {typeof (string), CreateString()},
            {typeof (bool), CreateBool()},
            {typeof (decimal), CreateDecimal()},
            {typeof (double), CreateDouble()},
            {typeof (DateTime), CreateDateTime()},
            {typeof (TimeSpan), CreateTimeSpan()},
        };

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for any other type, such as a
        /// nullable int or a Guid.
        /// </summary>
        public static IGridStreamDataHelper Get(Type type)
        {
            return helpers[type];
        }

        private static IGridStreamDataHelper CreateLong()
        {
            return new GridStreamDataHelper<long>(x => x.ReadInt64(), (x, y) => x.Write(y), x => sizeof(long));
        }

        private static IGridStreamDataHelper CreateInt()
        {
            return new GridStreamDataHelper<int>(x => x.ReadInt32(), (x, y) => x.Write(y), x => sizeof(int));
        }

        private static IGridStreamDataHelper CreateShort()
        {
            return new GridStreamDataHelper<short>(x => x.ReadInt16(), (x, y) => x.Write(y), x => sizeof(short));
        }

        private static IGridStreamDataHelper CreateByte()
        {
            return new GridStreamDataHelper<byte>(x => x.ReadByte(), (x, y) => x.Write(y), x => sizeof(byte));
        }

        private static IGridStreamDataHelper CreateString()
        {
            // BinaryWriter writes a string with a variable-length length prefix, so the size is
            // measured instead of fixed.
            return new GridStreamDataHelper<string>(x => x.ReadString(), (x, y) => x.Write(y), CalculateStringSize);
        }

        private static IGridStreamDataHelper CreateBool()
        {
            return new GridStreamDataHelper<bool>(x => x.ReadBoolean(), (x, y) => x.Write(y), x => sizeof(bool));
        }

        private static IGridStreamDataHelper CreateDecimal()
        {
            // sizeof(decimal) is 16, which matches the bytes BinaryWriter writes for a decimal.
            return new GridStreamDataHelper<decimal>(x => x.ReadDecimal(), (x, y) => x.Write(y), x => sizeof(decimal));
        }

        private static IGridStreamDataHelper CreateDouble()
        {
            return new GridStreamDataHelper<double>(x => x.ReadDouble(), (x, y) => x.Write(y), x => sizeof(double));
        }

        private static IGridStreamDataHelper CreateDateTime()
        {
            // Only Ticks are stored, so the Kind is lost; a value read back is always
            // DateTimeKind.Unspecified.
            return new GridStreamDataHelper<DateTime>(x => new DateTime(x.ReadInt64()), (x, y) => x.Write(y.Ticks), x => sizeof(long));
        }

        private static IGridStreamDataHelper CreateTimeSpan()
        {
            // TimeSpan round-trips exactly through its ticks, 8 bytes each.
            return new GridStreamDataHelper<TimeSpan>(x => new TimeSpan(x.ReadInt64()), (x, y) => x.Write(y.Ticks), x => sizeof(long));
        }

        /// <summary>
        /// Example: "abc" writes one length byte plus three UTF-8 bytes, so the result is 4. The
        /// stream keeps its old length, but Position after the write equals the bytes written.
        /// </summary>
        private static int CalculateStringSize(string value)
        {
            memoryStream.Position = 0;
            binaryWriter.Write(value);
            return (int)memoryStream.Position;
        }
    }

    /// <summary>
    /// A row is an offset into the store file. The offset points at the row's pointer block;
    /// oldOffset holds the pre-edit block while an edit is open and is -1 otherwise.
    /// </summary>
    public class GridStreamDataSourceRow : GridDataSourceRow
    {
        private readonly GridStreamStore streamStore;
        private long offset;

        private long oldOffset = -1;

        /// <summary>
        /// Appends a complete row at the end of the file: first one pointer per column, then the
        /// values in the same column order.
        /// </summary>
        public GridStreamDataSourceRow(GridStreamStore streamStore, GridListSource gridListSource, object[] values) : base(gridListSource)
        {
            this.streamStore = streamStore;

            // create pointers
            streamStore.Position = streamStore.Writer.BaseStream.Length;

            offset = streamStore.Position;

            // Example: with an int column and a string column holding "abc", starting at file end
            // 100, the pointers take 16 bytes and hold 116 and 120, and the values fill 116 to 119
            // and 120 to 123.
            var pointersSize = gridListSource.Columns.Count * sizeof(long);
            var currentPointerValue = offset + pointersSize;
            int position = 0;

            // GetValue reads a pointer back at offset + Ordinal * 8, and values are taken by
            // Ordinal, so Columns.Values must enumerate in Ordinal order for the layout to line
            // up.
            foreach (var column in gridListSource.Columns.Values)
            {
                streamStore.Writer.Write(currentPointerValue + position);
                position += GridStreamDataHelpers.Get(column.DataType).GetSize(values[column.Ordinal]);
            }

            // write objects
            foreach (var column in gridListSource.Columns.Values)
            {
                GridStreamDataHelpers.Get(column.DataType).WriteValue(streamStore.Writer, values[column.Ordinal]);
            }
        }


        /// <summary>
        /// Empty row: every pointer is -1, which GetValue reports as DBNull.
        /// </summary>
        public GridStreamDataSourceRow(GridStreamStore streamStore, GridListSource gridListSource) : base(gridListSource)
        {
            this.streamStore = streamStore;

            // create pointers
            streamStore.Position = streamStore.Writer.BaseStream.Length;

            offset = streamStore.Position;

            foreach (var column in gridListSource.Columns.Values)
            {
                streamStore.Writer.Write(-1L);
            }
        }

        /// <summary>
        /// Copies only the offset, so both rows then read the same bytes, and SetValue on either
        /// changes both until one calls BeginEdit. The cast throws for any other row type.
        /// </summary>
        public override void LoadFrom(IGridDataSourceRow source)
        {
            var row = (GridStreamDataSourceRow)source;
            offset = row.offset;
        }

        public override object GetValue(string columnName)
        {
            var column = gridListSource.Columns[columnName];
            return GetValue(column);
        }

        /// <summary>
        /// A pointer of -1 means the column is unset in this block. During an edit the lookup falls
        /// back to the pre-edit block, so columns not yet changed still return their old values.
        /// </summary>
        private object GetValue(GridListDataSourceColumn column)
        {
            // 8 is the byte size of each pointer, sizeof(long).
            streamStore.Position = offset + column.Ordinal * 8;
            var pointer = streamStore.Reader.ReadInt64();
            
            if (pointer == -1)
            {
                if (oldOffset == -1)
                {
                    return DBNull.Value;
                }

                streamStore.Position = oldOffset + column.Ordinal*8;
                pointer = streamStore.Reader.ReadInt64();

                if (pointer == -1)
                {
                    return DBNull.Value;
                }
            }

            streamStore.Position = pointer;
            return GridStreamDataHelpers.Get(column.DataType).ReadValue(streamStore.Reader);
        }

        /// <summary>
        /// Appends the new value at the file end and repoints the column at it; the old value's
        /// bytes stay in the file unused. Writing the pointer inside an existing block does not
        /// change the file length, so the length it stores is exactly where the value then goes.
        /// </summary>
        public override void SetValue(string columnName, object value)
        {
            var column = gridListSource.Columns[columnName];
            streamStore.Position = offset + column.Ordinal*8;
            streamStore.Writer.Write(streamStore.Writer.BaseStream.Length);
            streamStore.Position = streamStore.Writer.BaseStream.Length;
            GridStreamDataHelpers.Get(column.DataType).WriteValue(streamStore.Writer, value);
        }

        /// <summary>
        /// The index is a position in the Columns.Values enumeration, found by walking it, not the
        /// column's Ordinal.
        /// </summary>
        public override object this[int index]
        {
            get
            {
                var column = gridListSource.Columns.Values.Skip(index).First();
                return GetValue(column);
            }
        }

        public override object[] ItemArray 
        {
            get
            {
                var result = new object[gridListSource.Columns.Count];

                foreach (var column in gridListSource.Columns.Values)
                {
                    result[column.Ordinal] = GetValue(column);
                }

                return result;
            }
        }

        /// <summary>
        /// Opens a new all -1 pointer block at the file end and keeps the old one in oldOffset;
        /// reads fall back to it until EndEdit or RejectChanges.
        /// </summary>
        public override void BeginEdit()
        {
            oldOffset = offset;

            streamStore.Position = streamStore.Writer.BaseStream.Length;

            offset = streamStore.Position;

            foreach (var column in gridListSource.Columns.Values)
            {
                streamStore.Writer.Write(-1L);
            }
        }

        /// <summary>
        /// Fills every column still -1 in the new block by re-appending its value from the old
        /// block, so the new block is complete on its own. oldOffset must be cleared only
        /// afterwards, because GetValue needs it for the fallback. DBNull columns stay -1.
        /// </summary>
        public override void EndEdit()
        {
            foreach (var column in gridListSource.Columns.Values)
            {
                streamStore.Position = offset + column.Ordinal*8;
                if (streamStore.Reader.ReadInt64() == -1)
                {
                    var value = GetValue(column.ColumnName);
                    if (value != DBNull.Value)
                    {
                        SetValue(column.ColumnName, value);
                    }
                }
            }

            oldOffset = -1;
        }

        /// <summary>
        /// Drops the edit by pointing back at the pre-edit block; the bytes written during the edit
        /// stay in the file.
        /// </summary>
        public override void RejectChanges()
        {
            offset = oldOffset;
            oldOffset = -1;
        }
    }

    /// <summary>
    /// A list store whose row data lives in a temporary file created by the constructor and deleted
    /// by Dispose. Sorting throws, and AllowRemove is false.
    /// </summary>
    public class GridStreamStore : GridListStore
    {
        private readonly string fileName;
        private readonly Stream stream;

        public BinaryReader Reader { get; }
        public BinaryWriter Writer { get; }

        public GridStreamStore(IDictionary<string, System.ComponentModel.ListSortDirection> initialSort) : base(initialSort)
        {
            // Path.GetTempFileName creates an empty file, which is why FileMode.Open succeeds.
            fileName = Path.GetTempFileName();
            stream = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite);
            Reader = new BinaryReader(stream);
            Writer = new BinaryWriter(stream);
        }

        /// <summary>
        /// Shared by every row of this store; each row read or write sets it first, so its value
        /// between calls means nothing.
        /// </summary>
        public long Position
        {
            get { return stream.Position; }
            set { stream.Position = value; }
        }

        /// <summary>
        /// Serializes the values into the file right away, then passes the row to
        /// Add(IGridDataSourceRow), which GridVirtualStore overrides.
        /// </summary>
        public override void Add(object[] item)
        {
            var row = new GridStreamDataSourceRow(this, GridListSource, item);
            Add(row);
        }

        public override object AddNew()
        {
            return base.AddNew();
        }

        /// <summary>
        /// New rows start with every column at -1, so every value reads as DBNull.
        /// </summary>
        protected override IGridDataSourceRow CreateEmptyRow()
        {
            return new GridStreamDataSourceRow(this, GridListSource);
        }

        public override void BeginEdit(IGridDataSourceRow row)
        {
            base.BeginEdit(row);
        }

        /// <summary>
        /// Both sort overloads throw, in line with SupportsSorting returning false.
        /// </summary>
        public override void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            throw new NotSupportedException();
        }

        public override void ApplySort(ListSortDescriptionCollection sorts)
        {
            throw new NotSupportedException();
        }

        public override void Save(long id)
        {
            base.Save(id);
        }

        public override void RejectChanges()
        {
            base.RejectChanges();
        }

        public override bool AllowNew
        {
            get { return true; }
        }

        public override bool AllowEdit
        {
            get { return true; }
        }

        public override bool AllowRemove
        {
            get { return false; }
        }

        public override bool SupportsSorting
        {
            get { return false; }
        }

        public override bool SupportsAdvancedSorting
        {
            get { return false; }
        }

        /// <summary>
        /// The stream is closed before the delete because File.Delete fails on a file that is still
        /// open.
        /// </summary>
        public override void Dispose()
        {
            stream.Dispose();
            File.Delete(fileName);
        }
    }
}
