/*
 * Gives each test its own working folder with a SetDefault.txt built from the shipped file plus
 * the test's keys. It seeds and reads the NumberM database with parameters named @P0, @P1 by
 * position. Forms are shown and pumped through the message loop, private fields and handlers are
 * reached by reflection, and modal boxes are closed by title from a timer. Dispose closes every
 * open form and returns to the starting folder.
 */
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
        /// <summary>
        /// Fixed when the type first loads, in the same yyyy-MM-dd form Ticket writes to GET_DATE.
        /// </summary>
        protected static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd");
        /// <summary>
        /// The folder holding the shipped SetDefault.txt; Dispose returns to it.
        /// </summary>
        readonly string home = Environment.CurrentDirectory;

        /// <summary>
        /// Kept for the instance's lifetime, so keys from earlier Use calls stay unless replaced.
        /// </summary>
        List<string> lines;

        protected Station(params string[] settings)
        {
            lines = File.ReadAllLines(Path.Combine(home, "SetDefault.txt")).ToList();
            Use(settings);
        }

        /// <summary>
        /// Moves to a new folder whose SetDefault.txt also has these keys.
        /// </summary>
        protected void Use(params string[] settings)
        {
            // A new GUID-named folder each call keeps files saved by one step away from the next.
            string folder = Path.Combine(Path.GetTempPath(), "station-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string setting in settings)
            {
                // Keys compare on the text before the first '|'; "BUTTONNUMBER|5" removes
                // "BUTTONNUMBER|6", and the new line goes at the end.
                lines.RemoveAll(l => l.Split('|')[0] == setting.Split('|')[0]);
                lines.Add(setting);
            }
            File.WriteAllLines(Path.Combine(folder, "SetDefault.txt"), lines);
            // Forms created after this read the new folder's files.
            Environment.CurrentDirectory = folder;
        }

        public void Dispose()
        {
            // ToList copies the list first, because disposing a form removes it from OpenForms
            // during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Application.DoEvents();
            Environment.CurrentDirectory = home;
        }

        protected static T Shown<T>(T form) where T : Form
        {
            form.Show();
            // DoEvents lets the form's load and show handlers run, so windows they open exist
            // before any assertion.
            Application.DoEvents();
            return form;
        }

        protected static T Member<T>(object owner, string name)
        {
            var type = owner.GetType();
            // Walks up the base types so fields declared on a base form are found; an unknown name
            // ends in a NullReferenceException once BaseType is null.
            while (type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) == null)
                type = type.BaseType;
            return (T)type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        protected static void Call(object owner, string method, params object[] args)
        {
            // Finds only non-public instance methods, such as timer handlers called with (sender,
            // e).
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        /// <summary>Closes the modal window with this title (a MessageBox, a dialog) once it shows.</summary>
        protected static int Closing(string title, Action action)
        {
            int closed = 0;
            // A Windows Forms timer ticks on the UI thread, and that message loop keeps running
            // inside a modal dialog. So the tick can close the dialog that action is blocked on.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Text == title).ToList())
                {
                    form.Close();
                    closed++;
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            return closed;
        }

        protected static void Sql(string statement, params object[] values)
        {
            using (var connection = new SqlConnection("server = 127.0.0.1; database = NumberM; UID = sa; PWD = NumberM"))
            {
                connection.Open();
                var command = new SqlCommand(statement, connection);
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@P" + i, values[i] ?? DBNull.Value);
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
                        // GetValues fills the row in column order, with DBNull.Value for null
                        // columns.
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                return rows;
            }
        }

        /// <summary>Empties the database and gives it three projects and the board kinds.</summary>
        protected static void Reset()
        {
            // Leaves these four tables holding only the rows inserted below.
            Sql("DELETE FROM RUN_GETRECORD; DELETE FROM BS_DISPLAYSET; DELETE FROM BS_ARGUMENT_DETAIL; DELETE FROM BS_NUMBERPROJECT");
            Sql("INSERT INTO BS_NUMBERPROJECT (NP_ID, NP_NAME) VALUES ('A000000001', N'掛號'), ('A000000002', N'批價'), ('A000000003', N'領藥')");
            Sql("INSERT INTO BS_ARGUMENT_DETAIL (QKIND, QNO, CONDITION01, CONDITION02) VALUES ('PANEL_KIND', '01', 'BoardDisplay01', NULL), ('PANEL_KIND', '03', 'BoardDisplay02', NULL), ('SYSTEMSET', '02', NULL, 'BackGround.png')");
        }

        protected static void Panel(string panelNo, string showKind, string panelKind, string project, string anumber, bool support = false, string supportIds = null)
        {
            // With the defaults, SUPPORT_CODE is false and SUPPORT_NPID is stored as NULL.
            Sql("INSERT INTO BS_DISPLAYSET (PANEL_NO, SHOW_KIND, PANEL_KIND, NPID, USE_UID, ANUMBER, SUPPORT_CODE, SUPPORT_NPID) VALUES (@P0, @P1, @P2, @P3, N'王小明', @P4, @P5, @P6)",
                panelNo, showKind, panelKind, project, anumber, support, supportIds);
        }

        /// <summary>A waiting ticket of today, taken at the given time.</summary>
        protected static void Ticket(string project, int number, string time)
        {
            // The time string sorts tickets in queries ordered by GET_TIME.
            Sql("INSERT INTO RUN_GETRECORD (NP_ID, SNUMBER, GET_DATE, GET_TIME, USE_CODE) VALUES (@P0, @P1, @P2, @P3, 0)", project, number, Today, time);
        }
    }
}
