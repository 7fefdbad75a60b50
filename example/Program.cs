using System;
using System.Collections.Generic;
using Nine.Common;

namespace Nine.Example
{
	/// <summary>
	/// Creates a few parameters, sorts them, and prints them plainly and as an encoded query string
	/// </summary>
	class Program
	{
		static void Main()
		{
			List<NineParam> list = new List<NineParam>();
			list.Add(NineParam.Create("query", "fish & chips"));
			list.Add(NineParam.Create("ids", new int[] { 3, 1, 2 }));
			list.Add(NineParam.Create("limit", 10));
			list.Sort();

			List<string> encoded = new List<string>();
			foreach (NineParam p in list)
			{
				Console.WriteLine(p.ToString());
				encoded.Add(p.ToEncodedString());
			}

			Console.WriteLine(String.Join("&", encoded));
		}
	}
}
