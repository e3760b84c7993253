using System.Windows.Media;

namespace AdventureWPF
{
    /// <summary>
    /// Implements the TextAndBrush class.
    /// </summary>
    public class TextAndBrush
    {
        #region variables

        /// <summary>
        /// Text to display in the story panel.
        /// </summary>
        public string text;

        /// <summary>
        /// Color of the text shown in the story panel.
        /// </summary>
        public Brush brush;
        #endregion
        #region constructors

        /// <summary>
        /// Creates a new TextAndBrush object.
        /// </summary>
        /// <param name="text">Text to show in story panel</param>
        /// <param name="brush">Color of the text in the story panel</param>
        public TextAndBrush(string text, Brush brush)
        {
            this.text = text;
            // The brush sets the colour of this piece of text. Red and orange are used for
            // warnings and combat, lime for the player's gains.
            this.brush = brush;
        }
        #endregion
    }
}
