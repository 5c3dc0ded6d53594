/*
 * Holds one game session's state in static fields, shared by every caller. Reset clears the
 * session. ResetWithPlayersNames starts a new round with the same player names. StartGameInfo and
 * EndGameInfo read that state into string-keyed summaries. Player and Card only carry data.
 */
using System.Collections.Generic;
using System.Linq;

namespace DrinkingGame
{
    public static class Game
    {
        public static List<Player> Players = new List<Player>();
        public static Player CurrentPlayer = new Player();
        public static int Turn = 0;
        public static int Bonus = 0;

        public static List<Card> Cards = new List<Card>();
        public static List<Card> DrawnCards = new List<Card>();
        public static int DrawnCardsCount = 0;

        public static BattleMode Battle = new BattleMode();

        public static string Language = "";

        public static List<CardSet> Sets = new List<CardSet>();
        /// <summary>
        /// Starts with both listed sets mapped to false. Neither reset method touches this map, so
        /// its entries survive between games.
        /// </summary>
        public static Dictionary<CardSet, bool> InAppPurchases = new Dictionary<CardSet, bool>() { { CardSet.FiestaLocaSet, false }, { CardSet.HotSet, false } };

        /// <summary>
        /// Replaces each collection with a new empty one rather than clearing it. DrawnCardsCount
        /// and Language are left unchanged.
        /// </summary>
        public static void Reset()
        {
            Players = new List<Player>();
            CurrentPlayer = new Player();
            Turn = 0;
            Bonus = 0;

            Cards = new List<Card>();
            DrawnCards = new List<Card>();

            Battle = new BattleMode();

            Sets = new List<CardSet>();
        }

        /// <summary>
        /// Copies the names out before Players is replaced, since the old list is dropped. Players
        /// are renumbered from 1 in their old order with Score and Sips at 0. For example, names X
        /// and Y become player 1 X and player 2 Y.
        /// </summary>
        public static void ResetWithPlayersNames()
        {
            List<string> playerNames = Players.Select(p => p.Name).ToList();

            Players = new List<Player>();
            int playerNum = 1;
            foreach (string name in playerNames)
            {
                Players.Add(new Player(playerNum, name, 0, 0));
                playerNum++;
            }

            // The rest matches Reset, so DrawnCardsCount is also kept here.
            CurrentPlayer = new Player();
            Turn = 0;
            Bonus = 0;

            Cards = new List<Card>();
            DrawnCards = new List<Card>();

            Battle = new BattleMode();

            Sets = new List<CardSet>();
        }

        public static Dictionary<string, object> StartGameInfo()
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("number_of_players", Players.Count);
            // Set names are joined with no separator, so BasicSet plus HotSet gives
            // "BasicSetHotSet". An empty Sets list gives an empty string.
            string sets = string.Empty;
            foreach (CardSet c in Sets)
            {
                sets += c.ToString();
            }
            parameters.Add("selected_packs", sets);
            return parameters;
        }
        public static Dictionary<string, object> EndGameInfo()
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("number_of_turns", Turn);
            parameters.Add("total_of_sips", Players.Sum(p => p.Sips));
            string sets = string.Empty;
            foreach (CardSet c in Sets)
            {
                sets += c.ToString();
            }
            parameters.Add("selected_packs", sets);
            // The key is added only when DrawnCards holds a card, so callers must not expect
            // "last_drawn_card" in every summary.
            if (DrawnCards.Count > 0)
            {
                parameters.Add("last_drawn_card", DrawnCards.Last().Title);
            }
            // Adds the cards still in DrawnCards to DrawnCardsCount, which no reset here clears.
            // For example, 5 drawn plus a count of 12 reports 17.
            parameters.Add("drawn_cards_total", DrawnCards.Count + DrawnCardsCount);

            return parameters;
        }
    }

    public class Player
    {
        public int Number = 0;
        public string Name = "New Player";
        public int Score = 0;
        public int Sips = 0;
        public List<Card> DrawnCards = new List<Card>();

        public Player() { }
        /// <summary>
        /// Sets the fields from its arguments and gives the player an empty DrawnCards list.
        /// </summary>
        public Player(int Number, string Name, int Score, int Sips)
        {
            this.Number = Number;
            this.Name = Name;
            this.Score = Score;
            this.Sips = Sips;
            DrawnCards = new List<Card>();
        }
    }

    public class Card
    {
        public int Number = 0;
        public CardType Type = CardType.EmptyCard;
        public string Title = "Card";
        public string Text = "Card Text";
        public CardSet Collection = CardSet.BasicSet;
        public int Points = 0;
        public int Sips = 0;
        public int TargetPlayer = 0;
        public int Intensity = 0;
        public CardEmote Emote = CardEmote.Basic;

        public Card() { }
        public Card(int Number, CardType Type, string Title, string Text, CardSet Collection, int Points, int Sips, int TargetPlayer, int Intensity, CardEmote Emote)
        {
            this.Number = Number;
            this.Type = Type;
            this.Title = Title;
            this.Text = Text;
            this.Collection = Collection;
            this.Points = Points;
            this.Sips = Sips;
            this.TargetPlayer = TargetPlayer;
            this.Intensity = Intensity;
            this.Emote = Emote;
        }
    }
}
