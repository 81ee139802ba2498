using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PoetHelper.Tests
{
    [Collection("Ui")]
    public class StartTests
    {
        [Fact]
        public void LoadedDictionaryShowsItsWordsOnTheDictionaryPage()
        {
            Ui.Run(() =>
            {
                string path = Path.Combine(Ui.NewFolder(), "rhymes.dct");
                Ui.WriteDct(path, "любовь", "@кровь@вновь@", "мечта", "@красота@");
                Form1 form = Ui.Start();
                Assert.Equal(3, Ui.Get<TabControl>(form, "tabControl1").TabPages.Count);

                Ui.Answer(path);
                Ui.Click(form, "bLoadDic");

                ListView lvDic = Ui.Get<ListView>(form, "lvDic");
                Assert.Equal(2, lvDic.Items.Count);
                ListViewItem love = lvDic.FindItemWithText("любовь");
                Assert.Equal("кровь; вновь", love.SubItems[1].Text);
                Assert.Equal(new[] { "rhymes.dct" }, Ui.Get<ComboBox>(form, "cbDicts").Items.Cast<string>());
            });
        }
    }
}
