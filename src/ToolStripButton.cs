/*
 * A user control that shows a clickable image above a thin colored bar marking its selection
 * state. InitializeComponent builds a one-column table with the image in row 0, which takes the
 * remaining height, and the bar in row 1, which has a fixed pixel height. Clicking the image
 * raises ButtonClick. SelectButton and SelectColor together set the bar's back color. SelectSize
 * reads and writes row 1's height directly, so it only works after the constructor has run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace IXTANIX.UI.Buttons
{
    public class ToolStripButton : UserControl
    {
        private IContainer components;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel1;
        private PictureBox pictureBox_Button;
        private PictureBox pictureBox_Select;
        private ToolTip toolTip1;
        public ToolStripButton()
        {
            InitializeComponent();
        }
        public event EventHandler ButtonClick;
        /// <summary>
        /// Forwards the image click with this control as sender, so handlers never see the inner
        /// picture box. When no handler is attached, the event is simply not raised.
        /// </summary>
        private void pictureBox_Button_Click(object sender, EventArgs e)
        {
            if (this.ButtonClick != null)
            {
                this.ButtonClick(this, e);
            }
        }
        private bool select_value;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("_Select")]
        [Browsable(true)]
        [Description("Estado de selección de boton")]
        public bool SelectButton
        {
            get { return select_value; }
            set
            {
                select_value = value;
                // Selecting paints the bar with the stored select_color. Deselecting makes it
                // transparent but keeps the color, so a later reselect restores it.
                if (select_value) pictureBox_Select.BackColor = this.SelectColor;
                else pictureBox_Select.BackColor = Color.Transparent;
            }
        }
        [Description("Grosor de linea de seleccion en pixels")]
        [Category("_Select")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public float SelectSize
        {
            // Row 1 is the absolute-size row added second in InitializeComponent, so the value is
            // in pixels, 10 by default.
            get { return this.tableLayoutPanel1.RowStyles[1].Height; }
            set
            {
                this.tableLayoutPanel1.RowStyles[1].Height = value;
            }
        }
        private Color select_color;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Color de linea de selección")]
        [Category("_Select")]
        public Color SelectColor
        {
            get { return select_color; }
            set
            {
                select_color = value;
                // Repaint the bar if already selected, whichever of the two is set first.
                if (select_value) pictureBox_Select.BackColor = value;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("_Image")]
        [Browsable(true)]
        [Description("Imagen mostrada en botón")]
        public Image ButtonImage
        {
            get { return pictureBox_Button.Image; }
            set
            {
                pictureBox_Button.Image = value;
            }
        }
        [Browsable(true)]
        [Category("_ToolTip")]
        [Description("ToolTip en botón")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string ToolTip_text 
        {
            // The tooltip is attached only to the image, not to the selection bar.
            get { return toolTip1.GetToolTip(this.pictureBox_Button); }
            set { toolTip1.SetToolTip(this.pictureBox_Button, value);}
        }
        protected override void Dispose(bool disposing)
        {
            // components owns toolTip1, while the child controls are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panel1 = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.pictureBox_Button = new PictureBox();
            this.pictureBox_Select = new PictureBox();
            this.toolTip1 = new ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox_Button)).BeginInit();
            ((ISupportInitialize)(this.pictureBox_Select)).BeginInit();
            this.SuspendLayout();
            // panel1
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(166, 142);
            this.panel1.TabIndex = 0;
            // tableLayoutPanel1
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_Button, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_Select, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new Size(166, 142);
            this.tableLayoutPanel1.TabIndex = 0;
            // pictureBox_Button
            this.pictureBox_Button.Dock = DockStyle.Fill;
            this.pictureBox_Button.Location = new Point(0, 0);
            this.pictureBox_Button.Margin = new Padding(0);
            this.pictureBox_Button.Name = "pictureBox_Button";
            this.pictureBox_Button.Size = new Size(166, 132);
            this.pictureBox_Button.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox_Button.TabIndex = 0;
            this.pictureBox_Button.TabStop = false;
            this.pictureBox_Button.Click += new EventHandler(this.pictureBox_Button_Click);
            // pictureBox_Select
            this.pictureBox_Select.Dock = DockStyle.Fill;
            this.pictureBox_Select.Location = new Point(0, 132);
            this.pictureBox_Select.Margin = new Padding(0);
            this.pictureBox_Select.Name = "pictureBox_Select";
            this.pictureBox_Select.Size = new Size(166, 10);
            this.pictureBox_Select.TabIndex = 1;
            this.pictureBox_Select.TabStop = false;
            // ToolStripButton
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Margin = new Padding(0);
            this.Name = "ToolStripButton";
            this.Size = new Size(166, 142);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox_Button)).EndInit();
            ((ISupportInitialize)(this.pictureBox_Select)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
