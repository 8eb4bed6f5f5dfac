/*
 * Holds an application name and version, and formats them as one brace-wrapped text pair, e.g. {
 * Name: X, Version: 1.0}.
 */
using System;

namespace Lanravik.AroundStation.Infrastructure
{
	public class ApplicationInfo
    {
        public ApplicationInfo()
        {
        }
        public string Name { get; set; }
        public string Version { get; set; }
        public override string ToString()
        {
            return "{ Name: " + this.Name + ", Version: " + this.Version + "}";
        }
    }
}
