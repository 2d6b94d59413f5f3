/*
 * Start-up form that stays minimized and off the taskbar, opens MainForm as a modal dialog, then
 * closes itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class LauncherForm : Form
{
    public LauncherForm()
    {
        this.InitializeComponent();
    }

    private void LauncherForm_Load(object sender, EventArgs e)
    {
        // ShowDialog blocks until MainForm closes, so Close runs only after that.
        new MainForm().ShowDialog();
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
    private void InitializeComponent()
    {
        this.SuspendLayout();
        base.AutoScaleDimensions = new SizeF(6f, 12f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(152, 81);
        base.Name = StringTable.fw(-268987492);
        base.ShowInTaskbar = false;
        this.Text = StringTable.fw(-268987492);
        base.WindowState = FormWindowState.Minimized;
        base.Load += new EventHandler(this.LauncherForm_Load);
        this.ResumeLayout(false);
    }
    #endregion

    private IContainer components = null;
}
