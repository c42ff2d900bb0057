//! Conversions between beats and seconds.
public static class MyMath
{
	//! The duration of the given beats at the given tempo, in seconds.
	public static float BeatsToSeconds(float beats, float beatsPerMinute)
	{
		return beats * 60.0f / beatsPerMinute;
	}
}
