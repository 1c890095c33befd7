/*
 * Builds and runs SQL for one table from FbField mappings that a derived class registers through
 * AddPrimaryKey, AddField and AddOrderField. Reads go through Query, which opens its own
 * connection and fills a new T per row with FromFbDataReader. The parameterless-connection Insert
 * and Update wrap their overloads in InTransaction, so each commits or rolls back as a unit.
 * Values are converted by ToDbValue on the way in and FromDbValue on the way out. The key property
 * must be both set with AddPrimaryKey and added with AddField before Select, Insert or Update,
 * because PrimaryKeyField looks it up in Fields.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace FbDataBase
{
    /// <summary>
    /// Repositório de uma tabela: cada propriedade de T registrada com AddField é uma coluna.
    /// </summary>
    public class FbRepositorio<T> : IDisposable where T : new()
    {
        /// <summary>
        /// Stays null until AddPrimaryKey runs; a later call replaces the earlier key.
        /// </summary>
        private PropertyInfo primaryKey;
        private FbPrimaryKeyType primaryKeyType;
        private readonly List<FbOrderField> orderFields = new List<FbOrderField>();

        public FbDataBase Context { get; private set; }
        public string TableName { get; private set; }
        public List<FbField> Fields { get; private set; }

        public FbRepositorio(FbDataBase context, string tableName)
        {
            Context = context;
            TableName = tableName;
            Fields = new List<FbField>();
        }

        private FbField PrimaryKeyField
        {
            // Matches by property name; throws if no registered field has the key's name, or if no
            // key was set.
            get { return Fields.First(f => f.Property.Name == primaryKey.Name); }
        }

        private static PropertyInfo GetProperty<TProp>(Expression<Func<T, TProp>> property)
        {
            // Only a direct property access such as x => x.Prop yields a MemberExpression; any
            // other lambda body fails this cast.
            return (PropertyInfo)((MemberExpression)property.Body).Member;
        }

        protected void AddPrimaryKey<TProp>(Expression<Func<T, TProp>> property, FbPrimaryKeyType keyType = FbPrimaryKeyType.Manual)
        {
            primaryKey = GetProperty(property);
            primaryKeyType = keyType;
        }

        protected void AddField<TProp>(Expression<Func<T, TProp>> property, string columnName, FbDbType? dbType = null, FbFieldAction FieldAction = FbFieldAction.ReadWrite, string insertExpression = null)
        {
            Fields.Add(new FbField
            {
                Property = GetProperty(property),
                ColumnName = columnName,
                // bool é gravado como SMALLINT 1/0
                DbType = dbType == FbDbType.Boolean ? FbDbType.SmallInt : dbType,
                FieldAction = FieldAction,
                InsertExpression = insertExpression
            });
        }

        protected void AddOrderField(FbOrderField orderField)
        {
            orderFields.Add(orderField);
        }

        private static FbParameter CreateParameter(string name, FbField field, object value)
        {
            var parameter = new FbParameter(name, FbPropertyInfoEx.ToDbValue(value));
            // Without an explicit type the provider infers one from the converted value.
            if (field.DbType.HasValue)
                parameter.FbDbType = field.DbType.Value;
            return parameter;
        }

        private List<T> Query(string sql, params FbParameter[] parameters)
        {
            var list = new List<T>();
            using (var connection = Context.CreateConnection())
            {
                connection.Open();
                using (var command = new FbCommand(sql, connection))
                {
                    command.Parameters.AddRange(parameters);
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var entity = new T();
                            entity.FromFbDataReader(reader, Fields);
                            list.Add(entity);
                        }
                    }
                }
            }
            return list;
        }

        public T Select(int key)
        {
            var keyField = PrimaryKeyField;
            // The key is bound as a parameter while table and column names are concatenated;
            // FirstOrDefault gives default(T) when no row matches.
            return Query("SELECT * FROM " + TableName + " WHERE " + keyField.ColumnName + " = @KEY",
                CreateParameter("@KEY", keyField, key)).FirstOrDefault();
        }

        public List<T> SelectAll()
        {
            return SelectAll(null);
        }

        public List<T> SelectAll(string where)
        {
            var sql = "SELECT * FROM " + TableName;
            // The where text is appended as raw SQL; null or empty adds no WHERE clause.
            if (!String.IsNullOrEmpty(where))
                sql += " WHERE " + where;
            if (orderFields.Count > 0)
                sql += " ORDER BY " + String.Join(", ", orderFields.Select(o => o.ColumnName));
            return Query(sql);
        }

        public T Insert(T entity)
        {
            return InTransaction((connection, transaction) => Insert(entity, connection, transaction));
        }

        public int Update(T entity)
        {
            return InTransaction((connection, transaction) => Update(entity, connection, transaction));
        }

        private TResult InTransaction<TResult>(Func<FbConnection, FbTransaction, TResult> action)
        {
            using (var connection = Context.CreateConnection())
            {
                connection.Open();
                using (var transaction = connection.BeginTransaction())
                {
                    try
                    {
                        // The action shares this connection and transaction; commit happens only
                        // after it returns, and any exception rolls back and is rethrown
                        // unchanged.
                        var result = action(connection, transaction);
                        transaction.Commit();
                        return result;
                    }
                    catch
                    {
                        transaction.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Grava todos os campos menos os OnlySelect e devolve a entidade com a chave gerada.
        /// </summary>
        public virtual T Insert(T entity, FbConnection connection, FbTransaction transaction)
        {
            var keyField = PrimaryKeyField;
            var columns = new List<string>();
            var values = new List<string>();
            using (var command = new FbCommand("", connection, transaction))
            {
                // OnlySelect fields come from queries rather than the table, so they stay out of
                // the insert.
                foreach (var field in Fields.Where(f => f.FieldAction != FbFieldAction.OnlySelect))
                {
                    var value = field.Property.GetValue(entity);
                    if (field == keyField)
                    {
                        // An Auto key is left out so the trigger fills it; a Manual key of 0, null
                        // or empty becomes null, then DBNull through ToDbValue, so the trigger
                        // numbers it, while a key of 15 is inserted as 15.
                        if (primaryKeyType == FbPrimaryKeyType.Auto)
                            continue;
                        if (value.ToInt() == 0)
                            value = null;
                    }
                    columns.Add(field.ColumnName);
                    if (field.InsertExpression != null)
                    {
                        // The expression goes verbatim into VALUES with no parameter, so the
                        // property's value is ignored for this column.
                        values.Add(field.InsertExpression);
                    }
                    else
                    {
                        values.Add("@" + field.ColumnName);
                        command.Parameters.Add(CreateParameter("@" + field.ColumnName, field, value));
                    }
                }
                // RETURNING makes ExecuteScalar yield the stored key; if the trigger generated 42,
                // the entity's key property is set to 42 before it is returned.
                command.CommandText = "INSERT INTO " + TableName + " (" + String.Join(", ", columns) + ") VALUES (" +
                    String.Join(", ", values) + ") RETURNING " + keyField.ColumnName;
                keyField.Property.SetValue(entity, FbPropertyInfoEx.FromDbValue(command.ExecuteScalar(), keyField.Property.PropertyType));
            }
            return entity;
        }

        /// <summary>
        /// Grava todos os campos menos a chave, os OnlyInsert e os OnlySelect; devolve as linhas alteradas.
        /// </summary>
        public virtual int Update(T entity, FbConnection connection, FbTransaction transaction)
        {
            var keyField = PrimaryKeyField;
            // Only ReadWrite fields other than the key are written, so OnlyInsert values set at
            // insert are never changed here.
            var fields = Fields.Where(f => f != keyField && f.FieldAction == FbFieldAction.ReadWrite).ToList();
            var sql = "UPDATE " + TableName + " SET " + String.Join(", ", fields.Select(f => f.ColumnName + " = @" + f.ColumnName)) +
                " WHERE " + keyField.ColumnName + " = @KEY";
            using (var command = new FbCommand(sql, connection, transaction))
            {
                foreach (var field in fields)
                    command.Parameters.Add(CreateParameter("@" + field.ColumnName, field, field.Property.GetValue(entity)));
                // A return of 0 means no row had this key value.
                command.Parameters.Add(CreateParameter("@KEY", keyField, keyField.Property.GetValue(entity)));
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Each operation opens and disposes its own connection, so there is nothing to release
        /// here.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
