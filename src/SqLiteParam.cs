/*
 * Bundles a parameter's name, database type and value, set by the constructor and changeable later
 * through the properties.
 */
using System.Data;

namespace Cydanor.Common
{
    public class SqLiteParam
    {
        public SqLiteParam(string parameterName, DbType dbType, object value)
        {
            ParameterName = parameterName;
            DbType = dbType;
            // "this." picks the lowercase property, whose name the argument shares.
            this.value = value;
        }
        private string _parameterName;

        public string ParameterName
        {
            get { return _parameterName; }
            set { _parameterName = value; }
        }

        private DbType _dbType;

        public DbType DbType
        {
            get { return _dbType; }
            set { _dbType = value; }
        }

        private object _value;

        public object value
        {
            get { return _value; }
            // Here value means the assigned input, not the property, so there is no recursion.
            set { _value = value; }
        }

    }
}
