using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class InputForm
{
    private void InputForm_Load(object sender, EventArgs e)
    {
        this.textBox1.Text = this.InitialText;
        // Mono's NumericUpDown drops the first edit typed after its text was set to what it was
        // already; a step up and back leaves its text changed, so the first keystroke counts.
        this.numericUpDown1.UpButton();
        this.numericUpDown1.DownButton();
    }

    /// <summary>
    /// The three inputs, in the order they stand, joined by single spaces.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
        this.ResultValue = string.Join(" ", this.comboBox1.Text, this.numericUpDown1.Value, this.textBox1.Text);
        this.DialogResult = DialogResult.OK;
        Close();
    }

    private void button2_Click(object sender, EventArgs e)
    {
        Close();
    }

    #region Designer
    private void InitializeComponent()
    {
        this.label1 = new Label();
        this.comboBox1 = new ComboBox();
        this.label2 = new Label();
        this.numericUpDown1 = new NumericUpDown();
        this.label3 = new Label();
        this.textBox1 = new TextBox();
        this.button1 = new Button();
        this.button2 = new Button();
        ((ISupportInitialize)this.numericUpDown1).BeginInit();
        base.SuspendLayout();
        this.label1.AutoSize = true;
        this.label1.Location = new Point(12, 15);
        this.label1.Name = "label1";
        this.label1.TabIndex = 0;
        this.label1.Text = "Choice";
        this.comboBox1.Location = new Point(70, 12);
        this.comboBox1.Name = "comboBox1";
        this.comboBox1.Size = new Size(160, 20);
        this.comboBox1.TabIndex = 1;
        this.label2.AutoSize = true;
        this.label2.Location = new Point(12, 45);
        this.label2.Name = "label2";
        this.label2.TabIndex = 2;
        this.label2.Text = "Number";
        this.numericUpDown1.Location = new Point(70, 42);
        this.numericUpDown1.Name = "numericUpDown1";
        this.numericUpDown1.Size = new Size(160, 21);
        this.numericUpDown1.TabIndex = 3;
        this.label3.AutoSize = true;
        this.label3.Location = new Point(12, 75);
        this.label3.Name = "label3";
        this.label3.TabIndex = 4;
        this.label3.Text = "Text";
        this.textBox1.Location = new Point(70, 72);
        this.textBox1.Name = "textBox1";
        this.textBox1.Size = new Size(160, 21);
        this.textBox1.TabIndex = 5;
        this.button1.Location = new Point(94, 108);
        this.button1.Name = "button1";
        this.button1.Size = new Size(65, 23);
        this.button1.TabIndex = 6;
        this.button1.Text = "OK";
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new EventHandler(this.button1_Click);
        this.button2.DialogResult = DialogResult.Cancel;
        this.button2.Location = new Point(165, 108);
        this.button2.Name = "button2";
        this.button2.Size = new Size(65, 23);
        this.button2.TabIndex = 7;
        this.button2.Text = "Cancel";
        this.button2.UseVisualStyleBackColor = true;
        this.button2.Click += new EventHandler(this.button2_Click);
        base.AcceptButton = this.button1;
        base.AutoScaleDimensions = new SizeF(6f, 12f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.CancelButton = this.button2;
        base.ClientSize = new Size(244, 143);
        base.Controls.Add(this.label1);
        base.Controls.Add(this.comboBox1);
        base.Controls.Add(this.label2);
        base.Controls.Add(this.numericUpDown1);
        base.Controls.Add(this.label3);
        base.Controls.Add(this.textBox1);
        base.Controls.Add(this.button1);
        base.Controls.Add(this.button2);
        base.FormBorderStyle = FormBorderStyle.FixedDialog;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "InputForm";
        base.ShowIcon = false;
        base.ShowInTaskbar = false;
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "InputForm";
        base.Load += new EventHandler(this.InputForm_Load);
        ((ISupportInitialize)this.numericUpDown1).EndInit();
        base.ResumeLayout(false);
        base.PerformLayout();
    }
    #endregion
}
