/*
 * Stores price-ranking records in a SQLite table called AdjustInfo_PC, keyed by Winfoid, and
 * handles inserting, deleting, looking up and pruning them. The constructor takes a shared
 * SqliteDB handle and creates the table and its index right away, so every later method can assume
 * the table exists. Each record maps to one row: the word id, one right-side rank and eight
 * left-side ranks. The list methods wrap their statements in one transaction and roll back if a
 * statement fails. Every error is rethrown, so a boolean result of true only means no exception
 * occurred.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using CommonUtility;
using Sqlite;

namespace AdjustInfo
{
    class AdjustInfo_PC
    {
        /// <summary>
        /// Database handle supplied by the caller. Every query in this class runs through it,
        /// including the BEGIN, COMMIT and ROLLBACK statements.
        /// </summary>
        private SqliteDB sdb;

        private SQLiteDataReader sdr;

        /// <summary>
        /// Column order matters here because the REPLACE statements below insert values by
        /// position, not by column name. Winfoid is the primary key, so each word id has at most
        /// one row.
        /// </summary>
        private string create =
            @"CREATE TABLE IF NOT EXISTS AdjustInfo_PC(Winfoid VARCHAR(100) PRIMARY KEY,RightFirstRank VARCHAR(1000),FirstRank VARCHAR(1000),SecondRank VARCHAR(1000),ThirdRank VARCHAR(1000),FourthRank VARCHAR(1000),FifthRank VARCHAR(1000),SixthRank VARCHAR(1000),SeventhRank VARCHAR(1000),EighthRank VARCHAR(1000))";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_sdb"></param>
        public AdjustInfo_PC(ref SqliteDB _sdb)
        {
            sdb = _sdb;
            // The table is created during construction so that the insert, delete and query
            // methods never run against a missing table.
            createTables();
        }

        /// <summary>
        /// 创建数据表
        /// </summary>
        public void createTables()
        {
            // Both statements use IF NOT EXISTS, so building several instances on the same
            // database is harmless. A failure in CREATE TABLE propagates unchanged; only a failure
            // in the index statement is replaced by the generic exception below.
            sdb.ExecuteNonQuery(create);
            try
            {
                sdb.ExecuteNonQuery("CREATE INDEX IF NOT EXISTS testtable_idx ON AdjustInfo_PC(Winfoid)");
            }
            catch
            {
                throw new Exception("WordInfo数据表创建期间发生错误");
            }
        }

        /// <summary>
        /// 插入一条PC记录
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        public bool insertPCRecordPrice(PCRecordPrice record)
        {
            bool execFlg = false;
            string SQL = "";
            try
            {
                // REPLACE deletes any existing row with the same Winfoid and then inserts the new
                // one. Inserting id "A" twice leaves one row holding the second call's values.
                // _RightFirst goes to RightFirstRank, and _LeftFirst through _LeftEighth go to
                // FirstRank through EighthRank.
                SQL = "REPLACE INTO AdjustInfo_PC VALUES('" + CommMethod.SQLColumnString(record._WordId) + "'" + ",'" + CommMethod.SQLColumnString(record._RightFirst) + "'"
                    + ",'" + CommMethod.SQLColumnString(record._LeftFirst) + "','" + CommMethod.SQLColumnString(record._LeftSecond) + "','" + CommMethod.SQLColumnString(record._LeftThird) + "','"
                    + CommMethod.SQLColumnString(record._LeftFourth) + "','" + CommMethod.SQLColumnString(record._LeftFifth) + "','"
                    + CommMethod.SQLColumnString(record._LeftSixth) + "','" + CommMethod.SQLColumnString(record._LeftSeventh) + "','" + CommMethod.SQLColumnString(record._LeftEighth) + "')";
                sdb.ExecuteNonQuery(SQL);
                // This point is reached only if the statement did not throw. The method therefore
                // returns true or throws, and never returns false.
                execFlg = true;
            }
            catch
            {
                throw;
            }
            return execFlg;
        }

        /// <summary>
        /// 以列表为单位插入PC记录
        /// </summary>
        /// <param name="records"></param>
        /// <returns></returns>
        public bool insertPCRecordPriceList(List<PCRecordPrice> records)
        {
            bool execFlg = false;
            string SQL = "";
            try
            {
                // All rows are written inside one transaction: either every record is committed
                // or, on the first failure, none are. An empty list just runs BEGIN followed by
                // COMMIT. Duplicate ids within the list resolve to the last record with that id.
                sdb.ExecuteNonQuery("BEGIN TRANSACTION");
                records.ForEach(x =>
                {
                    SQL = "REPLACE INTO AdjustInfo_PC VALUES('" + CommMethod.SQLColumnString(x._WordId) + ""
                    + "','" + CommMethod.SQLColumnString(x._RightFirst) + "'"
                    + ",'" + CommMethod.SQLColumnString(x._LeftFirst) + "','" + CommMethod.SQLColumnString(x._LeftSecond) + "','" + CommMethod.SQLColumnString(x._LeftThird) + "','"
                    + CommMethod.SQLColumnString(x._LeftFourth) + "','" + CommMethod.SQLColumnString(x._LeftFifth) + "','"
                    + CommMethod.SQLColumnString(x._LeftSixth) + "','" + CommMethod.SQLColumnString(x._LeftSeventh) + "','" + CommMethod.SQLColumnString(x._LeftEighth) + "')";
                    sdb.ExecuteNonQuery(SQL);
                });
                sdb.ExecuteNonQuery("COMMIT TRANSACTION");
                execFlg = true;
            }
            catch
            {
                // The rollback runs before the original exception is rethrown. If ROLLBACK itself
                // throws, that new exception is the one the caller sees.
                sdb.ExecuteNonQuery("ROLLBACK");
                throw;
            }
            return execFlg;
        }


        /// <summary> 
        /// 删除AdjustInfo_PC表数据 
        /// </summary> 
        /// <param name="Id">编号</param> 
        /// <returns> </returns> 
        public bool deletePCRecordByWordId(String Id)
        {
            bool execFlg = false;
            string SQL = "";
            try
            {
                // Deleting an id that has no row affects nothing and still returns true.
                SQL = "DELETE FROM AdjustInfo_PC WHERE Winfoid='" + CommMethod.SQLColumnString(Id) + "'";
                sdb.ExecuteNonQuery(SQL);
                execFlg = true;
            }
            catch
            {
                throw;
            }
            return execFlg;
        }

        /// <summary>
        /// 以列表为单位删除PC记录
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public bool deletePCRecordByWordIdList(List<string> Ids)
        {
            bool execFlg = false;
            string SQL = "";
            try
            {
                sdb.ExecuteNonQuery("BEGIN TRANSACTION");
                // Duplicate ids in the list are harmless, because the second delete finds no row
                // to remove.
                Ids.ForEach(x =>
                {
                    SQL = "DELETE FROM AdjustInfo_PC WHERE Winfoid='" + CommMethod.SQLColumnString(x) + "'";
                    sdb.ExecuteNonQuery(SQL);
                });
                sdb.ExecuteNonQuery("COMMIT TRANSACTION");
                execFlg = true;
            }
            catch
            {
                sdb.ExecuteNonQuery("ROLLBACK");
                throw;
            }
            return execFlg;
        }


        /// <summary>
        /// Fills the caller's record from the row whose Winfoid matches. Because Winfoid is the
        /// primary key, the loop runs at most once. If no row matches, the record is left unchanged
        /// and the method still returns true, so callers cannot tell a hit from a miss by the
        /// return value.
        /// </summary>
        public bool queryPCRecordByWordId(string Id, ref PCRecordPrice record)
        {
            bool execFlg = false;
            string SQL = "";
            try
            {
                SQL = "SELECT * FROM AdjustInfo_PC WHERE Winfoid='" + CommMethod.SQLColumnString(Id) + "'";
                SQLiteDataReader sd = sdb.ExecuteReader(SQL);
                while (sd.Read())
                {
                    // For a NULL column, ToString on DBNull gives an empty string.
                    record._WordId = sd["Winfoid"].ToString();
                    record._RightFirst = sd["RightFirstRank"].ToString();
                    record._LeftFirst = sd["FirstRank"].ToString();
                    record._LeftSecond = sd["SecondRank"].ToString();
                    record._LeftThird = sd["ThirdRank"].ToString();
                    record._LeftFourth = sd["FourthRank"].ToString();
                    record._LeftFifth = sd["FifthRank"].ToString();
                    record._LeftSixth = sd["SixthRank"].ToString();
                    record._LeftSeventh = sd["SeventhRank"].ToString();
                    record._LeftEighth = sd["EighthRank"].ToString();
                }
                execFlg = true;

            }
            catch
            {
                throw;
            }
            return execFlg;
        }

        public bool queryPCRecordByWordIds(List<string> Ids, ref List<PCRecordPrice> records)
        {
            bool execFlg = false;
            try
            {
                execFlg = true;

            }
            catch
            {
                throw;
            }
            return execFlg;
        }

        //删除无效的当前已登陆ID
        //----------无效条件
        //1.不属于WordInfo表的语句
        //AdjustInfo_PC.Winfoid NOT IN (SELECT WordInfo.Winfoid FROM WordInfo)
        public bool deleteRecordWordNotExistsByWord()
        {
            // Removes every row whose Winfoid does not appear in the WordInfo table. WordInfo must
            // exist in the same database, or the statement fails and the exception is rethrown.
            String sql = String.Format(@"DELETE FROM AdjustInfo_PC WHERE AdjustInfo_PC.Winfoid NOT IN (SELECT WordInfo.Winfoid FROM WordInfo)");
            try
            {
                sdb.ExecuteReader(sql);
                return true;
            }
            catch
            {
                throw;
            }
        }



    }
}
