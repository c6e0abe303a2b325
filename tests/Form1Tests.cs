using System.Drawing;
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
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void Start_ShowsReadableWindowOnWhite()
        {
            using (var form = new Form1())
            {
                form.Show();
                Control client = null;
                foreach (Control ctl in form.Controls)
                {
                    if (ctl is MdiClient) client = ctl;
                }
                Assert.Equal(Color.White.ToArgb(), client.BackColor.ToArgb());
                Assert.NotEqual(form.BackColor.ToArgb(), Get<Label>(form, "lbrr").ForeColor.ToArgb());
            }
        }
    }
}
