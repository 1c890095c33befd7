using FirebirdSql.Data.FirebirdClient;
using System.Reflection;

namespace FbDataBase
{
    public enum FbFieldAction
    {
        /// <summary>Lido e gravado.</summary>
        ReadWrite,
        /// <summary>Gravado só na inclusão.</summary>
        OnlyInsert,
        /// <summary>Só lido; vem de consultas, não da tabela.</summary>
        OnlySelect
    }

    public enum FbPrimaryKeyType
    {
        /// <summary>O valor da chave é gravado; 0 vai como NULL para o trigger numerar.</summary>
        Manual,
        /// <summary>A chave fica fora do insert e o trigger a preenche.</summary>
        Auto
    }

    public class FbOrderField
    {
        public string ColumnName { get; set; }
    }

    /// <summary>
    /// Uma propriedade da entidade ligada a uma coluna da tabela.
    /// </summary>
    public class FbField
    {
        public PropertyInfo Property { get; set; }
        public string ColumnName { get; set; }
        public FbDbType? DbType { get; set; }
        public FbFieldAction FieldAction { get; set; }
        /// <summary>Expressão SQL gravada no insert em lugar do valor.</summary>
        public string InsertExpression { get; set; }
    }
}
