/*
 * Manages user-defined text fields for one table. A definitions table lists the field names, and a
 * values table holds one row per record and field. Adding or removing a field first raises a
 * cancellable event. Load joins the definitions to one record's values, and Save replaces all of
 * that record's values in one transaction. Every call opens its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DALRINOR.Common.DB.PCL;
using DALRINOR.Common.DB.PCL.CustomFields;
using DALRINOR.Entity.Storage.Core;

namespace DALRINOR.Entity.Storage
{
    /// <summary>
    /// The custom fields of one table: their names in &lt;table&gt;_CustomFieldDefs and each row's
    /// values, as text, by the row's key (ID) in [&lt;schema&gt;.&lt;table&gt;CustomFields].
    /// </summary>
    public class CustomFieldHelper
    {
        private readonly DBContext _Context;
        private readonly string _Definitions;
        private readonly string _Values;

        public CustomFieldHelper(DBContext context, TableAttribute table)
        {
            _Context = context;
            _Definitions = context.LanguageService.QuoteName(table.Name + "_CustomFieldDefs");
            // Schema and table name are joined with a dot and passed to QuoteName as one string.
            _Values = context.LanguageService.QuoteName(table.Schema + "." + table.Name + "CustomFields");
        }

        public event EventHandler<CustomFieldsDefinitionChangingEventArgs> CustomFieldsDefinitionChanging;

        public List<string> FieldNames
        {
            get
            {
                // Queried again on every read; no list is kept.
                using (DataTable dt = DALUtils.Inline.GetDataTable(_Context.ConnectionProvider, "SELECT [Name] FROM " + _Definitions + " ORDER BY [Name]"))
                {
                    return dt.Rows.Cast<DataRow>().Select(r => r["Name"].ToString()).ToList();
                }
            }
        }

        public void AddField(string name)
        {
            if (OnChanging(name, false))
                DALUtils.Inline.ExecuteNonQuery(_Context.ConnectionProvider, "INSERT INTO " + _Definitions + " ([Name]) VALUES (@Name)", "@Name", name);
        }

        public void RemoveField(string name)
        {
            // Values are deleted before the definition, both in one transaction, so a failure
            // leaves both tables unchanged.
            if (OnChanging(name, true))
                DALUtils.Inline.ExecuteNonQuery(_Context.ConnectionProvider, true,
                    "DELETE FROM " + _Values + " WHERE [Name] = @Name; DELETE FROM " + _Definitions + " WHERE [Name] = @Name", "@Name", name);
        }

        private bool OnChanging(string name, bool isRemoval)
        {
            var e = new CustomFieldsDefinitionChangingEventArgs(name, isRemoval);
            CustomFieldsDefinitionChanging?.Invoke(this, e);
            // With no handler subscribed, Cancel stays false and the change goes ahead.
            return !e.Cancel;
        }

        /// <summary>
        /// The row's value of every defined field; empty where it has none.
        /// </summary>
        public Dictionary<string, string> Load(string guid)
        {
            // The left join gives one row per defined field. Values stored under names no longer
            // defined are not returned.
            using (DataTable dt = DALUtils.Inline.GetDataTable(_Context.ConnectionProvider,
                "SELECT d.[Name], IFNULL(v.[Value], '') AS [Value] FROM " + _Definitions + " d LEFT JOIN " + _Values + " v ON v.[Name] = d.[Name] AND v.[ID] = @Guid",
                "@Guid", guid))
            {
                // A name appearing twice in the result makes ToDictionary throw.
                return dt.Rows.Cast<DataRow>().ToDictionary(r => r["Name"].ToString(), r => r["Value"].ToString());
            }
        }

        public void Save(string guid, IDictionary<string, string> values)
        {
            using (var connection = _Context.ConnectionProvider.CreateConnection(true))
            {
                connection.Open();
                using (var transaction = connection.BeginTransaction())
                {
                    // The record's old values are removed first, so the stored set becomes exactly
                    // the dictionary; an empty one leaves the record with none.
                    DALUtils.Inline.ExecuteNonQuery(transaction, "DELETE FROM " + _Values + " WHERE [ID] = @Guid", "@Guid", guid);
                    foreach (var value in values)
                        DALUtils.Inline.ExecuteNonQuery(transaction, "INSERT INTO " + _Values + " ([ID], [Name], [Value]) VALUES (@Guid, @Name, @Value)",
                            "@Guid", guid, "@Name", value.Key, "@Value", value.Value ?? "");
                    transaction.Commit();
                }
            }
        }
    }
}
