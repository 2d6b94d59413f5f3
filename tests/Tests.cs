/*
 * Drives the editor, input and main windows inside the running process. Each test opens a form,
 * reaches its private controls by reflection, presses buttons with PerformClick, and answers any
 * modal window from a timer started beforehand. Editors get a temporary file as their data path,
 * and the tests check both the grid and the file's text. Tests run one at a time, since Answer
 * takes whichever modal form is open last in the whole application.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests
{
    // The separator each saved field is followed by: StringTable.fw(-268985757) of the stand-in.
    private const string Sep = "-268985757";

    private static T Get<T>(object form, string name)
    {
        // A misspelled name makes GetField return null, so the call throws instead of returning a
        // default.
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    private static Form Open(Type type, string path)
    {
        Form form = (Form)Activator.CreateInstance(type);
        // Set before Show, because showing the form raises Load, which reads this path.
        type.GetField("dataFilePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, path);
        form.Show();
        return form;
    }

    private static void Click(object form, string button)
    {
        Get<Button>(form, button).PerformClick();
    }

    /// <summary>Adds a row with the add button and fills it from the given fields.</summary>
    private static void Add(Form form, string fields)
    {
        Click(form, "button1");
        DataGridView grid = Get<DataGridView>(form, "dataGridView1");
        string[] values = fields.Split(',');
        for (int i = 0; i < values.Length; i++)
        {
            // The row just added is the last one; more values than columns would throw.
            grid[i, grid.RowCount - 1].Value = values[i];
        }
    }

    /// <summary>A timer hands the next modal window (a message box or a dialog) to answer; returns how many it answered.</summary>
    private static Func<int> Answer(params Action<Form>[] answers)
    {
        int done = 0;
        // ShowDialog and message boxes run their own message loop, so this Windows Forms timer
        // still ticks while the click that opened them waits.
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
            if (modal != null && done < answers.Length)
            {
                answers[done++](modal);
            }
        };
        timer.Start();
        // Disposing stops the timer, so the count returned is final and no answer reaches a later
        // test.
        return delegate { timer.Dispose(); return done; };
    }

    [Theory]
    [InlineData(typeof(CsvEditorForm), "a,b,c", "d,e,f")]
    [InlineData(typeof(DataEditorForm), "a,b", "d,e")]
    public void EditorSavesRowsAndShowsThemWhenOpenedAgain(Type type, string first, string second)
    {
        string path = Path.GetTempFileName();
        foreach (string fields in new[] { first, second })
        {
            // Each pass opens a fresh form on the same file, so the second save writes the row
            // loaded from the first pass plus the new one.
            Form form = Open(type, path);
            Add(form, fields);
            Click(form, "button3");
            Assert.True(form.IsDisposed);
        }
        // Each saved line is every field followed by Sep, so "a,b" becomes a-268985757b-268985757.
        Assert.Equal(new[] { first, second }.Select(f => f.Replace(",", Sep) + Sep), File.ReadAllLines(path));
        // What each cell shows, the editing box of the current cell included.
        Form shown = Open(type, path);
        Assert.Equal((first + "," + second).Split(','), Get<DataGridView>(shown, "dataGridView1").Rows
            .Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => c.EditedFormattedValue));
        shown.Close();
        // A line of more fields than columns, as a separator inside a saved cell makes, still loads.
        File.WriteAllText(path, first.Replace(",", Sep) + Sep + "x" + Sep);
        shown = Open(type, path);
        // For the data editor the line splits into a, b and x; only two columns exist, so x is
        // dropped.
        Assert.Equal(first.Split(','), Get<DataGridView>(shown, "dataGridView1").Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
        shown.Close();
    }

    [Theory]
    [InlineData(typeof(CsvEditorForm), "a,b,c", "a,b,x")]
    [InlineData(typeof(CsvEditorForm), "a,b,c", "d,,f")]
    [InlineData(typeof(DataEditorForm), "a,b", "a,b")]
    [InlineData(typeof(DataEditorForm), "a,b", ",e")]
    public void EditorRefusesDuplicatePairOrEmptyCellAndLeavesFile(Type type, string first, string second)
    {
        // A line of a lone separator is not loaded, and is what a refused save must leave.
        string path = Path.GetTempFileName();
        File.WriteAllText(path, Sep + "\r\n");
        Form form = Open(type, path);
        Add(form, first);
        Add(form, second);
        // For "a,b" twice the duplicate-key check refuses first; for ",e" the pair is distinct but
        // the first cell is empty.
        Func<int> answered = Answer(f => f.Close());
        Click(form, "button3");
        Assert.Equal(1, answered());
        Assert.False(form.IsDisposed);
        // The unchanged file shows the save returned before opening its writer.
        Assert.Equal(Sep + "\r\n", File.ReadAllText(path));
        form.Close();
    }

    [Theory]
    [InlineData(typeof(CsvEditorForm))]
    [InlineData(typeof(DataEditorForm))]
    public void EditorDeletesCurrentRowAfterYesAndTellsWhenNoneIsLeft(Type type)
    {
        string path = Path.GetTempFileName();
        File.WriteAllLines(path, new[] { "a" + Sep, "b" + Sep });
        Form form = Open(type, path);
        DataGridView grid = Get<DataGridView>(form, "dataGridView1");
        // Rows are a and b; with the current cell in the second row, Yes removes b.
        grid.CurrentCell = grid[0, 1];
        // Setting DialogResult on a modal window closes it with that result.
        Func<int> answered = Answer(f => f.DialogResult = DialogResult.Yes);
        Click(form, "button2");
        Assert.Equal(1, answered());
        Assert.Equal(new object[] { "a" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
        grid.Rows.Clear();
        // With no rows the confirmation still comes, and after Yes a second box follows, which the
        // second answer closes.
        answered = Answer(f => f.DialogResult = DialogResult.Yes, f => f.Close());
        Click(form, "button2");
        Assert.Equal(2, answered());
        form.Close();
    }

    [Fact]
    public void LauncherOpensMainWindowAndClosesWhenItCloses()
    {
        // The second answer closes the launcher only if it stays open.
        Form main = null;
        Func<int> answered = Answer(f => { main = f; f.Close(); }, f => f.Close());
        new LauncherForm().ShowDialog();
        Assert.IsType<MainForm>(main);
        // Only one answer used means the launcher was gone once the main window closed.
        Assert.Equal(1, answered());
    }

    [Fact]
    public void MainWindowShowsInputResultAndStartsTheNextInputFromIt()
    {
        MainForm main = new MainForm();
        main.Show();
        List<string> initial = new List<string>();
        InputForm cancelled = null;
        Func<int> answered = Answer(
            f =>
            {
                initial.Add(Get<TextBox>(f, "textBox1").Text);
                Get<ComboBox>(f, "comboBox1").Text = "x";
                Get<NumericUpDown>(f, "numericUpDown1").Text = "3";
                Get<TextBox>(f, "textBox1").Text = "y z";
                // The result joins combo, number and text in that order, giving x 3 y z.
                Click(f, "button1");
            },
            f =>
            {
                initial.Add(Get<TextBox>(f, "textBox1").Text);
                cancelled = (InputForm)f;
                Click(f, "button2");
            });
        Click(main, "button3");
        Assert.Equal("x 3 y z", Get<Label>(main, "label1").Text);
        Click(main, "button3");
        Assert.Equal(2, answered());
        // The first dialog starts from the empty label, the second from the first result.
        Assert.Equal(new[] { "", "x 3 y z" }, initial);
        // Cancel never sets ResultValue, so the label keeps the first result.
        Assert.Null(cancelled.ResultValue);
        Assert.Equal("x 3 y z", Get<Label>(main, "label1").Text);
        main.Close();
    }
}
