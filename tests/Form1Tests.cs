/*
 * Runs Form1 through its private fields, found by reflection. Each test fills the input boxes,
 * picks a radio button and clicks a button as a user would, then compares the result boxes, joined
 * into one string, with expected text. When a click opens another window, a Timer started
 * beforehand polls Application.OpenForms from the message loop and closes that window, so the
 * click returns and the asserts run.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication5.Tests
{
    /// <summary>
    /// Drives Form1 as Program creates it: its controls are private, so they are reached by name.
    /// </summary>
    public class Form1Tests
    {
        static T Get<T>(object form, string name)
        {
            // GetField sees only instance fields of the form's own type. A wrong name makes it
            // return null, and GetValue then throws NullReferenceException. A field of another
            // type fails the cast with InvalidCastException.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void Start_ShowsReadableWindowOnWhite()
        {
            using (var form = new Form1())
            {
                // Showing the form makes its controls visible. PerformClick raises Click only when
                // the button can be selected.
                form.Show();
                Control client = null;
                foreach (Control ctl in form.Controls)
                {
                    // The MdiClient is the child area of an MDI container. If none is found,
                    // client stays null and the next assert throws.
                    if (ctl is MdiClient) client = ctl;
                }
                Assert.Equal(Color.White.ToArgb(), client.BackColor.ToArgb());
                // The label's text colour must differ from the form's back colour, or the text
                // would not be seen.
                Assert.NotEqual(form.BackColor.ToArgb(), Get<Label>(form, "lbrr").ForeColor.ToArgb());
            }
        }

        /// <summary>Fills the three boxes, chooses yes or No and presses Calculate, as a user would.</summary>
        static void Calculate(Form1 form, string rr, string cil, string cih, bool yes)
        {
            Get<TextBox>(form, "tbrr").Text = rr;
            Get<TextBox>(form, "tbcil").Text = cil;
            Get<TextBox>(form, "tbcih").Text = cih;
            // Checking one radio button unchecks its siblings in the same container, so only the
            // named choice remains set.
            Get<RadioButton>(form, yes ? "rbyes" : "rbno").Checked = true;
            Get<Button>(form, "btcalc").PerformClick();
        }

        static string Results(Form1 form)
        {
            // This order fixes the order of the seven values in the joined string.
            string[] boxes = { "tbexprr", "tbcilxx", "tbcihxx", "tbedirn", "tbneg", "tbzero", "tbpos" };
            return string.Join(" ", System.Array.ConvertAll(boxes, b => Get<TextBox>(form, b).Text));
        }

        [Fact]
        public void Calculate_FillsResultBoxes()
        {
            using (var form = new Form1())
            {
                form.Show();
                Calculate(form, "1.5", "1.1", "2.05", true);
                // The last three values sum to one: 0.00 + 0.11 + 0.89 = 1.00. The same holds in
                // every other expected string.
                Assert.Equal("1.41 1.00 1.93 Yes 0.00 0.11 0.89", Results(form));
                Assert.Equal("", Get<Label>(form, "lbnotlgnrm").Text.Trim());
            }
        }

        [Fact]
        public void Calculate_WarnsForNonLognormalIntervalAndClearsAgain()
        {
            using (var form = new Form1())
            {
                form.Show();
                Calculate(form, "1.5", "1.2", "2.5", true);
                Assert.Contains("non lognormal", Get<Label>(form, "lbnotlgnrm").Text);
                Assert.Equal("1.36 1.00 1.98 Yes 0.01 0.21 0.78", Results(form));
                // Rerunning valid inputs on the same form checks that the warning label is reset,
                // not left from the earlier run.
                Calculate(form, "1.5", "1.1", "2.05", true);
                Assert.Equal("", Get<Label>(form, "lbnotlgnrm").Text.Trim());
            }
        }

        [Fact]
        public void Calculate_FlipsDirectionWhenExpectedValueCrossesOne()
        {
            using (var form = new Form1())
            {
                form.Show();
                Calculate(form, "1.02", "0.7", "1.49", false);
                // No is chosen here and the expected value 0.99 is below one, yet the direction
                // box reads Yes.
                Assert.Equal("0.99 0.78 1.22 Yes 0.09 0.74 0.17", Results(form));
            }
        }

        [Fact]
        public void Calculate_RelativeRiskBelowOne()
        {
            using (var form = new Form1())
            {
                form.Show();
                Calculate(form, "0.75", "0.6", "0.94", false);
                Assert.Equal("0.83 0.62 1.00 No 0.72 0.27 0.01", Results(form));
            }
        }

        [Fact]
        public void Calculate_AsksForNumbersWhenABoxIsEmpty()
        {
            using (var form = new Form1())
            using (var timer = new Timer { Interval = 100 })
            {
                bool asked = false;
                timer.Tick += (sender, e) =>
                {
                    // Until the message box opens, OpenForms holds only the form, so the handler
                    // returns and tries again after 100 ms.
                    Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open != form);
                    if (message == null) return;
                    timer.Stop();
                    asked = true;
                    message.Close();
                };
                form.Show();
                timer.Start();
                Calculate(form, "", "1.1", "2.05", true);
                Assert.True(asked);
                // Seven empty boxes join to six spaces, and Trim turns them into "".
                Assert.Equal("", Results(form).Trim());
            }
        }

        [Fact]
        public void MoreInfo_OpensPopupWithItsText()
        {
            using (var form = new Form1())
            using (var timer = new Timer { Interval = 100 })
            {
                string title = null, text = null;
                timer.Tick += (sender, e) =>
                {
                    popup open = Application.OpenForms.OfType<popup>().FirstOrDefault();
                    if (open == null) return;
                    timer.Stop();
                    title = open.Text;
                    text = Get<TextBox>(open, "tbmoreinfo").Text;
                    // Clicking OK closes the popup, so the PerformClick on the main form returns
                    // and the captured title and text can be checked.
                    Get<Button>(open, "btOK").PerformClick();
                };
                form.Show();
                timer.Start();
                Get<Button>(form, "btmoreinfo").PerformClick();
                Assert.Equal("More Information", title);
                Assert.Contains("Restrictions on applicability", text);
                Assert.Contains("1) The confidence interval must come from a lognormal estimate", text);
            }
        }
    }
}
