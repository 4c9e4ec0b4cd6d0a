// Stand-in for the device plug-in that routes sound to the phone's speaker: there is no such
// device here, so it does nothing.
public static class iPhoneSpeaker
{
	public static void ForceToSpeaker()
	{
	}
}
