/*
 * Builds a demo window with three IXTANIX ToolStripButton controls in a flow panel. Each button
 * shows a generated circle image and a tooltip, and has its own select colour. All three share one
 * click handler, which walks the panel and sets SelectButton on every button, so only one shows
 * its bar at a time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxButton = IXTANIX.UI.Buttons.ToolStripButton;

namespace IXTANIX.UI.Buttons.Example
{
    // A toolbar of three ToolStripButtons: a click selects that button and clears the others.
    public class ToolbarForm : Form
    {
        private readonly FlowLayoutPanel toolbar = new FlowLayoutPanel();

        public ToolbarForm()
        {
            this.Text = "IXTANIX.UI.Buttons example";
            this.ClientSize = new Size(360, 120);
            this.toolbar.Dock = DockStyle.Fill;
            this.Controls.Add(this.toolbar);
            AddButton("Nuevo", Color.SteelBlue, Color.Orange);
            AddButton("Abrir", Color.SeaGreen, Color.Crimson);
            AddButton("Guardar", Color.Goldenrod, Color.MediumPurple);
        }

        private void AddButton(string text, Color fill, Color selectColor)
        {
            // The 64x64 bitmap gets a white background and a 48-pixel circle inset 8 pixels on
            // each side. It is not disposed here because the button goes on displaying it.
            var image = new Bitmap(64, 64);
            using (var g = Graphics.FromImage(image))
            using (var brush = new SolidBrush(fill))
            {
                g.Clear(Color.White);
                g.FillEllipse(brush, 8, 8, 48, 48);
            }
            var button = new IxButton();
            button.Size = new Size(100, 90);
            button.ButtonImage = image;
            button.SelectColor = selectColor;
            button.ToolTip_text = text;
            button.ButtonClick += Toolbar_ButtonClick;
            this.toolbar.Controls.Add(button);
        }

        private void Toolbar_ButtonClick(object sender, EventArgs e)
        {
            // The foreach casts every control in the panel to IxButton. The panel must therefore
            // hold only these buttons, or the cast throws InvalidCastException.
            foreach (IxButton button in this.toolbar.Controls)
            {
                // Reference comparison with sender gives true to the clicked button and false to
                // every other.
                button.SelectButton = button == sender;
            }
        }

        /// <summary>
        /// Windows Forms needs the UI thread to run in a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ToolbarForm());
        }
    }
}
