/*
 * Holds the state of one two-player battle: the two players, the winner and loser once it ends,
 * and a finished flag. Both constructors clear the flag, and Winner and Loser stay null until set.
 */
namespace DrinkingGame
{
    public class BattleMode
    {
        public Player PurplePlayer;
        public Player GreenPlayer;
        public Player Winner;
        public Player Loser;
        public bool BattleFinished;

        public BattleMode()
        {
            PurplePlayer = new Player();
            GreenPlayer = new Player();
            BattleFinished = false;
        }

        public BattleMode(Player PurplePlayer, Player GreenPlayer)
        {
            this.PurplePlayer = PurplePlayer;
            this.GreenPlayer = GreenPlayer;
            BattleFinished = false;
        }
    }
}
