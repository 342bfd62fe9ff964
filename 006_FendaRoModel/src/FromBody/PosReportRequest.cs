/*
 * Asks for a report of a numeric type over the range from starTime to endTime.
 */
using System;

namespace FendaRo.Model.FromBody
{
   public class PosReportRequest
    {
        public DateTime starTime { get; set; }
        public DateTime endTime { get; set; }
        public int type { get; set; }
    }
}
