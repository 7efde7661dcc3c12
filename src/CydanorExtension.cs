/*
 * Maps DataTable rows onto objects of type T. ToList hands each row to CreateItem, which builds a
 * new T and copies each column into the public property of the same name, converting the cell
 * value to the property's type. Failures are handled per column: each one is written to the
 * console and the loop goes on.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace Cydanor.Common
{
    /// <summary>
    /// 扩展类
    /// </summary>
    public static class CydanorExtension
    {
        /// <summary>
        /// 将DataTable转成指定类型实体集合
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static List<T> ToList<T>(this System.Data.DataTable dt)
        {
            List<T> ts = new List<T>();
            T t;
            foreach (DataRow row in dt.Rows)
            {
                t = CreateItem<T>(row);
                ts.Add(t);
            }
            return ts;
        }

        public static T CreateItem<T>(DataRow row)
        {
            // When row is null, default(T) is returned unchanged.
            T item = default(T);
            if (row != null)
            {
                // T needs a public parameterless constructor for this call.
                item = Activator.CreateInstance<T>();
                foreach (DataColumn column in row.Table.Columns)
                {
                    // The lookup is by exact column name, so info is null when T has no such
                    // property.
                    PropertyInfo info = typeof(T).GetProperty(column.ColumnName);
                    try
                    {
                        if (row[column.ColumnName] == DBNull.Value)
                        {
                            object val = null;
                            // A null cell with no matching property leaves the item as it is.
                            if (info != null)
                                info.SetValue(item, val, null);
                        }
                        else
                        {
                            // Conversion targets the underlying type of a Nullable property, so a
                            // long cell of 5 fed to an int? property is stored as int 5.
                            object val = row[column.ColumnName];
                            // With no matching property, the cell value is cast to T and replaces
                            // the item itself.
                            if (info == null)
                                item = (T)val;
                            else
                                info.SetValue(item, Convert.ChangeType(val, Nullable.GetUnderlyingType(info.PropertyType) ?? info.PropertyType), null);
                        }
                    }
                    catch (Exception e)
                    {
                        // The error is only logged, so later columns are still copied.
                        Console.WriteLine(e.Message);
                    }
                }
            }
            return item;
        }
    }
}
