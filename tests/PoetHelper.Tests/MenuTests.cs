/*
 * Checks Form1's menu. The help item opens poethelper.html from the folder in sCurDir or reports
 * that it is missing, exit closes the form only after Yes, and about shows a single dialog.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PoetHelper.Tests
{
    [Collection("Ui")]
    public class MenuTests
    {
        [Fact]
        public void HelpFindsThePageBesideTheProgramOrSaysItIsMissing()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                ToolStripMenuItem helpMI = Ui.Get<ToolStripMenuItem>(form, "helpMI");
                // The build copies poethelper.html beside the program, as beside these tests.
                Ui.Set(form, "sCurDir", System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'));
                try
                {
                    helpMI.PerformClick();
                }
                catch (Win32Exception)
                {
                    // Mono 6.8 fails to hand a document to xdg-open (see README).
                }
                // Finding the page shows no message, even when launching it fails.
                Assert.Empty(Ui.Shown);

                // A new empty folder holds no help page.
                Ui.Set(form, "sCurDir", Ui.NewFolder());
                helpMI.PerformClick();
                Assert.Equal(" Отсутствует файл poethelper.html в директории программы!!", Ui.Shown.Single());
            });
        }

        [Fact]
        public void ExitAsksFirst()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();
                ToolStripMenuItem exit = Ui.Get<ToolStripMenuItem>(form, "exitToolStripMenuItem");

                Ui.Answer("No");
                exit.PerformClick();
                Assert.False(form.IsDisposed);

                Ui.Answer("Yes");
                exit.PerformClick();
                Assert.True(form.IsDisposed);
                // Both clicks ask the same question; Shown[1] is the one from the confirmed exit.
                Assert.Equal("Вы уверены, что хотите выйти из программы?", Ui.Shown[1]);
            });
        }

        [Fact]
        public void AboutShowsTheProgramsDialog()
        {
            Ui.Run(() =>
            {
                Form1 form = Ui.Start();

                Ui.Get<ToolStripMenuItem>(form, "aboutMI").PerformClick();

                Assert.Equal(new[] { "О программе PoetHelper" }, Ui.Shown);
            });
        }
    }
}
