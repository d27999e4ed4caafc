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
        public void RunLoadsTheTaggedCatalogueAndConfigAndCloseSavesItWithTheLog()
        {
            var app = fixture.App;
            Assert.Same(app, IxberiaApplication.Run());
            Assert.Equal("2022", app.AppConfig);
            Assert.Contains(app.Database.Find(3100).Parameters, p => p.ParameterId == Catalogue.Area);
            string data = Path.Combine(IxberiaApplication.DataDirectory, IxberiaApplication.DataFile);
            string log = Path.Combine(IxberiaApplication.DataDirectory, "ixberia.log");
            File.Delete(log);
            File.WriteAllText(data, "");
            EventLog.Message("closing", MessageType.Warning);
            IxberiaApplication.Close();
            var saved = SerializationService.DeserializeDbFromFile(data);
            Assert.Contains(saved.Find(3101).Parameters, p => p.ParameterId == Catalogue.Area);
            var lines = File.ReadAllLines(log);
            Assert.Contains(lines, l => l.Contains("Ixberia Application for Revit"));
            Assert.EndsWith("Warning: closing", lines.Last());
        }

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
