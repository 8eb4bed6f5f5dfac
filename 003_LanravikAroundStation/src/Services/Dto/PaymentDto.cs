/*
 * Binds a payment type and image link, which ElementDto flattens into "Type|Image".
 */
using Newtonsoft.Json;

namespace Lanravik.AroundStation.Services.Dto
{
    public class PaymentDto
    {
        [JsonProperty("pagamentoType")]
        public string Type { get; set; }

        [JsonProperty("pagamentoImg")]
        public string Image { get; set; }
    }
}
