// Written for this build from their callers (PrinterUnits.2.cs, ClassBillServices.cs,
// ReportServicesOld.cs): the dialogs 007 opens whose forms the first commit does not have, with
// only the members called. The report designers edit the template text of the Grid++ stand-in.
using System;
using System.IO;
using System.Windows.Forms;
using FendaRo.Model;
using FendaRo.Services;
using grproLib;

namespace FendaRo.PrintService
{
    /// <summary>Bill-format dialog of a network (ESC/POS) printer: which template a bill type prints with.</summary>
    public class frmPrintManagerIP : Form
    {
        public weldetoprintscheme PrintScheme { get; }
        public weldetoprintbilltemplate BillTemplate { get; }

        public frmPrintManagerIP(weldetoprintscheme printscheme, weldetoprintbilltemplate billtemplate, int type, int billtypeId, int foodPrintType)
        {
            PrintScheme = printscheme;
            BillTemplate = billtemplate;
            Text = "打印格式设置";
            StartPosition = FormStartPosition.CenterParent;
            Width = 420;
            Height = 200;
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                Text = "打印机: " + printscheme?.printerName + " " + printscheme?.printerIP + Environment.NewLine
                     + "单据类型: " + billtypeId + "  模板: " + billtemplate?.name + Environment.NewLine
                     + "类型: " + type + "  出单方式: " + foodPrintType,
            });
        }
    }

    /// <summary>Printer status dialog: the kitchen printers and whether each answers a ping.</summary>
    public class frmPrinterState : Form
    {
        public frmPrinterState()
        {
            Text = "打印机状态";
            StartPosition = FormStartPosition.CenterParent;
            Width = 480;
            Height = 320;
            var list = new ListBox { Dock = DockStyle.Fill };
            foreach (var printer in PrinterManager.PrinterList)
            {
                var scheme = printer.PrintSchemeInfo;
                bool online = new PingPrinter().PingIPAddress(printer.IPAddress);
                list.Items.Add((scheme?.printerName ?? "") + "  " + printer.IPAddress + "  " + (online ? "正常" : "无法连接"));
            }
            Controls.Add(list);
        }
    }

    /// <summary>Template text editor for a report; Save writes it back to the report (and through onSave).</summary>
    public class frmDesignForm : Form
    {
        protected GridppReport report;
        protected readonly TextBox editor = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };

        public frmDesignForm()
        {
            Text = "报表设计";
            StartPosition = FormStartPosition.CenterParent;
            Width = 800;
            Height = 600;
            var save = new Button { Text = "保存", Dock = DockStyle.Bottom };
            save.Click += (s, e) => Save();
            Controls.Add(editor);
            Controls.Add(save);
        }

        public void AttachReport(GridppReport report)
        {
            this.report = report;
            editor.Text = report.TemplateText;
        }

        /// <summary>Reloads the report from the edited text and saves it to the template file it came from.</summary>
        protected virtual void Save()
        {
            report.LoadFromStr(editor.Text);
            if (!string.IsNullOrEmpty(report.TemplateFile)) File.WriteAllText(report.TemplateFile, report.SaveToStr());
        }
    }

    /// <summary>The designer of a bill template: saves the edited report into the template's reportData.</summary>
    public class frmReportDesigner : frmDesignForm
    {
        private weldetoprintbilltemplate billtemplate;

        public void AttachReport(GridppReport report, weldetoprintbilltemplate billtemplate)
        {
            this.billtemplate = billtemplate;
            AttachReport(report);
        }

        protected override void Save()
        {
            report.LoadFromStr(editor.Text);
            if (billtemplate == null) return;
            billtemplate.reportData = report.SaveToStr();
            new weldetoprintbilltemplateServices().UpdateAsync(billtemplate);
        }
    }
}
