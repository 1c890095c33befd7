using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FbDataBase
{
    public static class FbPropertyInfoEx
    {
        /// <summary>
        /// Nulo ou vazio dá 0.
        /// </summary>
        public static int ToInt(this object value)
        {
            if (value == null || value == DBNull.Value || String.IsNullOrEmpty(value.ToString()))
                return 0;
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// Preenche os campos cujas colunas o reader traz (nome sem distinção de maiúsculas); NULL
        /// deixa o valor padrão da propriedade.
        /// </summary>
        public static void FromFbDataReader(this object entity, FbDataReader reader, IEnumerable<FbField> fields)
        {
            var colunas = Enumerable.Range(0, reader.FieldCount).ToDictionary(i => reader.GetName(i), i => i, StringComparer.OrdinalIgnoreCase);
            foreach (var field in fields)
            {
                int ordinal;
                if (colunas.TryGetValue(field.ColumnName, out ordinal) && !reader.IsDBNull(ordinal))
                    field.Property.SetValue(entity, FromDbValue(reader.GetValue(ordinal), field.Property.PropertyType));
            }
        }

        internal static object FromDbValue(object value, Type type)
        {
            if (type == typeof(string))
                return value.ToString();
            if (type.IsEnum)
                return Enum.ToObject(type, Convert.ToInt32(value));
            if (type == typeof(bool))
                return Convert.ToInt32(value) != 0;
            return Convert.ChangeType(value, type);
        }

        /// <summary>
        /// Texto vazio vai como NULL (colunas inteiras guardadas em propriedades texto), bool como
        /// SMALLINT 1/0 e enum como SMALLINT.
        /// </summary>
        internal static object ToDbValue(object value)
        {
            if (value == null || (value is string && ((string)value).Length == 0))
                return DBNull.Value;
            if (value is bool)
                return (short)((bool)value ? 1 : 0);
            if (value is Enum)
                return Convert.ToInt16(value);
            return value;
        }
    }
}
