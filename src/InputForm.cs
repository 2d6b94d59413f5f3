/*
 * Dialog with a combo box, numeric up-down, text box, labels and two buttons. It exposes two
 * public strings, InitialText and ResultValue, for its caller.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class InputForm : Form
{
    public InputForm()
    {
        this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Starts as null until something assigns it.
    /// </summary>
    public string ResultValue;

    private Button button1;

    private Button button2;

    private Label label1;

    private Label label2;

    private ComboBox comboBox1;

    private NumericUpDown numericUpDown1;

    private Label label3;

    private TextBox textBox1;

    /// <summary>
    /// Starts as an empty string, not null.
    /// </summary>
    public string InitialText = string.Empty;

    private IContainer components = null;
}
