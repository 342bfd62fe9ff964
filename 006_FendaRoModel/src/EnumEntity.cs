/*
 * Holds one enum member as a display title, a description text and its integer value.
 */
namespace FendaRo.Model
{
    public class EnumEntity
    {
        public string description { get; set; }
        public string title { get; set; }
        public int value { get; set; }
    }
}
