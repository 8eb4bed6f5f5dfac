using Lanravik.AroundStation.Services.Dto;

namespace Lanravik.AroundStation.Services.Responses
{
    /// <summary>
    /// Reply wrapper with no constraint on T, so value-type payloads are allowed too.
    /// </summary>
    public class BaseResponse<T>
    {
        public bool Result { get; set; }

        public string Message { get; set; }

        public T Data { get; set; }
    }
}
