/*
 * Pairs a contact type with its value, both as plain strings.
 */
using System;

namespace Lanravik.AroundStation.Model
{
	public class Contact
    {
        public Contact()
        {
        }
        public string Type { get; set; }
        public string Value { get; set; }
    }
}
