using UnityEngine;
using Xunit;

// The stand-in's state is global: tests run one at a time, each on a clean stage.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Stage
{
	protected Stage()
	{
		Host.Reset();
	}

	protected static ExternalInterfaceHandler Ads { get { return ExternalInterfaceHandler.Instance; } }

	protected static bool Sent(eEXTERNAL_REQ_TYPE type, string data = null)
	{
		return Ads.Requests.Exists(r => r.Key == type && (data == null || r.Value == data));
	}
}
