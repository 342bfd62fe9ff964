/*
 * Maps a store id, held as a string, to a SignalR connection id.
 */
namespace FendaRo.Model
{
    public class SignalRUser
    {
        public string storeId { get; set; }
        public string connectionId { get; set; }
    }
}
