/*
 * Console dump helpers for DataTables. ConsoleWrite_Table prints the column names and then each
 * row's values, with labels for null, DBNull and empty text. ConsoleWrite_TableColumns prints each
 * column's name, data type and MaxLength, padded with tabs.
 */
using System;
using System.Data;
using NUnit.Framework;

namespace TorlaBex
{
    public static class TestFixture_Utilities
    {
        public static void ConsoleWrite_Table(DataTable dtTable, string sTableName)
        {
            // The separator goes before every value except the first. The flag is reset at the
            // start of each row.
            bool bFirstValue = true;
            int iRow = 1;

            Console.Write("\n******  ConsoleWrite_Table  *************\nTable Count(");
            Console.Write(dtTable.Rows.Count);
            Console.Write("), Name: ");
            Console.Write(sTableName);
            Console.Write("\nCol ");
            foreach (DataColumn dcColumn in dtTable.Columns)
            {
                if (bFirstValue)
                    bFirstValue = false;
                else
                    Console.Write(", ");

                Console.Write(dcColumn.ColumnName);
            }

            Console.WriteLine(string.Empty);

            foreach (DataRow dr in dtTable.Rows)
            {
                bFirstValue = true;
                Console.Write("R");
                Console.Write(iRow);
                Console.Write(": ");
                int j = dr.ItemArray.Length;
                for (int k = 0; k < j; k++)
                {
                    if (bFirstValue)
                        bFirstValue = false;
                    else
                        Console.Write(", ");

                    // The null and DBNull checks come before the ToString call. An empty string is
                    // shown as a label so it stays visible between the commas.
                    if (dr[k] == null)
                        Console.Write("null");
                    else if (dr[k] == DBNull.Value)
                        Console.Write("DBNull");
                    else if (dr[k].ToString().Length == 0)
                        Console.Write("string.Empty;");
                    else
                        Console.Write(dr[k]);
                }

                Console.WriteLine(string.Empty);
                iRow++;
            }

            Console.WriteLine(string.Empty);
        }

        public static void ConsoleWrite_TableColumns(DataTable dtTable, string sTableName)
        {
            int iLengthCheckTab = 0;
            Console.Write("\n******  ConsoleWrite_TableColumns  ******\nColumn Count(");
            Console.Write(dtTable.Columns.Count);
            Console.Write("), Table Name: ");
            Console.WriteLine(sTableName);
            Console.Write("ColumnName\t\t\tDataType\t\tmaxlength\t\n----------\t\t\t--------\t\t---------\t\n");

            foreach (DataColumn dcColumn in dtTable.Columns)
            {
                Console.Write(dcColumn.ColumnName);
                // Padding assumes tabs about seven characters wide. A 6-letter name such as
                // "Result" gets 4 tabs, and a 14-letter name gets 2.
                iLengthCheckTab = dcColumn.ColumnName.Length / 7;
                for (int i = iLengthCheckTab; i < 4; i++) Console.Write("\t");
                Console.Write(dcColumn.DataType);
                // "System.String" has 13 characters, which divide to 1, so 2 tabs follow it.
                iLengthCheckTab = dcColumn.DataType.ToString().Length / 7;
                for (int i = iLengthCheckTab; i < 3; i++) Console.Write("\t");
                
                Console.Write(dcColumn.MaxLength);
                Console.WriteLine(string.Empty);
            }

            Console.WriteLine(string.Empty);
        }
    }
}
