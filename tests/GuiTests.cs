using System.Drawing;
using System.IO;
using System.Windows.Forms;
using IrisGui;
using Xunit;
using static IrisTests.TestSupport;

namespace IrisTests
{
    public class GuiTests
    {
        public GuiTests()
        {
            TestSupport.Start();
        }

        [Fact]
        public void StartShowsTheVersionInTheThemedWelcomeWindow()
        {
            IrisGuiVariables.Init("Iris5");
            using (FrmWelcome welcome = new FrmWelcome())
            {
                Assert.Equal("Iris 5.0 Build 1", welcome.Text);
                Assert.Equal(Color.FromArgb(200, 205, 215), welcome.BackColor);
                Assert.NotNull(Get<Panel>(welcome, "pnlMenu").BackgroundImage);
            }
        }

        [Fact]
        public void MessageBoxesAreAnswered()
        {
            var seen = Answering(() => MessageBox.Show("hello there"));
            Assert.Equal(new[] { "hello there" }, seen);
        }
    }
}
