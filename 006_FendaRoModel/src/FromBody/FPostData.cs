//前端客户端发来的数据
namespace FendaRo.Model.FromBody
{
    public class FPostData
    {

        /// <summary>
        /// Pairs a long id with an optional untyped payload.
        /// </summary>
        public class FMLongId
        {
            public long id { get; set; }
            /// <summary>
            /// Starts as null, so readers must handle a missing payload.
            /// </summary>
            public object data { get; set; } = null;

        }
    }
}
