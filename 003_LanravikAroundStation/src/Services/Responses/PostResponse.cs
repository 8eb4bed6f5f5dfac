/*
 * Reply envelope with a result flag, a message and a payload limited to reference types.
 */
using Lanravik.AroundStation.Services.Dto;

namespace Lanravik.AroundStation.Services.Responses
{
    public class PostResponse<T> where T : class
    {
        public bool Result { get; set; }

        public string Message { get; set; }

        public T Data { get; set; }
    }
}
