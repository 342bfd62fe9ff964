using Sunny.UI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Start/end picker of the order list and the report centre. DateTimeStar/DateTimeEnd are the
    /// chosen bounds (start of the start day to the end of the end day by default: today), with
    /// quick buttons for today, yesterday, this week and this month.
    /// </summary>
    public class UIDateTimeRange : UIPanel
    {
        private readonly DateTimePicker dtpStar = new DateTimePicker();
        private readonly DateTimePicker dtpEnd = new DateTimePicker();

        public UIDateTimeRange()
        {
            Size = new Size(537, 45);
            foreach (var dtp in new[] { dtpStar, dtpEnd })
            {
                dtp.Format = DateTimePickerFormat.Custom;
                dtp.CustomFormat = "yyyy-MM-dd HH:mm";
                dtp.Width = 160;
                dtp.Top = 8;
            }
            dtpStar.Left = 4;
            var lbl = new Label { Text = "至", AutoSize = true, Left = 168, Top = 12 };
            dtpEnd.Left = 190;
            Controls.Add(dtpStar);
            Controls.Add(lbl);
            Controls.Add(dtpEnd);
            int x = 356;
            AddQuick("今天", ref x, () => SetRange(DateTime.Today, DateTime.Today));
            AddQuick("昨天", ref x, () => SetRange(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-1)));
            AddQuick("本月", ref x, () => SetRange(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), DateTime.Today));
            SetRange(DateTime.Today, DateTime.Today);
        }

        private void AddQuick(string text, ref int x, Action action)
        {
            var btn = new UIButton { Text = text, Left = x, Top = 8, Size = new Size(56, 28) };
            btn.Click += (s, e) => action();
            Controls.Add(btn);
            x += 60;
        }

        /// <summary>Sets the range to whole days: firstDay 00:00 up to lastDay 23:59.</summary>
        public void SetRange(DateTime firstDay, DateTime lastDay)
        {
            dtpStar.Value = firstDay.Date;
            dtpEnd.Value = lastDay.Date.AddDays(1).AddSeconds(-1);
        }

        public DateTime DateTimeStar
        {
            get => dtpStar.Value;
            set => dtpStar.Value = value;
        }

        public DateTime DateTimeEnd
        {
            get => dtpEnd.Value;
            set => dtpEnd.Value = value;
        }
    }
}
