/*
 * Plain data holder for one info row: title, subtitle, payment type names and its InfoType.
 */
using System;
using System.Collections.Generic;

namespace Lanravik.AroundStation.Droid.TableItems
{

	public class InfoTableItem
	{

		public InfoTableItem ()
		{

		}

		public string Title { get; set; }

		public string Subtitle{ get; set; } 

		public List<string> PaymentTypes{ get; set; }

		public InfoType Type { get; set; }
	}
}
