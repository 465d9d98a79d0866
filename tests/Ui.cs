using System.Reflection;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests;

/// <summary>
/// Drives forms as a user would: through their controls, menu items and the handlers the
/// designer wired, pumping the message loop until the expected state arrives.
/// </summary>
static class Ui
{
    const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    public static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, All)!.GetValue(o);

    public static object? Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, All)!.Invoke(o, args);

    public static MouseEventArgs Mouse(MouseButtons button, Point at = default, int clicks = 1) => new(button, clicks, at.X, at.Y, 0);

    /// <summary>A click on a control's face, as the control raises it to its owners.</summary>
    public static void Click(Control c, MouseButtons button = MouseButtons.Left) => Call(c, "OnMouseClick", Mouse(button));

    public static void Key(Control c, Keys keys) => Call(c, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(keys));

    public static bool Pump(Func<bool> until, int ms = 3000)
    {
        var end = DateTime.Now.AddMilliseconds(ms);
        while (!until() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return until();
    }

    /// <summary>Runs check on the first shown form of type T (and title) once a loop shows it.</summary>
    public static void WhenShown<T>(Action<T> check, string? title = null) where T : Form
    {
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (_, _) =>
        {
            if (Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (title == null || f.Text == title)) is { } form)
            {
                timer.Dispose();
                check(form);
            }
        };
        timer.Start();
    }

    /// <summary>
    /// Puts a recording xdg-open first on PATH; returns the file it writes each address to.
    /// </summary>
    public static string RecordXdgOpen()
    {
        var dir = Path.Combine(Path.GetTempPath(), "xdg-open-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        var log = Path.Combine(dir, "opened");
        File.WriteAllText(Path.Combine(dir, "xdg-open"), $"#!/bin/sh\necho \"$1\" >> '{log}'\n");
        System.Diagnostics.Process.Start("chmod", $"+x '{dir}/xdg-open'")!.WaitForExit();
        Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));
        return log;
    }
}
