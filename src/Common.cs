namespace WAW
{
    /// <summary>
    /// Beschreibt die Antwort von einem Popup-Dialog.
    /// </summary>
    public enum AnswerType
    {
        /// <summary>
        /// Nord wurde ausgewählt.
        /// </summary>
        Nord,
        /// <summary>
        /// Süd wurde ausgewählt.
        /// </summary>
        South,
        /// <summary>
        /// West wurde ausgewählt.
        /// </summary>
        West,
        /// <summary>
        /// Ost wurde ausgewählt.
        /// </summary>
        East
    }

    /// <summary>
    /// Gibt an welchen Wert das Popup-Dialog erfragen will.
    /// </summary>
    public enum PopupType
    {
        /// <summary>
        /// Fragt nach Längengrad.
        /// </summary>
        Longitude,
        /// <summary>
        /// Fragt nach Breitengrad.
        /// </summary>
        Latetude
    }
}
