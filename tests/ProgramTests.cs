using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.SmallBasic.Library;
using Xunit;

/// <summary>
/// Runs the program as Main does, on a thread of its own. Its state is static, so the tests that
/// start it stay in this one class and never run at once.
/// </summary>
public class ProgramTests : IDisposable
{
    private readonly Thread program = new Thread(_SmallBasicProgram._Main) { IsBackground = true };
    private Form window;

    [Fact]
    public void MainOpensTheWindowAndReturnsWhenItIsClosed()
    {
        Start();
        Assert.Equal("Табулирование функции n= x^2 на интервале", Run(() => window.Text));
        Assert.Equal("360x360", Run(() => window.ClientSize.Width + "x" + window.ClientSize.Height));
        Assert.Equal(3, Run(() => window.Controls.OfType<TextBox>().Count()));
        Assert.Equal("ок", Run(() => window.Controls.OfType<Button>().Single().Text));
        Assert.Equal(new[] { "Левая граница", "Правая граница", "Шаг" }, GraphicsWindow.Drawn.Select(text => text.Text));
        Close();
    }

    [Fact]
    public void ClickTabulatesTheSquaresUnderTheHeaderAndTheNextClickBelow()
    {
        Start();
        Click("1", "2", "0.5");
        Assert.Contains((255f, 15f, 135f, "x"), GraphicsWindow.Drawn);
        Assert.Contains((310f, 15f, 135f, "n=x^2"), GraphicsWindow.Drawn);
        Assert.Equal(new[] { "1", "1.5", "2" }, Column(255));
        Assert.Equal(new[] { "1", "2.25", "4" }, Column(320));
        Click("1.23", "1.23", "1");
        Assert.Equal(new[] { "1", "2.25", "4", "1.51" }, Column(320));
        Close();
    }

    [Fact]
    public void StepSignSetsTheDirection()
    {
        Start();
        Click("2", "1", "-0.5");
        Assert.Equal(new[] { "2", "1.5", "1" }, Column(255));
        Click("2", "1", "0.5");
        Assert.Equal(3, Column(255).Length);
        Click("1", "2", "0");
        Assert.Equal(new[] { "2", "1.5", "1", "1" }, Column(255));
        Close();
    }

    /// <summary>Starts the program and waits until it is in its message loop, its setup done.</summary>
    private void Start()
    {
        program.Start();
        do
        {
            Thread.Sleep(50);
            window = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
        }
        while (window == null || !Run(() => Application.MessageLoop));
    }

    private void Close()
    {
        Dispose();
        Assert.True(program.Join(10000));
    }

    public void Dispose()
    {
        if (window != null && !window.IsDisposed)
        {
            Run(() => { window.Close(); return 0; });
        }
    }

    /// <summary>Runs the action on the program's thread, failing where the program hangs.</summary>
    private T Run<T>(Func<T> action)
    {
        var call = window.BeginInvoke(action);
        Assert.True(call.AsyncWaitHandle.WaitOne(10000));
        return (T)window.EndInvoke(call);
    }

    private void Click(string left, string right, string step) => Run(() =>
    {
        var boxes = window.Controls.OfType<TextBox>().ToArray();
        boxes[0].Text = left;
        boxes[1].Text = right;
        boxes[2].Text = step;
        window.Controls.OfType<Button>().Single().PerformClick();
        return 0;
    });

    /// <summary>The texts drawn in one column of the table's rows, from the top down, one line a row.</summary>
    private static string[] Column(float x) => GraphicsWindow.Drawn.Where(text => text.X == x && text.Y > 25)
        .GroupBy(text => text.Y).OrderBy(row => row.Key).Select(row => string.Join(" ", row.Select(text => text.Text))).ToArray();
}
