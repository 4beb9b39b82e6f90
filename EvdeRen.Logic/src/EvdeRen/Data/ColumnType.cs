/*
 * Kinds of a database column: Default, Boolean, Varchar, DateTime or Int.
 */
namespace EvdeRen.Data
{
    public enum ColumnType
    {
        Default,
        Boolean,
        Varchar,
        DateTime,
        Int
    }
}
