/*
 * Holds one SQL statement and its parameters for batched execution in an SQLite transaction. One
 * constructor fills Parameters; the other fills SQLiteParameter and ParameterValues. Whichever set
 * a constructor does not take stays null.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace Cydanor.Common
{
    /// <summary>
    /// sqlite 事务批量执行类
    /// </summary>
    public class SqLiteTransSQL
    {
        public SqLiteTransSQL(string CommandText, SqLiteParam[] Parameters = null)
        {
            this.CommandText = CommandText;
            this.Parameters = Parameters;
        }

        public SqLiteTransSQL(string CommandText, SQLiteParameter[] Parameters = null, List<Dictionary<String, Object>> ParameterValues = null)
        {
            this.CommandText = CommandText;
            this.SQLiteParameter = Parameters;
            this.ParameterValues = ParameterValues;
        }

        //执行的sql语句
        public string CommandText { get; set; }
        // sql参数
        public SqLiteParam[] Parameters { get; set; }

        public SQLiteParameter[] SQLiteParameter { get; set; }

        /// <summary>
        /// This stays null when the first constructor is used.
        /// </summary>
        public List<Dictionary<String, Object>> ParameterValues { get; set; }
    }
}
