/*
 * Drives the mobile-number form through its controls: a valid number is stored and closes the
 * form, while bad input raises a message box and leaves the stored number null. The key filter and
 * the length check are also tested directly.
 */
namespace QRCodeScannerValidate {
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    public class validatemobileTests
    {
        static validatemobile Shown()
        {
            // strMobile is static, so it is reset to keep an earlier test's value from leaking in.
            qrclient.strMobile = null;
            var form = new validatemobile();
            // Show makes the button visible, which PerformClick needs before it raises Click.
            form.Show();
            return form;
        }

        [Fact]
        public void ValidateAcceptsTenDigitsAndCloses()
        {
            var form = Shown();
            form.Controls["txtMobile"].Text = "9876543210";
            ((Button)form.Controls["btnValidate"]).PerformClick();
            Assert.Equal("9876543210", qrclient.strMobile);
            Assert.True(form.IsDisposed);
        }

        [Theory]
        [InlineData("", Program.ENTEREMOBILE)]
        [InlineData("98765", Program.INVALIDMOBILE)]
        public void ValidateShowsMessageAndStaysOpen(string typed, string message)
        {
            var form = Shown();
            string text = null, title = null;
            // The message box blocks inside PerformClick, so this timer ticks in its modal loop,
            // records the box's title and text, and closes it to let the click return.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms)
                {
                    if (!(box is validatemobile))
                    {
                        timer.Stop();
                        title = box.Text;
                        // The message text is read from the box's non-public msgbox_text field
                        // through reflection.
                        text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        box.Close();
                        return;
                    }
                }
            };
            timer.Start();
            form.Controls["txtMobile"].Text = typed;
            ((Button)form.Controls["btnValidate"]).PerformClick();
            timer.Dispose();
            Assert.Equal(message, text);
            Assert.Equal(Program.MOBILEFORMTITLE, title);
            Assert.False(form.IsDisposed);
            Assert.Null(qrclient.strMobile);
            form.Close();
        }

        /// <summary>
        /// A length of ten is not enough: the letter and the non-ASCII digits in the last cases
        /// must be rejected too.
        /// </summary>
        [Theory]
        [InlineData("9876543210", true)]
        [InlineData("987654321", false)]
        [InlineData("98765432100", false)]
        [InlineData("98765a3210", false)]
        [InlineData("\u0669\u0668\u0667\u0666\u0665\u0664\u0663\u0662\u0661\u0660", false)]
        public void MobilevalidateNeedsTenAsciiDigits(string mobileno, bool valid)
        {
            Assert.Equal(valid, new validatemobile().mobilevalidate(mobileno));
        }

        [Theory]
        [InlineData('7', false)]
        [InlineData('\b', false)]
        [InlineData('a', true)]
        public void TypingLetsOnlyDigitsAndBackspaceThrough(char key, bool swallowed)
        {
            var form = Shown();
            var box = (TextBox)form.Controls["txtMobile"];
            var press = new KeyPressEventArgs(key);
            // OnKeyPress is protected, so it is invoked by reflection to run the box's KeyPress
            // handlers without a real keystroke; Handled true means the key was swallowed.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { press });
            Assert.Equal(swallowed, press.Handled);
            // MaxLength stops typing past ten characters.
            Assert.Equal(10, box.MaxLength);
            form.Close();
        }
    }
}
