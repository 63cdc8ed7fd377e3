/*
 * These xUnit tests set ToolStripButton's public properties and check the effect on its private
 * child controls. Inner reads those child controls from private fields by name. Click calls the
 * inner image box's protected OnClick to stand in for a user click. Each test compares a property
 * with the matching PictureBox, ToolTip or designer metadata. Tests reach that state through field
 * names, so renaming the fields breaks them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using IxButton = IXTANIX.UI.Buttons.ToolStripButton;

namespace IXTANIX.UI.Buttons.Tests
{
    public class ToolStripButtonTests
    {
        /// <summary>
        /// If no field has that name, GetField returns null and the call throws
        /// NullReferenceException. If the field holds a different type, the cast throws.
        /// </summary>
        private static T Inner<T>(IxButton button, string name)
        {
            return (T)typeof(IxButton).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(button);
        }

        private static void Click(IxButton button)
        {
            // GetMethod with NonPublic and Instance also finds the protected OnClick that
            // PictureBox inherits from Control. Invoking it raises Click on the inner box, which
            // the button turns into ButtonClick.
            typeof(PictureBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Inner<PictureBox>(button, "pictureBox_Button"), new object[] { EventArgs.Empty });
        }

        [Fact]
        public void ButtonImageIsShownStretchedAboveTheBar()
        {
            using (var button = new IxButton())
            using (var image = new Bitmap(4, 4))
            {
                button.ButtonImage = image;
                var box = Inner<PictureBox>(button, "pictureBox_Button");
                Assert.Same(image, button.ButtonImage);
                Assert.Same(image, box.Image);
                Assert.Equal(PictureBoxSizeMode.StretchImage, box.SizeMode);
            }
        }

        [Fact]
        public void ClickOnImageRaisesButtonClickOnceWithTheControlAsSender()
        {
            using (var button = new IxButton())
            {
                // This first click runs before any handler is attached and must not throw. The
                // list then records only the second click, so it must hold exactly one sender: the
                // button itself, not the inner PictureBox.
                Click(button);
                var senders = new List<object>();
                button.ButtonClick += (sender, e) => senders.Add(sender);
                Click(button);
                Assert.Equal(new object[] { button }, senders);
            }
        }

        [Fact]
        public void SelectButtonPaintsTheBarInSelectColorWhicheverIsSetFirst()
        {
            using (var button = new IxButton())
            {
                var bar = Inner<PictureBox>(button, "pictureBox_Select");
                // The order of steps covers both setters: selected then coloured gives Orange, and
                // a new colour while selected gives Blue. Deselecting gives Transparent, a colour
                // change while deselected stays Transparent, and reselecting picks up the stored
                // Orange.
                button.SelectButton = true;
                button.SelectColor = Color.Orange;
                Assert.Equal(Color.Orange, bar.BackColor);
                button.SelectColor = Color.Blue;
                Assert.Equal(Color.Blue, bar.BackColor);
                button.SelectButton = false;
                Assert.False(button.SelectButton);
                Assert.Equal(Color.Transparent, bar.BackColor);
                button.SelectColor = Color.Orange;
                Assert.Equal(Color.Transparent, bar.BackColor);
                button.SelectButton = true;
                Assert.Equal(Color.Orange, bar.BackColor);
            }
        }

        [Fact]
        public void SelectSizeIsTheBarHeightAndTheImageTakesTheRest()
        {
            using (var form = new Form())
            using (var button = new IxButton())
            {
                // The default bar thickness is 10. SelectSize is a float, though the test sets it
                // to the int 25.
                Assert.Equal(10F, button.SelectSize);
                form.Controls.Add(button);
                button.SelectSize = 25;
                // The form is shown before heights are read, so the sizes come from a laid-out
                // control. With SelectSize 25, the bar is 25 pixels high and the image box gets
                // ClientSize.Height minus 25.
                form.Show();
                Assert.Equal(25F, button.SelectSize);
                Assert.Equal(25, Inner<PictureBox>(button, "pictureBox_Select").Height);
                Assert.Equal(button.ClientSize.Height - 25, Inner<PictureBox>(button, "pictureBox_Button").Height);
            }
        }

        [Fact]
        public void ToolTipTextIsShownOverTheImage()
        {
            using (var button = new IxButton())
            {
                button.ToolTip_text = "Guardar";
                Assert.Equal("Guardar", button.ToolTip_text);
                // The tooltip is registered on the inner image box, not on the button control.
                Assert.Equal("Guardar", Inner<ToolTip>(button, "toolTip1").GetToolTip(Inner<PictureBox>(button, "pictureBox_Button")));
            }
        }

        [Fact]
        public void DisposeDisposesTheToolTip()
        {
            // There is no using block, because the test calls Dispose itself and watches the
            // ToolTip's Disposed event.
            var button = new IxButton();
            var disposed = false;
            Inner<ToolTip>(button, "toolTip1").Disposed += (sender, e) => disposed = true;
            button.Dispose();
            Assert.True(disposed);
        }

        [Fact]
        public void PropertiesShowInTheDesignerUnderTheirCategories()
        {
            // Each row holds a property name, its expected Category and its expected Description.
            // The strings must match the attributes exactly.
            var expected = new[,]
            {
                { "SelectButton", "_Select", "Estado de selección de boton" },
                { "SelectSize", "_Select", "Grosor de linea de seleccion en pixels" },
                { "SelectColor", "_Select", "Color de linea de selección" },
                { "ButtonImage", "_Image", "Imagen mostrada en botón" },
                { "ToolTip_text", "_ToolTip", "ToolTip en botón" },
            };
            // TypeDescriptor returns the same attribute metadata the Windows Forms designer reads.
            // Looking up a missing name gives null, so that row fails with NullReferenceException.
            var properties = TypeDescriptor.GetProperties(typeof(IxButton));
            for (var i = 0; i < expected.GetLength(0); i++)
            {
                var property = properties[expected[i, 0]];
                Assert.True(property.IsBrowsable, expected[i, 0]);
                Assert.Equal(expected[i, 1], property.Category);
                Assert.Equal(expected[i, 2], property.Description);
            }
        }
    }
}
