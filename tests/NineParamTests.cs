/*
 * Tests that NineParam joins array values with commas, URL-encodes values with spaces as plus and
 * with ampersands and commas escaped, and sorts by name.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Nine.Common.Tests
{
	public class NineParamTests
	{
		[Fact]
		public void RendersPlainly()
		{
			NineParam p = NineParam.Create("ids", new int[] { 1, 2, 3 });

			Assert.Equal("ids", p.Name);
			Assert.Equal("1,2,3", p.Value);
			Assert.Equal("ids=1,2,3", p.ToString());
		}

		[Fact]
		public void RendersEncoded()
		{
			NineParam p = NineParam.Create("q", "a b&c");

			Assert.Equal("a+b%26c", p.EncodedValue);
			Assert.Equal("q=a+b%26c", p.ToEncodedString());
		}

		[Fact]
		public void EncodesArrayCommas()
		{
			// The comma that joins array items is escaped as lowercase %2c in the encoded form.
			Assert.Equal("tags=x%2cy", NineParam.Create("tags", new string[] { "x", "y" }).ToEncodedString());
		}

		[Fact]
		public void SortsByName()
		{
			List<NineParam> list = new List<NineParam> { NineParam.Create("b", 2), NineParam.Create("c", 3), NineParam.Create("a", 1) };
			list.Sort();

			// String.Join calls each parameter's ToString, giving name=value pairs.
			Assert.Equal("a=1 b=2 c=3", String.Join(" ", list));
		}

		[Fact]
		public void ComparesSameNameAsEqualAndOthersFirst()
		{
			NineParam p = NineParam.Create("a", 1);

			Assert.Equal(0, p.CompareTo(NineParam.Create("a", 2)));
			// A parameter compared with a non-parameter object returns -1.
			Assert.Equal(-1, p.CompareTo("a"));
		}
	}
}
