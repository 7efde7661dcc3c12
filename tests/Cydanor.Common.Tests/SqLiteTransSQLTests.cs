/*
 * Tests the two SqLiteTransSQL constructors. One stores a SqLiteParam array. The other stores
 * provider SQLiteParameter objects along with a list of name-to-value dictionaries. Assert.Same
 * confirms that the given array and list instances are kept, and the null checks confirm that each
 * constructor leaves the other style's members unset.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using Cydanor.Common;
using Xunit;

namespace Cydanor.Common.Tests
{
    public class SqLiteTransSQLTests
    {
        [Fact]
        public void WithSqLiteParams_KeepsThemAsGivenAndLeavesProviderStyleNull()
        {
            // The second parameter has a null name and a null value, to check that SqLiteParam
            // keeps nulls exactly as given.
            var ps = new[] { new SqLiteParam("@id", DbType.Int32, 1), new SqLiteParam(null, DbType.String, null) };

            var stmt = new SqLiteTransSQL("UPDATE t SET a = @id", ps);

            Assert.Equal("UPDATE t SET a = @id", stmt.CommandText);
            Assert.Same(ps, stmt.Parameters);
            Assert.Equal(("@id", DbType.Int32, (object)1), (ps[0].ParameterName, ps[0].DbType, ps[0].value));
            Assert.Equal((null, DbType.String, null), (ps[1].ParameterName, ps[1].DbType, ps[1].value));
            Assert.Null(stmt.SQLiteParameter);
            Assert.Null(stmt.ParameterValues);
        }

        [Fact]
        public void WithSQLiteParameters_KeepsThemWithValuesAndLeavesParametersNull()
        {
            var ps = new[] { new SQLiteParameter("@name", DbType.String) };
            // Each dictionary holds one set of values, keyed by the same names as the parameters.
            var values = new List<Dictionary<String, Object>> { new Dictionary<String, Object> { { "@name", "Ann" } } };

            var stmt = new SqLiteTransSQL("INSERT INTO t (name) VALUES (@name)", ps, values);

            Assert.Same(ps, stmt.SQLiteParameter);
            Assert.Same(values, stmt.ParameterValues);
            Assert.Null(stmt.Parameters);
        }
    }
}
