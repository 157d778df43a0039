using System.Data.SQLite;
using System.Windows.Forms;

namespace xnoter
{
    /// <summary>
    /// The tables of xnoter.db. Text columns hold TripleDES text, except Section, Bin and the
    /// reminder slot's 'null'.
    /// </summary>
    public static class Database
    {
        /// <summary>
        /// Creates the missing tables and the reminder slot (tasks row 0, Title 'null'), leaving
        /// existing ones and their rows as they are. Errors go to the caller.
        /// </summary>
        public static void EnsureSchema()
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Application.StartupPath + "\\xnoter.db;Version=3;"))
            {
                conn.Open();
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = "create table if not exists notes (ID INTEGER PRIMARY KEY AUTOINCREMENT, Title TEXT, Notes TEXT, Date TEXT, Last_Access TEXT, Section TEXT);" +
                                  "create table if not exists bin (Title TEXT, Bin TEXT);" +
                                  "create table if not exists trash (ID INTEGER PRIMARY KEY AUTOINCREMENT, Title TEXT, Notes TEXT, Date TEXT, Last_Access TEXT, Section TEXT);" +
                                  "create table if not exists tasks (ID INTEGER PRIMARY KEY, Title TEXT, Details TEXT, Date TEXT);" +
                                  "create table if not exists sec_questions (ID INTEGER PRIMARY KEY AUTOINCREMENT, Question TEXT, Answer TEXT);" +
                                  "insert or ignore into tasks (ID, Title) values (@id, @title);";
                cmd.Parameters.AddWithValue("@id", 0);
                cmd.Parameters.AddWithValue("@title", "null");
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
        }
    }
}
