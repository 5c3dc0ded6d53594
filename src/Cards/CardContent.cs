/*
 * Pairs a card's title with its body text, both stored as given.
 */
namespace DrinkingGame
{
    public class CardContent
    {
        public string Title;
        public string Text;

        public CardContent(string Title, string Text)
        {
            this.Title = Title;
            this.Text = Text;
        }
    }
}
