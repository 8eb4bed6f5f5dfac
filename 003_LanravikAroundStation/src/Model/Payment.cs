/*
 * Payment method entry: a type label and an image reference.
 */
using System;

namespace Lanravik.AroundStation.Model
{
	public class Payment
    {
        public Payment()
        {
        }
        public string Type { get; set; }
        public string Image { get; set; }
    }
}
