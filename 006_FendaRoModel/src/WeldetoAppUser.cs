/*
 * A user-name and password request, and a response holding a user's id, number, name and store id.
 */
namespace FendaRo.Model
{
    public class UserRequestModel
    {
        public string userName {  get; set; }
        public string password { get; set; }
    }
    public class UserResponseModel
    {
        public long id {  get; set; }
        public string number { get; set; }
        public string name { get; set; }
        public int storeId { get; set; }
    }
}
