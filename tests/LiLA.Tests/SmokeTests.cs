using System.Windows.Forms;
using Xunit;

namespace LiLA.Tests
{
    public class SmokeTests : LiLATest
    {
        [Fact]
        public void MessageBoxIsAnswered()
        {
            string text = null;
            Ui.AnswerMessageBox(DialogResult.Yes, t => text = t);
            var r = TranslationMessageBox.Show("MSG_TITLE_REALLY", "MSG_TITLE_REALLY", MessageBoxButtons.YesNo);
            Assert.Equal(DialogResult.Yes, r);
            Assert.Contains("MSG_TITLE_REALLY", text);
            using (var dv = new DatenView())
            {
                dv.Show();
                Ui.Pump();
                dv.Close();
            }
        }
    }
}
