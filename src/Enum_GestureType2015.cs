/// <summary>
/// A gesture shape. The real shapes start at 0 and index the recognizer's newTemplates, which
/// give them; None (-1) is a panel with no gesture yet.
/// </summary>
public enum Enum_GestureType2015
{
    None = -1,
}
