using System.Data.SQLite;
using System.IO;

namespace Sqlite
{
    /// <summary>
    /// 一个数据库文件的连接：每个文件只开一个连接，由 DBManager 持有。
    /// 值以参数传入：SQL 中的 ? 依次对应 args。
    /// </summary>
    public class SqliteDB
    {
        private SQLiteConnection m_Conn;

        /// <summary>
        /// 打开（不存在时创建）数据库文件
        /// </summary>
        public SqliteDB(string strFile)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(strFile));
            m_Conn = new SQLiteConnection("Data Source=" + strFile);
            m_Conn.Open();
        }

        /// <summary>
        /// 执行不返回行的语句，返回受影响的行数
        /// </summary>
        public int ExecuteNonQuery(string sql, params object[] args)
        {
            lock (this)
            {
                using (SQLiteCommand cmd = CreateCommand(sql, args))
                {
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 执行查询；语句在此执行，读取器由调用者读取
        /// </summary>
        public SQLiteDataReader ExecuteReader(string sql, params object[] args)
        {
            lock (this)
            {
                return CreateCommand(sql, args).ExecuteReader();
            }
        }

        private SQLiteCommand CreateCommand(string sql, object[] args)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, m_Conn);
            foreach (object arg in args)
            {
                cmd.Parameters.Add(new SQLiteParameter { Value = arg });
            }
            return cmd;
        }
    }
}
