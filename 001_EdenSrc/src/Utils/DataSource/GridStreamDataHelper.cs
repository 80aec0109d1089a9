/*
 * Serializes nullable values of type T to a binary stream as a one-byte presence flag followed by
 * the payload. The payload reader, writer and size come from the delegates passed in.
 */
namespace Eden.Src.Utils.DataSource
{
    using System;
    using System.IO;

    public class GridStreamDataHelper<T> : IGridStreamDataHelper
    {
        private const byte Zero = 0;
        private const byte One = 1;
        private readonly Func<BinaryReader, T> reader;
        private readonly Action<BinaryWriter, T> writer;
        private readonly Func<T, int> sizeProvider;

        public GridStreamDataHelper(Func<BinaryReader, T> reader, Action<BinaryWriter, T> writer, Func<T, int> sizeProvider)
        {
            this.reader = reader;
            this.writer = writer;
            this.sizeProvider = sizeProvider;
        }

        public object ReadValue(BinaryReader stream)
        {
            // A flag of 0 means no value; any other byte reads a payload. ReadByte throws
            // EndOfStreamException at end of stream.
            if (stream.ReadByte() == Zero)
            {
                return DBNull.Value;
            }

            return this.reader(stream);
        }

        public void WriteValue(BinaryWriter stream, object value)
        {
            // Null and DBNull are both written as the single 0 byte, and ReadValue gives both back
            // as DBNull.Value.
            if (value == null || value == DBNull.Value)
            {
                stream.Write(Zero);
                return;
            }

            stream.Write(One);
            this.writer(stream, (T)value);
        }

        public int GetSize(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return 1;
            }

            // Counts the flag byte: if sizeProvider gives 4 for an int, the result is 5, and null
            // gives 1, matching what WriteValue emits.
            return this.sizeProvider((T)value) + 1;
        }
    }
}
