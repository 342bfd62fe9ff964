/*
 * Opens the database settings window against the local test database with the ini password
 * emptied. It tries a wrong password with both the test and the OK buttons, then enters the right
 * one and presses OK. The test checks that the failure keeps the dialog open, checks the three
 * messages in order, and checks that the saved password is stored encrypted, decrypts to the right
 * value and connects.
 */
using System.Windows.Forms;
using FendaRo.App;
using FendaRo.Library;
using Sunny.UI;
using Xunit;

namespace FendaRo.Tests
{
    /// <summary>Job 1, the database settings window (frmDBConnect), under Xvfb.</summary>
    public class DatabaseSettingsTests
    {
        [Fact]
        public void AWrongPasswordFailsTheRightOneIsSavedEncryptedAndConnects()
        {
            using (new Database())
            {
                // An empty password makes connecting fail from the start.
                IniFiles.IniWriteValue("Connect", "password", "");
                var result = DialogResult.None;
                Ui.Run(() =>
                {
                    using (var frm = new frmDBConnect())
                    {
                        frm.Show();
                        Application.DoEvents();
                        Ui.Find<UIKeyboardEditBox>(frm, "txtpassword").Text = "wrong";
                        Ui.Find<UIButton>(frm, "btnTry").PerformClick();
                        Ui.Find<UIButton>(frm, "btnOk").PerformClick();
                        // A failed OK leaves DialogResult at None, so the dialog stays open for a
                        // second try.
                        Assert.Equal(DialogResult.None, frm.DialogResult);
                        Assert.False(Program.CanConnect(out _));

                        Ui.Find<UIKeyboardEditBox>(frm, "txtpassword").Text = "fendaro";
                        Ui.Find<UIButton>(frm, "btnOk").PerformClick();
                        result = frm.DialogResult;
                    }
                }, form => form is frmDBConnect);

                // One failure message comes from btnTry and one from the failed btnOk, then one
                // success.
                Assert.Equal(new[] { "连接失败，请检查。", "连接失败，请检查。", "连接成功。" }, Ui.Messages);
                Assert.Equal(DialogResult.OK, result);
                // The ini holds ciphertext, and decrypting it gives back the entered password.
                Assert.Equal("fendaro", IniFiles.ReadIniData("Connect", "password").Decrypt());
                Assert.True(Program.CanConnect(out _));
            }
        }
    }
}
