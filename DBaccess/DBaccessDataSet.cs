// 在庫テーブル zaikoTable の型付き DataSet と TableAdapter です
// SQL Server の代わりに MariaDB を MySqlConnector で使います（代替）
using System;
using System.Data;
using MySqlConnector;

namespace DBaccess
{
    public class DBaccessDataSet : DataSet
    {
        /// <summary>
        /// 在庫テーブル
        /// </summary>
        public class zaikoTableDataTable : DataTable
        {
            public zaikoTableDataTable() : base("zaikoTable")
            {
                // Columns.Add returns the new column, so syohinID becomes the primary key in the
                // same step; a duplicate syohinID then throws, and Fill refreshes a row with a
                // matching key instead of adding a second one.
                this.PrimaryKey = new[] { this.Columns.Add("syohinID", typeof(int)) };
                this.Columns.Add("syohinName", typeof(string));
                this.Columns.Add("zaiko", typeof(int));
            }

            protected override Type GetRowType()
            {
                return typeof(zaikoTableRow);
            }

            /// <summary>
            /// This override, with GetRowType, makes NewRow and Fill create zaikoTableRow objects,
            /// so the typed properties below can be reached by casting rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new zaikoTableRow(builder);
            }
        }

        /// <summary>
        /// 在庫テーブルの行
        /// </summary>
        public class zaikoTableRow : DataRow
        {
            internal zaikoTableRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int syohinID
            {
                // The cast throws if the cell holds DBNull, for example on a fresh row before a
                // value is set.
                get { return (int)this["syohinID"]; }
                set { this["syohinID"] = value; }
            }

            public string syohinName
            {
                get { return (string)this["syohinName"]; }
                set { this["syohinName"] = value; }
            }

            public int zaiko
            {
                get { return (int)this["zaiko"]; }
                set
                {
                    //在庫数はマイナスにできない（制約条件）
                    if (value < 0)
                    {
                        throw new ArgumentException("在庫数がマイナスです", "zaiko");
                    }
                    this["zaiko"] = value;
                }
            }
        }
    }
}

namespace DBaccess.DBaccessDataSetTableAdapters
{
    /// <summary>
    /// 在庫テーブルの TableAdapter
    /// </summary>
    public class zaikoTableTableAdapter
    {
        /// <summary>
        /// The connection starts with no connection string, so ConnectionString must be set before
        /// Fill or Update.
        /// </summary>
        private readonly MySqlDataAdapter adapter = new MySqlDataAdapter("SELECT syohinID, syohinName, zaiko FROM zaikoTable", new MySqlConnection());

        public zaikoTableTableAdapter()
        {
            //追加・変更・削除のSQLを自動生成
            new MySqlCommandBuilder(this.adapter);
        }

        public string ConnectionString
        {
            get { return this.adapter.SelectCommand.Connection.ConnectionString; }
            set { this.adapter.SelectCommand.Connection.ConnectionString = value; }
        }

        public int Fill(DBaccessDataSet.zaikoTableDataTable dataTable)
        {
            // Fill opens and closes a closed connection itself and returns the number of rows
            // loaded.
            return this.adapter.Fill(dataTable);
        }

        public DBaccessDataSet.zaikoTableDataTable GetData()
        {
            DBaccessDataSet.zaikoTableDataTable dataTable = new DBaccessDataSet.zaikoTableDataTable();
            this.Fill(dataTable);
            return dataTable;
        }

        public int Update(DBaccessDataSet.zaikoTableDataTable dataTable)
        {
            // Sends added, changed and deleted rows and returns how many rows were affected.
            return this.adapter.Update(dataTable);
        }
    }
}
