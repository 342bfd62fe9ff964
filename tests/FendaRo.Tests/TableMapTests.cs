/*
 * Opens the first free desk on the table map and answers the guest-count prompt with 3. It then
 * checks the desk's stored status, the guest count on its order master and the map's summary
 * label.
 */
using System.Linq;
using FendaRo.App;
using FendaRo.Library;
using FendaRo.Services;
using Xunit;

namespace FendaRo.Tests
{
    /// <summary>Job 3, the table map (FMainWin page 1002, frmDeskMain), under Xvfb.</summary>
    [Collection("FrontDesk")]
    public class TableMapTests
    {
        [Fact]
        public void OpeningAFreeDeskAsksTheGuestsAndShowsItOccupied()
        {
            long deskId = 0;
            string sum = null;
            Ui.Run(() =>
            {
                FrontDesk.ShowMainWindow();
                Program.frmMainWin.ShowTables();
                // Tiles are found depth first under the table map; First throws if no free desk is
                // shown.
                var tile = Ui.FindAll<UITableItem>(Program.frmDesks).First(t => t.TableStatus == GlobalEnumVars.TableStatus.Empty);
                deskId = (long)tile.Tag;
                Ui.Click(tile);
                // The last label under the map, depth first, is taken as the summary line that
                // counts desks in use.
                sum = Ui.FindAll<Sunny.UI.UILabel>(Program.frmDesks).Last().Text;
                FrontDesk.CloseMainWindow();
            }, form =>
            {
                // Any form but the number prompt is accepted only if it is the main window; the
                // prompt gets 3 and is confirmed with DoOK.
                if (!(form is frmInputNumber input)) return form is FMainWin;
                input.txtNumber.Text = "3";
                input.DoOK();
                return true;
            });

            var desk = new weldetofooddeskServices().QueryDeskStatusById(deskId);
            Assert.NotEqual((int)GlobalEnumVars.TableStatus.Empty, desk.deskStatus);
            // The guest count typed into the prompt is stored on the desk's order master.
            var master = new weldetofoodorderingmasterServices().QueryByDeskId(deskId, 0);
            Assert.Equal(3, master.person);
            Assert.Contains("使用中1", sum);
        }
    }
}
