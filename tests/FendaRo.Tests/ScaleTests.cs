using System.Linq;
using System.Windows.Forms;
using FendaRo.App;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Repository;
using FendaRo.Services;
using Xunit;

namespace FendaRo.Tests
{
    /// <summary>
    /// Job 13, the serial scale (FMainWin's port, [Weight] ScaleType 1 德赫 / 2 东集) weighing a dish
    /// in frmFoodSpecWeigh, under Xvfb. Mono's SerialPort cannot open a pseudo-terminal (its DTR
    /// ioctl fails there), so the frames go to SetPortText as port_DataReceived hands them on.
    /// </summary>
    [Collection("FrontDesk")]
    public class ScaleTests
    {
        [Fact]
        public void WeightFramesOfBothScaleTypesSetTheWeighedQuantity()
        {
            var specs = new weldetofoodspecServices();
            var spec = specs.GetById(1004); // 麻婆豆腐, made a weighed dish
            spec.weighType = 1;
            specs.Update(spec);
            string dh = null, dj = null;
            long lineId = 0, orderId = 0;
            try
            {
                Ui.Run(() =>
                {
                    FrontDesk.ShowMainWindow();
                    // [Weight] ScaleType 1 as GetIniParaSetup reads it; the ini keeps 0, so FMainWin_Load opens no port.
                    AppConstVars.mScaleType = 1;
                    // A counter order (no desk), as the fast-food mode opens it.
                    Program.frmMainWin.ShowOrdering(0);
                    Program.frmOrdering.AddDataRow(104, 1);
                    lineId = Program.frmOrdering.orderingSelected.id;
                    orderId = Program.frmOrdering.orderingMaster.orderId;
                    FrontDesk.CloseMainWindow();
                }, form =>
                {
                    switch (form)
                    {
                        case frmFoodSpecWeigh weigh:
                            var qty = Ui.Find<Control>(weigh, "lblScaleQty");
                            Program.frmMainWin.SetPortText("ST,GS,  1.234kg\r\n");
                            dh = qty.Text;
                            AppConstVars.mScaleType = 2;
                            Program.frmMainWin.SetPortText("S  0.567kg\r\n");
                            Program.frmMainWin.SetPortText("S  0.567kg\r\n");
                            dj = qty.Text;
                            // Enter (a scanner's or the keyboard's) confirms the weight.
                            Ui.Call(weigh, "OnKeyPress", new KeyPressEventArgs('\r'));
                            return true;
                    }
                    return form is FMainWin;
                });
            }
            finally
            {
                AppConstVars.mScaleType = 0;
                Program.frmDesks = null;
                Program.frmOrdering = null;
                spec.weighType = 0;
                specs.Update(spec);
            }

            Assert.Equal("1.234", dh);
            Assert.Equal("0.567", dj);
            var line = new weldetofoodorderingServices().GetById(lineId);
            new Repository<weldetofoodordering>().Delete(o => o.orderId == orderId);
            Assert.Equal(104, line.foodId);
            Assert.Equal(0.567m, line.quantity);
        }
    }
}
