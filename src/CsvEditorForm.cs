/*
 * Edits a three-column table stored in a delimited text file in the executable's folder. Load
 * fills the grid from the file, the add and delete buttons change rows, and the save button checks
 * the grid, rewrites the whole file and closes with DialogResult.OK. Load and save share
 * dataFilePath, the encoding and the first separator string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

public sealed class CsvEditorForm : Form
{
    public CsvEditorForm()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Each line with a non-empty first field becomes one row, with fields filling columns left to
    /// right and those past the last column dropped. The row index counts only added rows, so
    /// skipped lines leave no gaps.
    /// </summary>
    private void CsvEditorForm_Load(object sender, EventArgs e)
    {
        StreamReader streamReader = new StreamReader(this.dataFilePath, Encoding.GetEncoding(StringTable.fw(-268984632)));
        try
        {
            string line = streamReader.ReadLine();
            int row = 0;
            while (line != null)
            {
                // RemoveEmptyEntries drops empty fields, so a value after an empty field moves one
                // column left, and the trailing separator written by save yields no extra field.
                string[] fields = line.Split(new string[]{
                    StringTable.fw(-268985757),
                    StringTable.fw(-268985733)
                }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length > 0 && !string.IsNullOrEmpty(fields[0]))
                {
                    this.dataGridView1.Rows.Add();
                    for (int i = 0; i < fields.Length && i < this.dataGridView1.ColumnCount; i++)
                    {
                        this.dataGridView1[i, row].Value = fields[i];
                    }
                    row++;
                }
                line = streamReader.ReadLine();
            }
        }
        finally
        {
            streamReader.Close();
        }
        // Under Mono the first row's first cell is in edit mode from its Rows.Add on, still showing
        // its empty value, which leaving the cell would write back.
        this.dataGridView1.RefreshEdit();
    }

    /// <summary>
    /// AllowUserToAddRows is false, so new rows come from here; their cells start empty, and save
    /// rejects them until every cell is filled.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
        this.dataGridView1.Rows.Add();
    }

    /// <summary>
    /// With no rows CurrentCell is null, so the removal throws and the catch shows the message.
    /// </summary>
    private void button2_Click(object sender, EventArgs e)
    {
        try
        {
            if (MessageBox.Show(StringTable.fw(-268985741), StringTable.fw(-268985768), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                // Removes the current cell's row, whichever column that cell is in.
                int rowIndex = this.dataGridView1.CurrentCell.RowIndex;
                this.dataGridView1.Rows.RemoveAt(rowIndex);
            }
        }
        catch
        {
            MessageBox.Show(StringTable.fw(-268985773), StringTable.fw(-268985768));
        }
    }

    private void button3_Click(object sender, EventArgs e)
    {
        // Rows are keyed by their first two column values joined with the field separator; a
        // repeated key stops the save before anything is written.
        List<string> keys = new List<string>();
        for (int i = 0; i < this.dataGridView1.RowCount; i++)
        {
            string first = Convert.ToString(this.dataGridView1[0, i].Value);
            string second = Convert.ToString(this.dataGridView1[1, i].Value);
            string key = first + StringTable.fw(-268985757) + second;
            if (keys.IndexOf(key) >= 0)
            {
                MessageBox.Show(StringTable.fw(-268987072), StringTable.fw(-268985768), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            keys.Add(key);
        }
        for (int j = 0; j < this.dataGridView1.RowCount; j++)
        {
            for (int k = 0; k < this.dataGridView1.ColumnCount; k++)
            {
                // Convert.ToString turns a null value into an empty string, so cells never edited
                // count as empty too; one empty cell in any column stops the save.
                if (Convert.ToString(this.dataGridView1[k, j].Value) == string.Empty)
                {
                    MessageBox.Show(StringTable.fw(-268985364), StringTable.fw(-268985768), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
        }
        // The file is overwritten, not appended to. Cells are read by their index in Columns, not
        // by display order, so reordering columns in the grid leaves the saved order unchanged.
        StreamWriter streamWriter = new StreamWriter(this.dataFilePath, false, Encoding.GetEncoding(StringTable.fw(-268984632)));
        for (int i = 0; i < this.dataGridView1.RowCount; i++)
        {
            string line = string.Empty;
            for (int j = 0; j < this.dataGridView1.ColumnCount; j++)
            {
                string value = Convert.ToString(this.dataGridView1[j, i].Value);
                // Every value, the last included, is followed by the separator: a row a, b, c is
                // written as a, separator, b, separator, c, separator.
                line = line + value + StringTable.fw(-268985757);
            }
            streamWriter.WriteLine(line);
        }
        streamWriter.Close();
        // Setting DialogResult before Close lets the caller tell a save from the cancel button,
        // whose DialogResult is Cancel.
        this.DialogResult = DialogResult.OK;
        Close();
    }

    private void button4_Click(object sender, EventArgs e)
    {
        Close();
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
    /// <summary>
    /// EditOnEnter puts a cell into edit mode as soon as it becomes current, which is why Load
    /// calls RefreshEdit.
    /// </summary>
    private void InitializeComponent()
    {
        DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
        this.button1 = new Button();
        this.button2 = new Button();
        this.button3 = new Button();
        this.button4 = new Button();
        this.dataGridView1 = new DataGridView();
        this.left_ext = new DataGridViewTextBoxColumn();
        this.right_ext = new DataGridViewTextBoxColumn();
        this.destination = new DataGridViewTextBoxColumn();
        ((ISupportInitialize)this.dataGridView1).BeginInit();
        base.SuspendLayout();
        this.button1.Location = new Point(21, 332);
        this.button1.Name = StringTable.fw(-268986109);
        this.button1.Size = new Size(55, 23);
        this.button1.TabIndex = 50;
        this.button1.Text = StringTable.fw(-268986089);
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new EventHandler(this.button1_Click);
        this.button2.Location = new Point(87, 332);
        this.button2.Name = StringTable.fw(-268986012);
        this.button2.Size = new Size(55, 23);
        this.button2.TabIndex = 49;
        this.button2.Text = StringTable.fw(-268985992);
        this.button2.UseVisualStyleBackColor = true;
        this.button2.Click += new EventHandler(this.button2_Click);
        this.button3.Location = new Point(153, 332);
        this.button3.Name = StringTable.fw(-268984748);
        this.button3.Size = new Size(55, 23);
        this.button3.TabIndex = 47;
        this.button3.Text = StringTable.fw(-268984403);
        this.button3.UseVisualStyleBackColor = true;
        this.button3.Click += new EventHandler(this.button3_Click);
        this.button4.DialogResult = DialogResult.Cancel;
        this.button4.Location = new Point(219, 332);
        this.button4.Name = StringTable.fw(-268984414);
        this.button4.Size = new Size(55, 23);
        this.button4.TabIndex = 48;
        this.button4.Text = StringTable.fw(-268984393);
        this.button4.UseVisualStyleBackColor = true;
        this.button4.Click += new EventHandler(this.button4_Click);
        this.dataGridView1.AllowUserToAddRows = false;
        this.dataGridView1.AllowUserToDeleteRows = false;
        this.dataGridView1.AllowUserToOrderColumns = true;
        this.dataGridView1.AllowUserToResizeRows = false;
        this.dataGridView1.BackgroundColor = Color.AliceBlue;
        dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle.BackColor = Color.DarkGray;
        dataGridViewCellStyle.Font = new Font(StringTable.fw(-268985489), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
        dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
        this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
        this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.left_ext, this.right_ext, this.destination });
        dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle2.BackColor = Color.White;
        dataGridViewCellStyle2.Font = new Font(StringTable.fw(-268985489), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
        dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
        dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
        this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
        this.dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
        this.dataGridView1.Location = new Point(12, 12);
        this.dataGridView1.Name = StringTable.fw(-268985502);
        this.dataGridView1.RowHeadersVisible = false;
        this.dataGridView1.RowTemplate.Height = 23;
        this.dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
        this.dataGridView1.Size = new Size(269, 304);
        this.dataGridView1.TabIndex = 46;
        this.left_ext.FillWeight = 136.7521f;
        this.left_ext.HeaderText = StringTable.fw(-268987422);
        this.left_ext.Name = StringTable.fw(-268985532);
        this.left_ext.Resizable = DataGridViewTriState.True;
        this.left_ext.Width = 80;
        this.right_ext.HeaderText = StringTable.fw(-268987407);
        this.right_ext.Name = StringTable.fw(-268985940);
        this.right_ext.ToolTipText = StringTable.fw(-268987456);
        this.right_ext.Width = 90;
        this.destination.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        this.destination.FillWeight = 63.24786f;
        this.destination.HeaderText = StringTable.fw(-268987437);
        this.destination.Name = StringTable.fw(-268986118);
        this.destination.ToolTipText = StringTable.fw(-268987437);
        base.AutoScaleDimensions = new SizeF(6f, 12f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(294, 368);
        base.Controls.Add(this.button1);
        base.Controls.Add(this.button2);
        base.Controls.Add(this.button3);
        base.Controls.Add(this.button4);
        base.Controls.Add(this.dataGridView1);
        base.FormBorderStyle = FormBorderStyle.FixedDialog;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringTable.fw(-268987592);
        base.ShowIcon = false;
        base.ShowInTaskbar = false;
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.fw(-268987251);
        base.Load += new EventHandler(this.CsvEditorForm_Load);
        ((ISupportInitialize)this.dataGridView1).EndInit();
        base.ResumeLayout(false);
    }
    #endregion

    private Button button1;

    private Button button2;

    private Button button3;

    private Button button4;

    private DataGridView dataGridView1;

    private DataGridViewTextBoxColumn left_ext;

    private DataGridViewTextBoxColumn right_ext;

    private DataGridViewTextBoxColumn destination;

    /// <summary>
    /// Set when the form is constructed, so it is ready before Load runs.
    /// </summary>
    private string dataFilePath = Application.StartupPath + StringTable.fw(-268987504);

    private IContainer components = null;
}
