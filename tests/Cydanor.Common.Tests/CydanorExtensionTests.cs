/*
 * xUnit tests that pin down how ToList and CreateItem map DataTable rows. They cover cell-type
 * conversion, case-sensitive name matching, DBNull, unconvertible cells, empty tables, scalar
 * element types, and single and null rows. Each test builds a table with the Table helper, adds
 * rows by position, maps them, and asserts on the resulting objects.
 */
using System;
using System.Data;
using Cydanor.Common;
using Xunit;

namespace Cydanor.Common.Tests
{
    public class CydanorExtensionTests
    {
        public class Person
        {
            /// <summary>
            /// The non-default initial values (Id 7, Name "unset") let a test tell a property that
            /// mapping never touched from one it set to a default.
            /// </summary>
            public int Id { get; set; } = 7;
            public int Age { get; set; }
            public string Name { get; set; } = "unset";
            public int? Score { get; set; }
        }

        /// <summary>
        /// Columns are added in the order given, so the values passed to Rows.Add must follow that
        /// order.
        /// </summary>
        private static DataTable Table(params (string Name, Type Type)[] columns)
        {
            DataTable dt = new DataTable();
            foreach (var c in columns)
                dt.Columns.Add(c.Name, c.Type);
            return dt;
        }

        [Fact]
        public void ToList_SetsEachPropertyFromItsColumnConverted()
        {
            // The cells are long and string while the properties are int and int?. The mapping
            // must therefore convert "12" to 12 and 40L to a nullable 40.
            DataTable dt = Table(("Id", typeof(long)), ("Age", typeof(string)), ("Name", typeof(string)), ("Score", typeof(long)));
            dt.Rows.Add(5L, "12", "Ann", 40L);
            dt.Rows.Add(6L, "30", "Bob", 50L);

            var people = dt.ToList<Person>();

            Assert.Equal(2, people.Count);
            Assert.Equal((5, 12, "Ann"), (people[0].Id, people[0].Age, people[0].Name));
            Assert.Equal((6, 30, "Bob"), (people[1].Id, people[1].Age, people[1].Name));
            Assert.Equal(new int?[] { 40, 50 }, new[] { people[0].Score, people[1].Score });
        }

        [Fact]
        public void ToList_MatchesColumnNamesCaseSensitively()
        {
            // Lower-case "name" does not match Name, so Name keeps "unset" while Id still maps to
            // 3.
            DataTable dt = Table(("name", typeof(string)), ("Id", typeof(int)));
            dt.Rows.Add("Ann", 3);

            Person p = dt.ToList<Person>()[0];

            Assert.Equal("unset", p.Name);
            Assert.Equal(3, p.Id);
        }

        [Fact]
        public void ToList_DbNullSetsNullOrValueTypeDefault()
        {
            // Extra has no matching property, and its presence must not stop Id becoming 0 and
            // Name becoming null.
            DataTable dt = Table(("Extra", typeof(string)), ("Id", typeof(int)), ("Name", typeof(string)));
            dt.Rows.Add(DBNull.Value, DBNull.Value, DBNull.Value);

            Person p = dt.ToList<Person>()[0];

            Assert.Equal(0, p.Id);
            Assert.Null(p.Name);
        }

        [Fact]
        public void ToList_SkipsUnconvertibleCellAndSetsTheRest()
        {
            // "abc" cannot become an int, so Id keeps its initializer 7 while Name is still set.
            // One bad cell does not abandon the rest of the row.
            DataTable dt = Table(("Id", typeof(string)), ("Name", typeof(string)));
            dt.Rows.Add("abc", "Ann");

            Person p = dt.ToList<Person>()[0];

            Assert.Equal(7, p.Id);
            Assert.Equal("Ann", p.Name);
        }

        [Fact]
        public void ToList_EmptyTableGivesEmptyList()
        {
            // A table with zero rows must give an empty list rather than null.
            var people = Table(("Id", typeof(int))).ToList<Person>();

            Assert.NotNull(people);
            Assert.Empty(people);
        }

        [Fact]
        public void ToList_ScalarTypeTakesEachRowsValue()
        {
            DataTable dt = Table(("Total", typeof(int)));
            dt.Rows.Add(4);
            dt.Rows.Add(9);

            Assert.Equal(new[] { 4, 9 }, dt.ToList<int>());
            // Both int and int? element types take the single column value of each row.
            Assert.Equal(new int?[] { 4, 9 }, dt.ToList<int?>());
        }

        [Fact]
        public void CreateItem_MapsOneRowAndNullRowGivesDefault()
        {
            DataTable dt = Table(("Id", typeof(int)), ("Name", typeof(string)));
            dt.Rows.Add(2, "Cy");

            Person p = CydanorExtension.CreateItem<Person>(dt.Rows[0]);

            Assert.Equal((2, "Cy"), (p.Id, p.Name));
            Assert.Null(CydanorExtension.CreateItem<Person>(null));
        }
    }
}
