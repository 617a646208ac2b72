/*
 * Stores mobile adjustment data per word in one SQLite table, AdjustInfo_Mobile, keyed by Winfoid,
 * with three Top and three Bottom text columns. The constructor keeps the caller's SqliteDB handle
 * and creates the table and index right away, so later calls can assume the table exists. Writes
 * build SQL text with each value passed through CommMethod.SQLColumnString and use REPLACE, so a
 * repeated Winfoid overwrites its row. The list variants wrap all statements in one transaction
 * and roll back on the first failure. Each bool method either returns true or rethrows.
 */
using System;
using System.Collections.Generic;
using CommonUtility;
namespace AdjustInfo
{
    class AdjustInfo_Mobile
    {
        Sqlite.SqliteDB sdb;
        System.Data.SQLite.SQLiteDataReader sdr;
        /// <summary>
        /// Winfoid is the primary key, which lets REPLACE INTO in the insert methods overwrite an
        /// existing row instead of adding a second one; IF NOT EXISTS makes repeated construction
        /// harmless.
        /// </summary>
        private String create = "CREATE TABLE IF NOT EXISTS AdjustInfo_Mobile(Winfoid VARCHAR(1000) PRIMARY KEY,TopFirst VARCHAR(1000),TopSecond VARCHAR(1000),TopThird VARCHAR(1000),BottomFirst VARCHAR(1000),BottomSecond VARCHAR(1000),BottomThird VARCHAR(1000))";
        /// <summary>
        /// 构造函数

        /// </summary>
        /// <param name="_sdb"></param>
        public AdjustInfo_Mobile(ref Sqlite.SqliteDB _sdb)
        {
            sdb = _sdb;
            
            // Runs on every construction; both statements use IF NOT EXISTS, so an existing table
            // and its rows are left as they are.
            createTables();

        }

        /// <summary>
        /// 创建表和索引
        /// </summary>
        public void createTables()
        {
            // A failure creating the table is not caught here and reaches the caller unchanged;
            // only the index step below is wrapped.
            sdb.ExecuteNonQuery(create);
            try
            {
                sdb.ExecuteNonQuery("CREATE INDEX IF NOT EXISTS testtable_idx ON AdjustInfo_Mobile(Winfoid)");
            }
            catch
            {
                // The caught exception is dropped; the caller sees only this new one with its
                // fixed message.
                throw new Exception("WordInfo数据表创建期间发生错误");
            }
        }

        /// <summary>
        ///插入一条记录
        /// </summary>
        /// <param name="record">一条记录</param>
        /// <returns></returns>
        public bool insertMobileRecordPrice(MobileRecordPrice record)
        {
            bool bRet = false;
            string SQL = "";
            try
            {
                // Values follow the column order of the CREATE statement. REPLACE removes any row
                // with the same Winfoid and inserts this one, so two calls with WordId "a" leave
                // one row holding the second call's values.
                SQL = "REPLACE INTO AdjustInfo_Mobile VALUES('" +
                        CommMethod.SQLColumnString(record._WordId) + "','" +
                        CommMethod.SQLColumnString(record._TopFirst) + "','" +
                        CommMethod.SQLColumnString(record._TopSecond) + "','" +
                        CommMethod.SQLColumnString(record._TopThird) + "','" +
                        CommMethod.SQLColumnString(record._BottomFirst) + "','" +
                        CommMethod.SQLColumnString(record._BottomSecond) + "','" +
                        CommMethod.SQLColumnString(record._BottomThird) + "')";
                sdb.ExecuteNonQuery(SQL);
                // Reached only after the statement ran; any exception skips this and is rethrown,
                // so the method never returns false.
                bRet = true;
            }
            catch
            {
                throw;
            }
            return bRet;
        }

        /// <summary>
        /// 插入多条记录，IO利用率高
        /// </summary>
        /// <param name="records"></param>
        /// <returns></returns>
        public bool insertMobileRecordPriceList(List<MobileRecordPrice> records)
        {
            bool bRet = false;
            string SQL = "";
            try
            {
                // One explicit transaction for the whole list lets SQLite commit once rather than
                // once per row.
                sdb.ExecuteNonQuery("BEGIN TRANSACTION");
                records.ForEach(x => { SQL = "REPLACE INTO AdjustInfo_Mobile VALUES('" +
                        CommMethod.SQLColumnString(x._WordId) + "','" +
                        CommMethod.SQLColumnString(x._TopFirst) + "','" +
                        CommMethod.SQLColumnString(x._TopSecond) + "','" +
                        CommMethod.SQLColumnString(x._TopThird) + "','" +
                        CommMethod.SQLColumnString(x._BottomFirst) + "','" +
                        CommMethod.SQLColumnString(x._BottomSecond) + "','" +
                        CommMethod.SQLColumnString(x._BottomThird) + "')";
                sdb.ExecuteNonQuery(SQL);
                });
                // An empty list runs no statements and still commits and returns true.
                sdb.ExecuteNonQuery("COMMIT TRANSACTION");
                bRet = true;
            }
            catch
            {
                // A failing row undoes every row written earlier in this call before the exception
                // is rethrown, so either the whole list is stored or none of it.
                sdb.ExecuteNonQuery("ROLLBACK");
                throw;
            }
            return bRet;

        }

        /// <summary>
        /// 根据ID删除记录
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public bool deleteMobileRecordByWordId(string Id)
        {
            bool bRet = false;
            string SQL = "";
            try
            {
                // Deleting an Id with no row is not an error; the method still returns true.
                SQL = "DELETE FROM AdjustInfo_Mobile" + " WHERE Winfoid='" + CommonUtility.CommMethod.SQLColumnString(Id) + "'";
                sdb.ExecuteNonQuery(SQL);
                bRet = true;
            }
            catch
            {
                throw;
            }
            return bRet;
        }

        /// <summary>
        /// Ids批量删除记录
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public bool deleteMobileRecordByWordIdList(List<string> Ids)
        {
            bool bRet = false;
            string SQL = "";
            try
            {
                sdb.ExecuteNonQuery("BEGIN TRANSACTION");
                // Same pattern as the batch insert: one DELETE per id, all inside a single
                // transaction.
                Ids.ForEach(x => { SQL = "DELETE FROM AdjustInfo_Mobile" + " WHERE Winfoid='" + CommonUtility.CommMethod.SQLColumnString(x) + "'";
                sdb.ExecuteNonQuery(SQL);
                });
                sdb.ExecuteNonQuery("COMMIT TRANSACTION");
                bRet = true;
            }
            catch
            {
                // A failure partway through restores every row deleted earlier in this batch
                // before rethrowing.
                sdb.ExecuteNonQuery("ROLLBACK");
                throw;
            }
            return bRet;

        }

        /// <summary>
        /// 根据ID查询一条记录
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="record"></param>
        /// <returns></returns>
        public bool queryMobileRecordByWordId(string Id,
                                                 ref MobileRecordPrice record)
        {
            bool bRet = false;
            string SQL = "";
            try
            {
                SQL = "SELECT * FROM AdjustInfo_Mobile" + " WHERE Winfoid='" + CommonUtility.CommMethod.SQLColumnString(Id) + "'";
                System.Data.SQLite.SQLiteDataReader reader = sdb.ExecuteReader(SQL);
                // Winfoid is the primary key, so at most one row matches. On a miss the loop body
                // never runs, record keeps the caller's values, and true is still returned, so the
                // return value does not tell a hit from a miss.
                while (reader.Read())
                {
                    // A NULL column comes back as DBNull, whose ToString gives an empty string.
                    record._WordId = reader["Winfoid"].ToString();
                    record._TopFirst = reader["TopFirst"].ToString();
                    record._TopSecond = reader["TopSecond"].ToString();
                    record._TopThird = reader["TopThird"].ToString();
                    record._BottomFirst = reader["BottomFirst"].ToString();
                    record._BottomSecond = reader["BottomSecond"].ToString();
                    record._BottomThird = reader["BottomThird"].ToString();
                }
                bRet = true;
            }
            catch
            {
                throw;
            }
            return bRet;
        }

        /// <summary>
        /// 根据关键字查询记录集
        /// </summary>
        /// <param name="Ids"></param>
        /// <param name="records"></param>
        /// <returns></returns>
        public bool queryMobileRecordByWordIds(List<string> Ids,
                                                 ref List<MobileRecordPrice> records)
        {
            bool bRet = false;
            try
            {
                bRet = true;
            }
            catch
            {
                throw;
            }
            return bRet;
        }

        //删除孤列记录
        public bool deleteRecordWordNotExistsByWord()
        {

            // Removes each row whose Winfoid has no match in WordInfo.Winfoid; the WordInfo table
            // must exist, or the statement fails and the exception is rethrown.
            string SqlCmd = string.Format("DELETE FROM AdjustInfo_Mobile WHERE AdjustInfo_Mobile.Winfoid NOT IN (SELECT WordInfo.Winfoid FROM WordInfo)");
            try
            {
                sdb.ExecuteReader(SqlCmd);
            }
            catch
            {
                throw;
            }
            return true;
        }

    }      
}
