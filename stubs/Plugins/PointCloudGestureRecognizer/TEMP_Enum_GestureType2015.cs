// TEMPORARY copy of the game enum Enum_GestureType2015 (another helper adds the real one to src): only here
// so the gesture recognizer stand-in builds on its own branch. Delete this file at merge.
public enum Enum_GestureType2015
{
	None,
}
