using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DRADAVAN;

namespace CalveTix.Tests
{
    /// <summary>
    /// Builds LogEdit_Form as Program does, with its settings pointed at a fresh copy of the shipped
    /// CalveTix.ini and Data/ (the test runner, not CalveTix.exe, is the executable here).
    /// </summary>
    public sealed class FormHarness : IDisposable
    {
        public const string Callsign = "N0CALL";
        public LogEdit_Form Form;
        public string Dir;

        public static FormHarness Start(Action<IniConfigFile> configure = null)
        {
            FormHarness h = new FormHarness { Dir = NewFolder() };
            h.Form = new LogEdit_Form();
            Globals.ConfigFileDirectory = h.Dir;
            Globals.ConfigFile = new IniConfigFile(Path.Combine(h.Dir, "CalveTix.ini"));
            Globals.HelpFile = new HTML_HelpFile(Path.Combine(h.Dir, "CalveTix.htm"));
            Globals.ConfigFile.SetParameter("BehaviorModes", "Current_HAM_Callsign", Callsign);
            if (configure != null) configure(Globals.ConfigFile);
            h.Form.Show();
            h.Pump(200);
            return h;
        }

        /// <summary>A folder holding a copy of the shipped settings and data files.</summary>
        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "calvetix_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            string from = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(dir, "Data"));
            File.Copy(Path.Combine(from, "CalveTix.ini"), Path.Combine(dir, "CalveTix.ini"));
            foreach (string f in Directory.GetFiles(Path.Combine(from, "Data")))
                File.Copy(f, Path.Combine(dir, "Data", Path.GetFileName(f)));
            return dir;
        }

        public T Get<T>(string name)
        {
            for (Type t = Form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(Form);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>Invokes a method of the form; ref arguments come back in args.</summary>
        public object Call(string name, params object[] args)
        {
            for (Type t = Form.GetType(); t != null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == args.Length)
                    {
                        try { return m.Invoke(Form, args); }
                        catch (TargetInvocationException e) { throw e.InnerException; }
                    }
            throw new MissingMethodException(name);
        }

        /// <summary>The text a control shows.</summary>
        public string Text(string name) { return Get<Control>(name).Text; }

        /// <summary>What typing into a field does: its text, and Modified.</summary>
        public void Type(string name, string text)
        {
            TextBox t = Get<TextBox>(name);
            t.Text = text;
            t.Modified = true;
        }

        /// <summary>Clicks a button as a user does: its tab page is brought up first, and it must be enabled.</summary>
        public void Click(string buttonName)
        {
            Button b = Get<Button>(buttonName);
            for (Control c = b.Parent; c != null; c = c.Parent)
                if (c is TabPage) Get<TabControl>("TAB_Control").SelectedTab = (TabPage)c;
            Pump(20);
            if (!b.CanSelect) throw new InvalidOperationException(buttonName + " can't be clicked now");
            b.PerformClick();
            Pump(50);
        }

        public void Pump(int ms = 0)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do { Application.DoEvents(); Thread.Sleep(5); } while (DateTime.Now < end);
        }

        public bool WaitFor(Func<bool> condition, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Pump(20);
            }
            return true;
        }

        /// <summary>Copies the shipped HRD5 template into Dir and makes it the current log.</summary>
        public string NewLog()
        {
            string path = Path.Combine(Dir, "test.mdb");
            File.Copy(Dir + Globals.ConfigFile.GetParameter("Files", "EmptyDatabaseHRD5").Replace('\\', '/'), path, true);
            Globals.ConfigFile.SetParameter("Files", "LOG_" + Callsign, path);
            Call("ShowCurrentDatabaseFilename");
            return path;
        }

        /// <summary>The QSOs that the log file holds.</summary>
        public static DataRow[] SavedQsos(string log)
        {
            DataSet saved = new DataSet();
            string result = "";
            Adapter.Load_DataSet_From_Database_Using_Query(ref result, ref saved, log, "SELECT * FROM TABLE_HRD_CONTACTS_V01");
            return saved.Tables[0].Rows.Cast<DataRow>().ToArray();
        }

        public void OpenLog()
        {
            Call("B_OpenDB_Click", null, EventArgs.Empty);
            Pump(50);
        }

        public void Dispose()
        {
            Call("SystemShutdown");
            Form.Dispose();
            Pump(50);
        }
    }
}
