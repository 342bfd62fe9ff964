/*
 * Holds a name/value option plus an integer type that defaults to zero.
 */
namespace FendaRo.Model
{
    public class ComboxListDto
    {
        public string name { get; set; }
        public string value { get; set; }
        public int type { get; set; } = 0;
    }
}
