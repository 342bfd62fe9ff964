/*
 * Names a print bill template type by its integer id.
 */
namespace FendaRo.Model.FromBody
{
 public  class weldetoprintbilltemplatetype
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
