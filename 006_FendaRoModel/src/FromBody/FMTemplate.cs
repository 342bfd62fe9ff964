/*
 * Carries a list of weldetoprintbilltemplate records together with a type name string that labels
 * them.
 */
using System.Collections.Generic;

namespace FendaRo.Model.FromBody
{
    public class FMTemplate
    {
        public List<weldetoprintbilltemplate> data { get; set; }

        public string typeName { get; set; }
    }
}
