/*
 * Turns rows of string fields into CSV text, with a count passed alongside the rows.
 */
namespace Logic.Export.Interfaces
{
    using System.Collections.Generic;

    public interface ICsvFormatter
    {
        string DataToCSV(IList<string[]> data, int count);
    }
}
