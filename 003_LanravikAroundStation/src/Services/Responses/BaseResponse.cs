/*
 * Generic reply envelope with a result flag, a message, a typed payload and an error, plus a
 * second set of lowercase fields.
 */
using Lanravik.AroundStation.Services.Dto;

namespace Lanravik.AroundStation.Services.Responses
{
    public class BaseResponse<T>
    {
        public bool Result { get; set; }

        public string Message { get; set; }

        public T Data { get; set; }

        public ErrorResponse Error { get; set; }

        // Keys of the password-recovery reply.
        public bool status { get; set; }

        public string message { get; set; }

        public string friendly_message { get; set; }
    }
}
