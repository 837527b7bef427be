/*
 * Tests adding rows to the zaiko table through a typed table adapter, with NUnit. Fixture setup
 * creates one adapter and one TransactionScope for all tests, and teardown disposes that scope.
 * Each test fills a table to count rows, adds a row, calls Update, rereads with GetData and
 * compares counts. The second test expects ArgumentException.
 */
using System;
using System.Linq;
using NUnit.Framework;
using System.Transactions;//★using句追加★


//テストコードです
namespace DBaccesstest
{
    /// <summary>
    /// Fixture-level setup and teardown run once around all the tests. Both tests therefore share
    /// one adapter and one open transaction, and a row inserted by one test stays visible to the
    /// other until teardown.
    /// </summary>
    [TestFixture]
    public class testcode
    {
        private DBaccess.DBaccessDataSetTableAdapters.zaikoTableTableAdapter zaikoAdapter;
        /// <summary>
        /// Teardown disposes this scope without ever calling Complete, so the scope ends
        /// uncompleted and the work enlisted in it is rolled back.
        /// </summary>
        private TransactionScope transactionScope;

        /// <summary>
        /// テストの初期化
        /// </summary>
        [TestFixtureSetUp]
        public void テスト初期化()
        {
            //★下の４行がトランザクション実施に必要なコード★

            //データベース接続オブジェクトを生成
            // （ポイントになるのでデータベースを変更）
            this.zaikoAdapter = new DBaccess.DBaccessDataSetTableAdapters.zaikoTableTableAdapter();
            // Every Fill, Update and GetData call in both tests goes through this connection.
            this.zaikoAdapter.ConnectionString = @"Data Source=localhost;Initial Catalog=sampleDB;User ID=sa;Password=<password>;";
            //トランザクションを開始
            this.transactionScope = new TransactionScope();
        }


        /// <summary>
        /// テストの後処理
        /// </summary>
        [TestFixtureTearDown]
        public void テスト後処理()
        {
            //トランザクションを破棄（ロールバック）
            this.transactionScope.Dispose();
        }

        /// <summary>
        /// 正常処理のテストメソッド
        /// </summary>
        [Test]
        public void データ追加テスト()
        {
            //追加前のテーブルの行数
            int beforRows;

            //データを取得
            DBaccess.DBaccessDataSet.zaikoTableDataTable MyTable = new DBaccess.DBaccessDataSet.zaikoTableDataTable();

            //DBに接続
            zaikoAdapter.Fill(MyTable);

            //テーブルの行数を取得
            beforRows = MyTable.Rows.Count;

            //テーブルに行を追加
            DBaccess.DBaccessDataSet.zaikoTableRow w_row = (DBaccess.DBaccessDataSet.zaikoTableRow)MyTable.NewRow();
            // If 5 rows were read before this insert, Update followed by GetData must return 6
            // rows for the assertion to hold.
            w_row.syohinID = 1001;
            w_row.syohinName = "りんご";
            w_row.zaiko = 100;
            MyTable.Rows.Add(w_row);

            //DBを更新
            zaikoAdapter.Update(MyTable);

            //もう一度テーブルの行数を取得
            DBaccess.DBaccessDataSet.zaikoTableDataTable checkTable = zaikoAdapter.GetData();

            //テストコード
            Assert.AreEqual(beforRows + 1, checkTable.Rows.Count);
        }


        /// <summary>
        /// 例外処理のテストメソッド
        /// </summary>
        /// <remarks>
        /// 在庫数がマイナス（テーブル内のConstraintで設定した制約条件）なので、
        /// データを追加できない。
        /// 例外処理のテストメソッド
        /// </remarks>
        [ExpectedException(typeof(ArgumentException))]
        [Test]
        public void 例外データ追加テスト()
        {
            //追加前のテーブルの行数
            int beforRows;

            //データを取得
            DBaccess.DBaccessDataSet.zaikoTableDataTable MyTable = new DBaccess.DBaccessDataSet.zaikoTableDataTable();

            //DBに接続
            zaikoAdapter.Fill(MyTable);

            //テーブルの行数を取得
            beforRows = MyTable.Rows.Count;

            //テーブルに行を追加
            DBaccess.DBaccessDataSet.zaikoTableRow w_row = (DBaccess.DBaccessDataSet.zaikoTableRow)MyTable.NewRow();
            w_row.syohinID = 1002;
            w_row.syohinName = "みかん";
            // The test passes only if some call in this method throws ArgumentException. If none
            // does, NUnit fails it, so the closing assertion's outcome does not decide the result.
            w_row.zaiko = -50;
            MyTable.Rows.Add(w_row);

            //DBを更新
            zaikoAdapter.Update(MyTable);

            //もう一度テーブルの行数を取得
            DBaccess.DBaccessDataSet.zaikoTableDataTable checkTable = zaikoAdapter.GetData();

            //テストコード
            Assert.AreEqual(beforRows + 1, checkTable.Rows.Count);

        }
    }
}
