/*
 * Borderless, topmost splash form centred on screen, showing two zoomed images, a Loading label
 * and a marquee progress bar on a dark panel inside a thin coloured border.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace GalraTec;

public class Splash : Form
{
    private IContainer? components;
    private Panel? panel1;
    private ProgressBar? progressBar1;
    private Label? label3;
    private PictureBox? pictureBox1;
    private Label? label4;
    private PictureBox? pictureBox2;

    public Splash()
    {
        InitializeComponent();
        // pictureBox1 gets no BackColor in InitializeComponent, so its transparency is set here.
        pictureBox2.BackColor = Color.Transparent;
        pictureBox1.BackColor = Color.Transparent;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(Splash));
        panel1 = new Panel();
        pictureBox1 = new PictureBox();
        label4 = new Label();
        progressBar1 = new ProgressBar();
        label3 = new Label();
        pictureBox2 = new PictureBox();
        panel1.SuspendLayout();
        ((ISupportInitialize)pictureBox1).BeginInit();
        ((ISupportInitialize)pictureBox2).BeginInit();
        SuspendLayout();
        panel1.BackColor = Color.FromArgb(32, 32, 32);
        panel1.Controls.Add(pictureBox1);
        panel1.Controls.Add(label4);
        panel1.Controls.Add(progressBar1);
        panel1.Controls.Add(label3);
        panel1.Controls.Add(pictureBox2);
        panel1.Dock = DockStyle.Fill;
        panel1.ForeColor = Color.OldLace;
        panel1.Location = new Point(4, 3);
        panel1.Margin = new Padding(0);
        panel1.Name = "panel1";
        panel1.Size = new Size(462, 264);
        panel1.TabIndex = 5;
        pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
        pictureBox1.Location = new Point(3, 55);
        pictureBox1.Margin = new Padding(0);
        pictureBox1.Name = "pictureBox1";
        pictureBox1.Size = new Size(459, 102);
        pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
        pictureBox1.TabIndex = 5;
        pictureBox1.TabStop = false;
        label4.AutoSize = true;
        label4.Font = new Font("Segoe UI", 9f);
        label4.Location = new Point(47, 209);
        label4.Margin = new Padding(2, 0, 2, 0);
        label4.Name = "label4";
        label4.Size = new Size(59, 15);
        label4.TabIndex = 10;
        label4.Text = "Loading...";
        progressBar1.Location = new Point(45, 227);
        progressBar1.Margin = new Padding(30, 10, 30, 10);
        progressBar1.MarqueeAnimationSpeed = 10;
        progressBar1.Maximum = 1000;
        progressBar1.Name = "progressBar1";
        progressBar1.Size = new Size(372, 7);
        progressBar1.Step = 1;
        progressBar1.Style = ProgressBarStyle.Marquee;
        progressBar1.TabIndex = 9;
        label3.Dock = DockStyle.Bottom;
        label3.Font = new Font("Segoe UI", 8f);
        label3.Location = new Point(0, 241);
        label3.Margin = new Padding(2, 0, 2, 0);
        label3.Name = "label3";
        label3.Padding = new Padding(1);
        label3.Size = new Size(462, 23);
        label3.TabIndex = 8;
        label3.Text = "GalraTec! is the property of Jon Doyle and must not be used without explicit permission";
        label3.TextAlign = ContentAlignment.MiddleCenter;
        pictureBox2.BackColor = Color.Transparent;
        pictureBox2.Image = (Image)resources.GetObject("pictureBox2.Image");
        pictureBox2.Location = new Point(3, 142);
        pictureBox2.Name = "pictureBox2";
        pictureBox2.Size = new Size(459, 77);
        pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
        pictureBox2.TabIndex = 11;
        pictureBox2.TabStop = false;
        AutoScaleDimensions = new SizeF(96f, 96f);
        AutoScaleMode = AutoScaleMode.Dpi;
        BackColor = Color.DodgerBlue;
        ClientSize = new Size(470, 270);
        ControlBox = false;
        Controls.Add(panel1);
        FormBorderStyle = FormBorderStyle.None;
        Icon = (Icon)resources.GetObject("$this.Icon");
        Margin = new Padding(30, 10, 30, 10);
        Name = "Splash";
        Padding = new Padding(4, 3, 4, 3);
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Splash";
        TopMost = true;
        panel1.ResumeLayout(false);
        panel1.PerformLayout();
        ((ISupportInitialize)pictureBox1).EndInit();
        ((ISupportInitialize)pictureBox2).EndInit();
        ResumeLayout(false);
    }
}
