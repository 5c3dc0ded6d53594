/*
 * Declares three enumerations for the game: card kinds, card sets and card emotes. Each value's
 * number is its position, starting at zero.
 */
namespace DrinkingGame
{
    public enum CardType
    {
        /// <summary>
        /// As the first member, EmptyCard is 0, the default value of a CardType.
        /// </summary>
        EmptyCard,
        GiveSipCard,
        TakeSipCard,
        DareCard,
        RuleCard,
        EventCard,
        FriendCard,
        BattleCard,
        FriendBoxCard,
        MysteryBoxDrinkCard,
        MysteryBoxSexyCard,
        SpeedTestCard,
        RussianRouletteCard,
        BattleRoyaleCard,
        CursedCard
    }

    public enum CardSet
    {
        BasicSet,
        FiestaLocaSet,
        HotSet
    }

    public enum CardEmote
    {
        Basic,
        Amazed,
        Laughing,
        Sexy,
        Drunk,
        NewYear,
        BattleRoyale
    }
}
