/*
 * Runs four demonstrations of the Cydanor.Common helpers in order and prints each result to the
 * console. First it maps DataTable rows onto Person objects, then onto plain ints. Next it maps a
 * single row and a null row. Last it builds two SqLiteTransSQL statements and reads their SQL and
 * parameters back. The demonstrations share no state except that the single-row demonstration
 * reuses the people table from the first one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using Cydanor.Common;

namespace Cydanor.Common.Example
{
    /// <summary>
    /// Its property names match the column names added below, and that match is what lets a row be
    /// mapped onto it.
    /// </summary>
    public class Person
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public static class Program
    {
        public static void Main()
        {
            // 1. Rows onto entities: a long Id goes onto an int property, a DBNull Name onto null.
            DataTable people = new DataTable();
            // The column is typed long while Person.Id is int, so the mapping has to convert the
            // cell rather than assign it as is.
            people.Columns.Add("Id", typeof(long));
            people.Columns.Add("Name", typeof(string));
            people.Rows.Add(1L, "Ann");
            people.Rows.Add(2L, DBNull.Value);
            foreach (Person p in people.ToList<Person>())
                Console.WriteLine($"Person {p.Id}: {p.Name ?? "(null)"}");

            // 2. A one-column table onto a scalar type.
            DataTable totals = new DataTable();
            totals.Columns.Add("Total", typeof(int));
            totals.Rows.Add(10);
            totals.Rows.Add(20);
            // Each row's single value becomes one list element, so this prints "Totals: 10, 20".
            Console.WriteLine("Totals: " + string.Join(", ", totals.ToList<int>()));

            // 3. One row, and a missing row.
            Person first = CydanorExtension.CreateItem<Person>(people.Rows[0]);
            // The null argument exercises the no-row path, and the comparison prints "null" or "an
            // item" without dereferencing the result.
            Console.WriteLine($"CreateItem: {first.Id} {first.Name}; null row gives {(CydanorExtension.CreateItem<Person>(null) == null ? "null" : "an item")}");

            // 4. Statements for one SQLite transaction, in either parameter style.
            List<SqLiteTransSQL> batch = new List<SqLiteTransSQL>
            {
                new SqLiteTransSQL("UPDATE person SET name = @name WHERE id = @id", new[]
                {
                    new SqLiteParam("@name", DbType.String, "Ann"),
                    new SqLiteParam("@id", DbType.Int32, 1)
                }),
                new SqLiteTransSQL("INSERT INTO person (name) VALUES (@name)",
                    new[] { new SQLiteParameter("@name", DbType.String) },
                    new List<Dictionary<String, Object>>
                    {
                        new Dictionary<String, Object> { { "@name", "Bob" } },
                        new Dictionary<String, Object> { { "@name", "Cy" } }
                    })
            };
            // Each statement carries one of two parameter styles: Parameters for the SqLiteParam
            // form, or SQLiteParameter plus ParameterValues for the provider form.
            foreach (SqLiteTransSQL stmt in batch)
            {
                Console.WriteLine(stmt.CommandText);
                // The unused style is left null, so this check picks the printing branch. In the
                // second branch every dictionary must hold a key for each parameter name, or the
                // row lookup throws. Here @name prints twice, with "Bob" and then "Cy".
                if (stmt.Parameters != null)
                    foreach (SqLiteParam p in stmt.Parameters)
                        Console.WriteLine($"  {p.ParameterName} {p.DbType} = {p.value}");
                else
                    foreach (Dictionary<String, Object> row in stmt.ParameterValues)
                        foreach (SQLiteParameter p in stmt.SQLiteParameter)
                            Console.WriteLine($"  {p.ParameterName} {p.DbType} = {row[p.ParameterName]}");
            }
        }
    }
}
