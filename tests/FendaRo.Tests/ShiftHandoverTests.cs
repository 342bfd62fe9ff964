/*
 * Walks through a shift handover in the desktop app. It adds a shift bill template and binds it to
 * the print scheme named in the ini, then reloads the scheme. It closes the current shift and
 * starts a fresh one with 100, so only this test's order is counted. It checks out a desk in cash,
 * then opens 收银交班 from the main window. On frmClassOff it reads each figure item and the preview
 * text, prints and hands over. It answers the frmClassOn prompt that follows with 200. The finally
 * block removes the template and scheme detail and reloads the scheme, so later tests see the old
 * scheme.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FendaRo.App;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using Xunit;

namespace FendaRo.Tests
{
    /// <summary>Job 7, the shift handover (frmClassOff, 收银交班 on the home page FNavigation), under Xvfb.</summary>
    [Collection("FrontDesk")]
    public class ShiftHandoverTests
    {
        [Fact]
        public void TheShiftFiguresArePrintedAndTheShiftHandedOver()
        {
            // The shift bill (bill type 11) on the fixture's scheme, a Grid++ report listing each payment.
            const string report = "Object Report\n Object Recordset\n  Item Field\n   Name=payName\n  Item Field\n   Name=allAmount\n"
                + "  Item Field\n   Name=classNumber\n Object ColumnContent\n";
            // reportData carries the bill layout inline; the id from the insert is written back
            // for the scheme detail and for cleanup.
            var template = new weldetoprintbilltemplate { name = "交班单", billtypeId = 11, reportFile = "ClassBill58.grf", reportData = report };
            template.id = (int)new weldetoprintbilltemplateServices().InsertReturnBigIdentity(template);
            // Binds the bill to the scheme the app is configured to use, read from the SystemPara
            // section of the ini.
            int schemeId = int.Parse(IniFiles.ReadIniData("SystemPara", "printscheme_id"));
            var detail = new weldetoprintschemedetail { printSchemeId = schemeId, billtypeId = 11, templateId = template.id, selectedFlag = true, printCount = 1 };
            detail.id = (int)new weldetoprintschemedetailServices().InsertReturnBigIdentity(detail);
            ProcessUtil.GetPrintScheme();
            var printed = new PrintedFiles();
            // A shift of its own, so that only this test's order is in its figures.
            var classes = new weldetofoodorderclassServices();
            // Marks the shift already open as closed before starting one for this test.
            var earlier = classes.GetById(AppConstVars.classId);
            earlier.classOff = true;
            classes.Update(earlier);
            // The 100 given here comes back as 备用金 100.00 in the figures.
            long classId = frmClassOn.StartClass(100);
            try
            {
                // Pays 100 in cash for a bill that the figures later show as 77.44.
                CheckoutTests.CheckOutADesk(checkout =>
                {
                    Ui.Find<UITextBox>(checkout).Text = "100";
                    CheckoutTests.Press(checkout, "现金");
                    CheckoutTests.Press(checkout, "结账");
                });

                string[] figures = null;
                string preview = null;
                bool handedOver = false;
                long current = -1;
                Ui.Run(() =>
                {
                    FrontDesk.ShowMainWindow();
                    CheckoutTests.Press(Program.frmMainWin, "收银交班");
                    // Read after the handover returns, so it shows the state between the old shift
                    // closing and a new one opening (asserted 0).
                    current = AppConstVars.classId;
                    // The next start (FMainWin's load does the same) finds no open shift and asks for one.
                    ProcessUtil.GetClassData(AppConstVars.sysUser.id);
                    FrontDesk.CloseMainWindow();
                }, form =>
                {
                    switch (form)
                    {
                        case frmClassOff shift:
                            // Each item becomes its four fields joined by "|", for example
                            // "单数|1|人数|2", so whole rows can be matched below.
                            figures = Ui.FindAll<UIClassItem>(shift).Select(i => string.Join("|", i.Info.Field1, i.Info.Field2, i.Info.Field3, i.Info.Field4)).ToArray();
                            preview = Ui.Find<AxgrproLib.AxGRPrintViewer>(shift).Text;   // the shift bill shown in the form
                            CheckoutTests.Press(shift, "打印交班单");
                            CheckoutTests.Press(shift, "交班");
                            // The handover counts as done only when the form closes with
                            // DialogResult.OK.
                            handedOver = shift.DialogResult == DialogResult.OK;
                            return true;
                        case frmClassOn start:
                            // The new shift's float; the handed-over shift is already closed.
                            Ui.Find<UITextBox>(start).Text = "200";
                            CheckoutTests.Press(start, "开班");
                            return true;
                    }
                    return form is FMainWin;
                });

                Assert.Contains("单数|1|人数|2", figures);
                Assert.Contains("备用金|100.00", figures.Single(f => f.StartsWith("会员充值")));
                Assert.Contains("实收金额|77.44", figures.Single(f => f.StartsWith("应收金额")));
                Assert.Contains("现金|1笔|77.44|", figures);
                Assert.True(handedOver);
                Assert.Equal(0, current);
                Assert.True(new weldetofoodorderclassServices().GetById(classId).classOff);
                // After 开班 the app holds a new shift id, not the one this test started.
                Assert.NotEqual(classId, AppConstVars.classId);
                Assert.Contains("payName=现金; allAmount=77.44", preview);
                // Exactly one new printed file is expected, and it holds the same payment line as
                // the preview.
                Assert.Contains("payName=现金; allAmount=77.44", File.ReadAllText(Assert.Single(printed.New())));
            }
            finally
            {
                // The test's rows are removed whether or not the assertions pass.
                printed.Dispose();
                new weldetoprintschemedetailServices().DeleteById(detail.id);
                new weldetoprintbilltemplateServices().DeleteById(template.id);
                ProcessUtil.GetPrintScheme();
            }
        }
    }
}
