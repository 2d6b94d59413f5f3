/*
 * Form with a grid of two text columns and four buttons, plus a data file path under the
 * executable's folder. Dispose releases the components container before the base form.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class DataEditorForm : Form
{
    public DataEditorForm()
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

    private DataGridView dataGridView1;

    private Button button1;

    private Button button2;

    private Button button3;

    private Button button4;

    private DataGridViewTextBoxColumn left_ext;

    private DataGridViewTextBoxColumn right_ext;

    /// <summary>
    /// Fixed at construction from Application.StartupPath.
    /// </summary>
    private string dataFilePath = Application.StartupPath + StringTable.fw(-268987017);

    private IContainer components = null;
}
