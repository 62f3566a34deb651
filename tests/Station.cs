using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Multimedia_Win.Tests
{
    /// <summary>
    /// Each test runs in a folder of its own holding SetDefault.txt (the shipped file with the
    /// test's own keys), as the program runs from a folder that holds it.
    /// </summary>
    public abstract class Station : IDisposable
    {
        protected static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd");
        readonly string home = Environment.CurrentDirectory;

        protected Station(params string[] settings)
        {
            string folder = Path.Combine(Path.GetTempPath(), "station-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var lines = File.ReadAllLines(Path.Combine(home, "SetDefault.txt")).ToList();
            foreach (string setting in settings)
            {
                lines.RemoveAll(l => l.Split('|')[0] == setting.Split('|')[0]);
                lines.Add(setting);
            }
            File.WriteAllLines(Path.Combine(folder, "SetDefault.txt"), lines);
            Environment.CurrentDirectory = folder;
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Application.DoEvents();
            Environment.CurrentDirectory = home;
        }

        protected static T Shown<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        protected static T Member<T>(object owner, string name)
        {
            var type = owner.GetType();
            while (type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) == null)
                type = type.BaseType;
            return (T)type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        protected static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        /// <summary>Closes the MessageBox that the action opens, once it shows.</summary>
        protected static void ClosingMessageBox(Action action)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Text == "提示").ToList())
                    form.Close();
            };
            timer.Start();
            action();
            timer.Dispose();
        }

        protected static void Sql(string statement, params object[] values)
        {
            using (var connection = new SqlConnection("server = 127.0.0.1; database = NumberM; UID = sa; PWD = NumberM"))
            {
                connection.Open();
                var command = new SqlCommand(statement, connection);
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@P" + i, values[i]);
                command.ExecuteNonQuery();
            }
        }

        protected static List<object[]> Rows(string query, params object[] values)
        {
            using (var connection = new SqlConnection("server = 127.0.0.1; database = NumberM; UID = sa; PWD = NumberM"))
            {
                connection.Open();
                var command = new SqlCommand(query, connection);
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@P" + i, values[i]);
                var rows = new List<object[]>();
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                return rows;
            }
        }

        /// <summary>A waiting ticket of today, taken at the given time.</summary>
        protected static void Ticket(string project, int number, string time)
        {
            Sql("INSERT INTO RUN_GETRECORD (NP_ID, SNUMBER, GET_DATE, GET_TIME, USE_CODE) VALUES (@P0, @P1, @P2, @P3, 0)", project, number, Today, time);
        }
    }
}
