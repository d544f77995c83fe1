using System;
using System.Data.Common;

namespace DALRINOR.Common.Extensions.PCL
{
    public static class DbCommandExtensions
    {
        /// <summary>
        /// Adds a parameter with the given name and value; null goes in as DBNull.
        /// </summary>
        public static DbParameter AddParameterWithValue(this DbCommand command, string parameterName, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = parameterName;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
            return parameter;
        }
    }
}
