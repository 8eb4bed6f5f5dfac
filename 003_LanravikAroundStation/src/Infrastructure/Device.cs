/*
 * Describes the running device: operating system, identifier, token, name, model and version.
 * ToString joins every field into one brace-wrapped line and labels the operating system as
 * OperativeSystem.
 */
using System;
using Lanravik.AroundStation.Exceptions;

namespace Lanravik.AroundStation.Infrastructure
{
	public class Device
	{
        public Device()
        {
        }
        public string OperatingSystem { get; set; }
        public string Id { get; set; }
        public string Token { get; set; }
        public string Name { get; set; }
        public string Model { get; set; }
        public string Version { get; set; }
        public override string ToString()
        {
            return "{ OperativeSystem: " + this.OperatingSystem + ", Id: " + this.Id + ", Token: " + this.Token + ", Name: " + this.Name + ", Model: " + this.Model + ", Version: " + this.Version + " }";
        }
    }
}
