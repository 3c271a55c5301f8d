using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Renrorio;
using StandInController;
using vFactory;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace vFactory.Tests
{
    /// <summary>
    /// Drives the program's modal dialogs from a test, as a user would: a timer running inside
    /// the dialog's loop hands each newly shown modal form to the test.
    /// </summary>
    static class Ui
    {
        public static void withDialogs(Action act, params Action<Form>[] onDialogs)
        {
            Queue<Action<Form>> handlers = new Queue<Action<Form>>(onDialogs);
            HashSet<Form> seen = new HashSet<Form>();
            foreach (Form f in Application.OpenForms)
                seen.Add(f);
            Exception failure = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!f.Visible || seen.Contains(f))
                        continue;
                    seen.Add(f);
                    Action<Form> handler = handlers.Count > 0 ? handlers.Dequeue() : (Action<Form>)(g => g.Close());
                    // Run after this tick returns, so that a dialog the handler opens is handled too.
                    f.BeginInvoke(new Action(() =>
                    {
                        try { handler(f); }
                        catch (Exception ex) { failure = failure ?? ex; f.Close(); }
                    }));
                    return;
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (failure != null)
                throw new Exception("in a dialog: " + failure.Message, failure);
            Assert.Empty(handlers);
        }

        public static T field<T>(object o, string sName)
        {
            return (T)o.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static object call(object o, string sMethod, params object[] args)
        {
            return o.GetType().GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        public static tagPicker picker(Form f, string sName)
        {
            object o = field<object>(f, sName);
            return o is FactoryTagPicker ftp ? ftp.tagPicker1 : (tagPicker)o;
        }

        public static void type(Form f, string sName, string sText)
        {
            tagPicker tp = picker(f, sName);
            tp.cb.Text = sText;
            tp.adjustErrorStatus();
        }

        public static void press(Form f, string sPanel)
        {
            OKCancelHelp och = find<OKCancelHelp>(f);
            och.GetType().GetMethod(sPanel + "_MouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(och, new object[] { och, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        /// <summary>
        /// The text of a message box (Mono's MessageBoxForm draws it itself).
        /// </summary>
        public static string message(Form f)
        {
            return field<string>(f, "msgbox_text");
        }

        /// <summary>
        /// Clicks (twice for a double-click) in a grid cell through the grid's own mouse handling,
        /// which under Mono commits rows and opens cell editors as a user's clicks do.
        /// </summary>
        public static void clickCell(DataGridView grid, int iRow, int iColumn, int iClicks)
        {
            System.Drawing.Rectangle rect = grid.GetCellDisplayRectangle(iColumn, iRow, false);
            for (int i = 1; i <= iClicks; i++)
            {
                MouseEventArgs args = new MouseEventArgs(MouseButtons.Left, i, rect.X + rect.Width / 2, rect.Y + rect.Height / 2, 0);
                call(grid, "OnMouseDown", args);
                call(grid, "OnMouseUp", args);
                call(grid, "OnMouseClick", args);
                if (i == 2)
                    call(grid, "OnMouseDoubleClick", args);
                Application.DoEvents();
            }
        }

        public static void ok(Form f) { press(f, "panelOK"); }

        public static void cancel(Form f) { press(f, "panelCancel"); }

        public static T find<T>(Control c) where T : Control
        {
            foreach (Control child in c.Controls)
            {
                if (child is T t)
                    return t;
                T found = find<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }
    }

    /// <summary>
    /// A main window connected to the stand-in controller with its example tag table, which a
    /// test starts on a free loopback port.
    /// </summary>
    class Page : IDisposable
    {
        public const string sTable = @"
Running  Bit    output    0  1  no
Start    Bit    register  2  1  yes
Level    I16    register  3  0  no
Speed    I16    register  4  0  yes
Mode     UI16   register  5  0  yes
Count    I32    register  6  0  no
Temp     Float  register  7  0  no
Setpoint Float  register  8  0  yes";

        public Controller controller = new Controller(sTable);
        public Form1 form1 = new Form1();

        public Page()
        {
            form1.sModuleAddress = "127.0.0.1";
            form1.iModulePort = controller.start(0);
            form1.grid1.Dock = System.Windows.Forms.DockStyle.None;
            form1.grid1.Size = new System.Drawing.Size(600, 400);
            Assert.True(form1.connectController("127.0.0.1"));
        }

        public void Dispose()
        {
            form1.stopRunning();
            controller.stop();
            form1.Dispose();
        }
    }
}
