namespace Eden.Src.Sql
{
    public class ColumnType
    {
        public short Prec=0;
        public short Scale=0;
        public string Name;//newer expect english name as is in postgres ( without quotes )
        public string Default;//the column's default expression, null where it has none
    }
}
