/*
 * Checks that a log view created before any messages shows each message sent through the static
 * EventLog in its one rich text box, running in the "App" collection with its shared application.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ixberia.Core;
using Xunit;

namespace Ixberia.Tests
{
    [Collection("App")]
    public class ApplicationTests
    {
        readonly AppFixture fixture;
        public ApplicationTests(AppFixture f) { fixture = f; }

        [Fact]
        public void LogViewShowsEachMessage()
        {
            var view = new LogView();
            EventLog.Message("first message", MessageType.Info);
            EventLog.Message("second message", MessageType.Error);
            var text = view.Controls.OfType<RichTextBox>().Single().Text;
            Assert.Contains("first message", text);
            Assert.Contains("second message", text);
        }
    }
}
