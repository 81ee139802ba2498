using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PoetHelper.Tests
{
    [Collection("Ui")]
    public class DictionaryPageTests
    {
        [Fact]
        public void UnnamedDictionaryAsksWhereToSaveAnInsertedWord()
        {
            Ui.Run(() =>
            {
                string path = Path.Combine(Ui.NewFolder(), "new.dct");
                Form1 form = Ui.Start();
                Ui.Answer("No");
                Ui.Click(form, "bCreate");
                Ui.Get<RichTextBox>(form, "rtbWord").Text = "дом";
                Ui.Get<RichTextBox>(form, "rtbRhyme").Text = "ком";

                Ui.Answer(path);
                Ui.Click(form, "bInsertRhyme");

                Assert.Equal("@ком@", Ui.ReadDct(path).Translate("дом"));
                Assert.Equal(path, Ui.Setting("sWorkDict"));
                Assert.Equal("дом", Ui.Get<ListView>(form, "lvDic").Items[0].Text);
            });
        }
    }
}
