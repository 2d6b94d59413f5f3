/*
 * Main window whose three buttons each open a dialog modally and dispose it once it closes: the
 * CSV editor, the data editor and the input form. Only the input form exchanges data with this
 * window, taking the label's text in and handing a result back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class MainForm : Form
{
    public MainForm()
    {
        this.InitializeComponent();
    }

    private void button1_Click(object sender, EventArgs e)
    {
        using (CsvEditorForm form = new CsvEditorForm())
        {
            form.ShowDialog();
        }
    }

    private void button2_Click(object sender, EventArgs e)
    {
        using (DataEditorForm form = new DataEditorForm())
        {
            form.ShowDialog();
        }
    }

    /// <summary>
    /// The label keeps the last accepted result, which the next opening starts from.
    /// </summary>
    private void button3_Click(object sender, EventArgs e)
    {
        using (InputForm form = new InputForm())
        {
            form.InitialText = this.label1.Text;
            // A dialog closed by its cancel button or by the window's close box returns another
            // result, so the label then keeps its text.
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.label1.Text = form.ResultValue;
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Designer
    private void InitializeComponent()
    {
        this.button1 = new Button();
        this.button2 = new Button();
        this.button3 = new Button();
        this.label1 = new Label();
        base.SuspendLayout();
        this.button1.Location = new Point(12, 12);
        this.button1.Name = "button1";
        this.button1.Size = new Size(90, 23);
        this.button1.TabIndex = 0;
        this.button1.Text = "CSV editor";
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new EventHandler(this.button1_Click);
        this.button2.Location = new Point(108, 12);
        this.button2.Name = "button2";
        this.button2.Size = new Size(90, 23);
        this.button2.TabIndex = 1;
        this.button2.Text = "Data editor";
        this.button2.UseVisualStyleBackColor = true;
        this.button2.Click += new EventHandler(this.button2_Click);
        this.button3.Location = new Point(204, 12);
        this.button3.Name = "button3";
        this.button3.Size = new Size(90, 23);
        this.button3.TabIndex = 2;
        this.button3.Text = "Input";
        this.button3.UseVisualStyleBackColor = true;
        this.button3.Click += new EventHandler(this.button3_Click);
        this.label1.AutoSize = true;
        this.label1.Location = new Point(12, 48);
        this.label1.Name = "label1";
        this.label1.TabIndex = 3;
        base.AutoScaleDimensions = new SizeF(6f, 12f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(306, 75);
        base.Controls.Add(this.button1);
        base.Controls.Add(this.button2);
        base.Controls.Add(this.button3);
        base.Controls.Add(this.label1);
        base.FormBorderStyle = FormBorderStyle.FixedSingle;
        base.MaximizeBox = false;
        base.Name = "MainForm";
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "MainForm";
        base.ResumeLayout(false);
        base.PerformLayout();
    }
    #endregion

    private Button button1;

    private Button button2;

    private Button button3;

    private Label label1;

    private IContainer components = null;
}
