using System.Collections;
using System.Collections.Generic;
using CJSON;
using UnityEngine;
using Xunit;

public class JsonTests : Stage
{
	[Fact]
	public void NestedValuesEncodeAndDecodeBack()
	{
		Dictionary<string, object> o = new Dictionary<string, object>
		{
			{ "name", "say \"hi\"\\\n" },
			{ "list", new ArrayList { 1, 2.5f, true, new Dictionary<string, object> { { "k", "v" } } } },
			{ "on", false }
		};
		string text = JSONObjectExt.encode(o);
		// Quotes, backslashes and newlines are escaped, and 2.5 and the bool values print bare.
		// Decoding and then printing gives the same text back.
		Assert.Equal("{\"name\":\"say \\\"hi\\\"\\\\\\n\",\"list\":[1,2.5,true,{\"k\":\"v\"}],\"on\":false}", text);
		Assert.Equal(text, JSONObjectExt.decode(text).print());
	}
}
