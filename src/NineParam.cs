using System;
using System.Text;

namespace Nine.Common
{
	/// <summary>
	/// Represents a parameter that belongs to a NineClient call that will be passed along over the wire
	/// </summary>
	public class NineParam : IComparable
	{
		string name;
		object value;

		/// <summary>
		/// (Read Only) The name of the parameter
		/// </summary>
		public string Name
		{
			get { return this.name; }
		}

		/// <summary>
		/// (Read Only) The value of the parameter in an unencoded format
		/// </summary>
		public string Value
		{
			// An array value renders as a comma-separated list, so {1,2,3} gives "1,2,3". A null
			// value throws here, since nothing checks for it at construction.
			get { if (this.value is Array) return ConvertArrayToString(this.value as Array); else return this.value.ToString(); }
		}

		/// <summary>
		/// (Read Only) The value of the parameter in an encoded format (for wire ready representation)
		/// </summary>
		public string EncodedValue
		{
			// The whole joined list is encoded at once, so the commas become %2C rather than
			// staying literal separators.
			get { if (this.value is Array) return System.Web.HttpUtility.UrlEncode(ConvertArrayToString(this.value as Array)); else return System.Web.HttpUtility.UrlEncode(this.value.ToString()); }
		}

		/// <summary>
		/// NineParam constructor
		/// </summary>
		/// <param name="name">The parameter name</param>
		/// <param name="value">The parameter value</param>
		protected NineParam(string name, object value)
		{
			this.name = name;
			this.value = value;
		}

		public override string ToString()
		{
			return String.Format("{0}={1}", Name, Value);
		}

		//encodes

		/// <summary>
		/// Renders the NineParam in an encoded, name=value string format suitable for end user requests (GET or POST)
		/// </summary>
		/// <returns>The endoded, name=value formatted representation</returns>
		public string ToEncodedString()
		{
			return String.Format("{0}={1}", Name, EncodedValue);
		}

		/// <summary>
		/// Constructor and convenience method all in one, returns a new instance of a NineParam from the supplied data
		/// </summary>
		/// <param name="name">The NineParam name</param>
		/// <param name="value">The NineParam value</param>
		public static NineParam Create(string name, object value)
		{
			return new NineParam(name, value);
		}

		#region IComparable Members

		public int CompareTo(object obj)
		{
			// A non-NineParam always sorts first, so sorting a mixed collection puts foreign
			// objects ahead of every parameter.
			if(!(obj is NineParam))
				return -1;

			// Ordering is by name only, and two parameters with the same name compare equal.
			return name.CompareTo((obj as NineParam).name);
		}

		#endregion

		/// <summary>
		/// Helper method for converting arrays to a comma separated list
		/// </summary>
		/// <param name="a">The array to be converted</param>
		/// <returns>A comma separated list of all values in the array</returns>
		private static string ConvertArrayToString(Array a)
		{
			StringBuilder sb = new StringBuilder();

			for (int i = 0; i < a.Length; i++)
			{
				if (i > 0)
					sb.Append(",");

				// Multidimensional arrays are not handled here, because GetValue with one index
				// throws on them. A null element throws as well.
				sb.Append(a.GetValue(i).ToString());
			}

			return sb.ToString();
		}
	}
}
