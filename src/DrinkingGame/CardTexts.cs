/*
 * Holds the wording of every card in three fixed lookup tables, one per deck. Each table maps a
 * numeric card id to that card's French, Spanish and English text. Each text is a CardContent
 * built from a short heading and a body sentence, and static field initializers fill all the
 * tables once, when the class is first used. Bodies mark their variable parts with tokens that
 * nothing here fills in: "@" stands where a sip or turn count goes, and "(1)", "(2)" and "(3)"
 * stand where other players are named. Nothing here reads or changes the tables; callers index
 * them directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrinkingGame
{
    /// <summary>
    /// Static container only, with no constructor and no methods. The three tables are public
    /// mutable fields, so any code that adds, removes or replaces an entry changes it for every
    /// later reader for the rest of the process. The tables are built by collection initializers
    /// that call Add. A repeated card id within one table, or a repeated language code within one
    /// card, therefore throws ArgumentException during type initialization. That then surfaces as
    /// TypeInitializationException on the first access to any member of the class.
    /// </summary>
    public static class CardTexts
    {
        /// <summary>
        /// Ids group by thousands: 1 and 2 are the give and drink cards, and 1001–1018 are all
        /// headed Dare. 2001–2018 are games and rules, 3001–3014 address groups of players, 4001
        /// stands alone, and 5001–5006 describe tap and box mini-games. Every entry has exactly the
        /// keys "fr", "es" and "en". So BasicSet[1001]["en"] gives heading "Dare" with the kiss
        /// body, while another language code throws KeyNotFoundException. 2014 and 3012 carry no
        /// "@", and 5006 names a fixed 5 sips. The bodies of 4001 and 5001 open with a lowercase
        /// verb or a comma, so they lack their own subject.
        /// </summary>
        public static Dictionary<int, Dictionary<string, CardContent>> BasicSet = new Dictionary<int, Dictionary<string, CardContent>>
        {
            {
                1, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Tu donnes", "Donne @ gorgée(s) à qui tu veux. Choisis bien !") },
                    { "es", new CardContent("Tú das", "Da @ sorbo(s) a quien quieras. Elige bien!") },
                    { "en", new CardContent("You give", "Give @ sip(s) to whoever you want. Choose well!") }
                }
            },
            {
                2, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Tu prends", "Tu bois @ gorgée(s). Désolé !") },
                    { "es", new CardContent("Tú tomas", "Tomas @ sorbo(s). Lo siento!") },
                    { "en", new CardContent("You drink", "You drink @ sip(s). Sorry!") }
                }
            },
            {
                1001, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Fais un bisou à quelqu'un. La personne choisit où. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Da una beso a uno de los jugadores. La persona elige donde. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Kiss one of the players. The person chooses where. Otherwise drink @ sip(s).") }
                }
            },
            {
                1002, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Fais du mal à l'ego de quelqu'un. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Hazle daño al ego de alguién. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Destroy someone's ego. Otherwise drink @ sip(s).") }
                }
            },
            {
                1003, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Danse comme Michael Jackson. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Baila como Michael Jackson. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Dance like Michael Jackson. Otherwise drink @ sip(s).") }
                }
            },
            {
                1004, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Demande à un groupe de personne en quelle année nous sommes. S'il répondent, tu gagnes. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Pregunta a un grupo de personas en que año estamos. Si te contestan, ganas. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Ask a group of people what year it is. If they answer, you win. Otherwise drink @ sip(s).") }
                }
            },
            {
                1005, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Arrive à convaince quelqu'un de télécharger ce jeu. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Convencele a alguién de bajar este juego. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Convince someone to download this game. Otherwise drink @ sip(s).") }
                }
            },
            {
                1006, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Poste une photo de vous qui dit que vous jouez à ce jeu. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Cuelga una foto diciendo que están jugando este juego. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Post a picture saying that you are playing this game. Otherwise drink @ sip(s).") }
                }
            },
            {
                1007, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Feins un orgasme. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Pretende tener un orgasmo. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Pretend having an orgasm. Otherwise drink @ sip(s).") }
                }
            },
            {
                1008, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Imite les animaux de la ferme. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Imita los animales de una granja. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Mimic animals from a farm. Otherwise drink @ sip(s).") }
                }
            },
            {
                1009, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Laisse la personne en face te mettre une fessée. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Dejale darte una nalgadite a la persona frente a ti. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Let the person in front of you give you a spanking. Otherwise drink @ sip(s).") }
                }
            },
            {
                1010, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Laisse quelqu'un te dessiner une bite sur le front. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Dejale a alguién dibujar un penne en tu frente. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Let someone draw you a dick on your forehead. Otherwise drink @ sip(s).") }
                }
            },
            {
                1011, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Ferme les yeux jusqu'à ton prochain tour. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Cierra los ojos hasta tu próximo turno. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Keep your eyes closed until next turn. Otherwise drink @ sip(s).") }
                }
            },
            {
                1012, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Retiens ta respiration pendant 30 secondes. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Aguanta 30 segundos sin respirar. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Hold your breath for 30 seconds. Otherwise drink @ sip(s).") }
                }
            },
            {
                1013, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Mange un bout de serviette. Miam miam ! Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Cómete un pedazo de servilleta. Yummi! Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Eat a piece of napkin. Yummi! Otherwise drink @ sip(s).") }
                }
            },
            {
                1014, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Chante ta chanson préférée. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Canta tu canción favorita. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Sing your favorite song. Yummi! Otherwise drink @ sip(s).") }
                }
            },
            {
                1015, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Saute comme un kangourou. Fais-le bien ! Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Salta como un canguro. Hazlo bien! Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Jump like a kangaroo. Do it well! Otherwise drink @ sip(s).") }
                }
            },
            {
                1016, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Fais 15 pompes. On veut voir un beau mouvement ! Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Haz 15 push-ups. Queremos ver que lo haces bien! Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Do 15 push-ups. We want to see nice ones! Otherwise drink @ sip(s).") }
                }
            },
            {
                1017, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Raconte une blague. Si les gens rient, ça va. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Cuenta un chiste. Si los demás se ríen, está bien. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Tell a joke. If people laugh, it's ok. Otherwise drink @ sip(s).") }
                }
            },
            {
                1018, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Donne un gage à un joueur. S'il ne réussit pas, il boit @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Dale une reto a un jugador. Sino lo cumple, él/ella toma @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Give a dare to a player. If he/she doesn't succeed, he/she drinks @ sip(s).") }
                }
            },
            {
                2001, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Catégories", "Tu choisis une catégorie, par exemple marques de voitures. Chacun doit nommer un élément de cette catégorie. Le premier joueur qui se trompe ou hésite trop boit @ gorgée(s).") },
                    { "es", new CardContent("Categorías", "Eliges una categoría, por ejemplo marcas de carros. Cada uno tiene que dar una. El primer jugador que se equivoca o toma tiempo toma @ sorbo(s).") },
                    { "en", new CardContent("Categories", "You choose a category, for example car brands. Everyone has to name an element from that category. The first one to make a mistake or last too much drinks @ sip(s).") }
                }
            },
            {
                2002, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Les prénoms", "Chaque joueur prend le prénom de la personne à sa droite. Si quelqu'un utilise un ancien prénom, il/elle boit @ gorgée(s).") },
                    { "es", new CardContent("Nombres", "Cada jugador toma el nombre de la persona a su derecha Si alguién usa un antiguo nombre, él/ella toma @ sorbo(s).") },
                    { "en", new CardContent("Names", "Every player takes the first name of the person on his/her right. If someone uses an old first name, he/she drinks @ sip(s).") }
                }
            },
            {
                2003, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Droite", "Le joueur à ta droite boit @ gorgée(s).") },
                    { "es", new CardContent("Derecha", "El jugador a tu derecha toma @ sorbo(s).") },
                    { "en", new CardContent("Right", "The player on your right drinks @ sip(s).") }
                }
            },
            {
                2004, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Gauche", "Le joueur à ta gauche boit @ gorgée(s).") },
                    { "es", new CardContent("Izquierda", "El jugador a tu izquierda toma @ sorbo(s).") },
                    { "en", new CardContent("Left", "The player on your left drinks @ sip(s).") }
                }
            },
            {
                2005, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Droite", "Le joueur à ta droite boit @ gorgée(s). Toi aussi d'ailleurs !") },
                    { "es", new CardContent("Derecha", "El jugador a tu derecha toma @ sorbo(s). Tú también!") },
                    { "en", new CardContent("Right", "The player on your right drinks @ sip(s). You too by the way!") }
                }
            },
            {
                2006, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Gauche", "Le joueur à ta gauche boit @ gorgée(s). Toi aussi d'ailleurs !") },
                    { "es", new CardContent("Izquierda", "El jugador a tu izquierda toma @ sorbo(s). Tú también!") },
                    { "en", new CardContent("Left", "The player on your left drinks @ sip(s). You too by the way!") }
                }
            },
            {
                2007, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Je n'ai jamais", "Dis quelque chose que tu n'as jamais fait. Ceux qui l'ont déjà fait boivent @ gorgée(s).") },
                    { "es", new CardContent("Nunca he hecho", "Di algo que nunca has hecho. Los que lo han hecho toman @ sorbo(s).") },
                    { "en", new CardContent("Never have I ever", "Say something you have never done. Those who have must drink @ sip(s).") }
                }
            },
            {
                2008, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Maitre des pouces", "Tu es désormais les maitre des pouces, jusqu'à ce qu'un autre joueur tire cette carte. Chaque fois que tu poses ton pouce sur la table, tout le monde doit le faire. Le dernier joueur à le faire boit @ gorgée(s).") },
                    { "es", new CardContent("Maestro de los pulgares", "Eres el maestro de los pulgares, hasta que alguién robe esta carta. Cada vez que pones tu pulgar en la mesa, todos tienen que hacerlo. El último en poner su pulgar toma @ sorbo(s).") },
                    { "en", new CardContent("Master of thumbs", "You are now the master of thumbs, until someone draws this card again. Everytime that you put your thumb on the table, everyone has to do it. The last one to do it drinks @ sip(s).") }
                }
            },
            {
                2009, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Yeux de serpent", "Tu possèdes désormais les yeux de serpent pour 2 tours. Si quelqu'un te regarde dans les yeux, il/elle boit @ gorgée(s).") },
                    { "es", new CardContent("Ojos de serpiente", "Tienes los ojos de serpiente durante 2 turnos. Si alguién te mira en los ojos, él/ella toma @ sorbo(s).") },
                    { "en", new CardContent("Snake eyes", "You now have the snake eyes for 2 turns. If someone looks at you in the eyes, he/she drinks @ sip(s).") }
                }
            },
            {
                2010, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Phrases", "Dis un mot. Le joueur suivant doit dire un autre mot pour créer une phrase. Le premier qui hésite ou ne trouve pas de mot valide boit @ gorgée(s).") },
                    { "es", new CardContent("Frases", "Di una palabra. El siguiente jugador tiene que decir otra palabra para crear una frase. El primero que tarde en contestar toma @ sorbo(s).") },
                    { "en", new CardContent("Sentences", "Say a word. The next player has to say another word to make a sentence. The first to hesitate or to fail drinks @ sip(s).") }
                }
            },
            {
                2011, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Règles", "Invente une nouvelle règle pour le jeu. Si quelqu'un ne la respecte pas, il/elle boit @ gorgée(s).") },
                    { "es", new CardContent("Reglas", "Inventa una nueva regla para el juego. Si alguién no la respeta, él/ella toma @ sorbo(s).") },
                    { "en", new CardContent("Rules", "Make up a new rule for the game. If someone doesn't respect it, he/she drinks @ sip(s).") }
                }
            },
            {
                2012, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Mime", "Choisis un joueur, il doit mimer l'action que tu lui dis. Si les autres n'arrivent pas à deviner, il boit @ gorgée(s). Sinon, elles sont pour toi.") },
                    { "es", new CardContent("Mímica", "Elige a un jugador, tiene que mímicar lo que le dices. Si los otros no adivinan, él/ella toma @ sorbo(s). Sino, tu te lo tomas.") },
                    { "en", new CardContent("Miming", "Choose a player, he has to mime the action you tell him. If the other playerscan't guess, he drinks @ sip(s). If they can, you drink that.") }
                }
            },
            {
                2013, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Vrai ou Faux", "Tu fais une déclaration. Les autres joueurs doivent dire si elle est vraie ou fausse. Ceux qui se trompent boivent @ gorgée(s).") },
                    { "es", new CardContent("Verdadero o Falso", "Haz una declaración. Los otros jugadores deben decir si es verdadera o falsa. Los que se equivocan toman @ sorbo(s).") },
                    { "en", new CardContent("True or False", "Make a statement. The other players have to say if that's true or false. The players that are mistaken drink @ sip(s).") }
                }
            },
            {
                2014, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Compagnon", "Choisis, un joueur, il/elle doit boire à chaque fois que tu bois.") },
                    { "es", new CardContent("Compañero", "Elige a un jugador. Cada vez que tomas, él/ella tiene que tomar también.") },
                    { "en", new CardContent("Fellow", "Choose a player. Everytime that you drink, he/she has to drink too.") }
                }
            },
            {
                2015, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Tout nu", "Si tu as déjà vu un des joueurs tout nu, tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desnudo", "Si has visto a uno/a de los jugadores desnudo/a tomas @ sorbo(s).") },
                    { "en", new CardContent("Naked", "If you have ever seen one of the players naked, you drink @ sip(s).") }
                }
            },
            {
                2016, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Pierre Feuille Ciseaux", "Tu joues à Pierre Papier Ciseaux avec le joueur de ton choix. Le perdant boit @ gorgée(s).") },
                    { "es", new CardContent("Piedra, Papel o Tijera", "Juegas Piedra, Papel o Tijera con el jugador que eliges. El que pierde toma @ sorbo(s).") },
                    { "en", new CardContent("Rock Paper Scissors", "Play Rock Paper Scissors against a player you choose. The one who loses drinks @ sip(s).") }
                }
            },
            {
                2017, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Dans ma valise", "Commence une phrase avec \"Dans ma valise il y a...\" et invente quelque chose présent dans ta valise. Le joueur à ta gauche répète la phrase et ajoute autre chose. Puis le joueur à sa gauche, etc. Le premier qui oublie boit @ gorgée(s).") },
                    { "es", new CardContent("En mi maleta", "Empieza una frase con \"En mi maleta, tengo...\" e inventa una cosa que tienes.El jugador a tu izquierda repite la frase y agrega algo más. Y después él a su izquierda, etcétera. El primero que se olvida algo toma @ sorbo(s).") },
                    { "en", new CardContent("In my luggage", "Start a sentence with \"In my luggage I have...\" and add something you might have. The player on your left repeats it and then adds a new thing. Then the player on his left and so on. The first to forget something drinks @ sip(s).") }
                }
            },
            {
                2018, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Maitre des questions", "Tu es désormais les maitre des questions, jusqu'à ce qu'un autre joueur tire cette carte. Chaque fois que tu poses une question à un joueur et qu'il te répond, il boit @ gorgée(s).") },
                    { "es", new CardContent("Maestro de las preguntas", "Eres el maestro de las preguntas, hasta que alguién robe esta carta. Cada vez que preguntas algo a un jugador, si te contesta, él/ella toma @ sorbo(s).") },
                    { "en", new CardContent("Master of questions", "You are now the master of questions, until someone draws this card again. Everytime that you ask a question to a player, if he/she answers, he/she drinks @ sip(s).") }
                }
            },
            {
                3001, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Buvons !", "Tous les joueurs boivent @ gorgée(s).") },
                    { "es", new CardContent("A tomar!", "Todos los jugadores toman @ sorbo(s).") },
                    { "en", new CardContent("Let's drink!", "All the players drink @ sip(s).") }
                }
            },
            {
                3002, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Les filles !", "Les filles boivent @ gorgée(s).") },
                    { "es", new CardContent("Chicas!", "Las chicas toman @ sorbo(s).") },
                    { "en", new CardContent("Girls!", "All the girls drink @ sip(s).") }
                }
            },
            {
                3003, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Les mecs !", "Les mecs boivent @ gorgée(s).") },
                    { "es", new CardContent("Chicos!", "Los chicos toman @ sorbo(s).") },
                    { "en", new CardContent("Boys!", "All the boys drink @ sip(s).") }
                }
            },
            {
                3004, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Les célibataires !", "Les célibataires boivent @ gorgée(s).") },
                    { "es", new CardContent("Los solteros!", "Los solteros toman @ sorbo(s).") },
                    { "en", new CardContent("Single!", "All the players that are single drink @ sip(s).") }
                }
            },
            {
                3005, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Retardataire", "La dernière personne arrivée à la soirée boit @ gorgée(s).") },
                    { "es", new CardContent("Recién llegado", "La última persona que ha llegado toma @ sorbo(s).") },
                    { "en", new CardContent("Latecomer", "The last person to join the game drinks @ sip(s).") }
                }
            },
            {
                3006, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Fumeurs", "Les fumeurs boivent @ gorgée(s).") },
                    { "es", new CardContent("Fumadores", "Los que fuman toman @ sorbo(s).") },
                    { "en", new CardContent("Smokers", "All the players that smoke drink @ sip(s).") }
                }
            },
            {
                3007, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Alcoolo", "Le plus bourré ce soir boit @ gorgée(s).") },
                    { "es", new CardContent("Borracho", "El jugador más ebrio toma @ sorbo(s).") },
                    { "en", new CardContent("Drunk", "The drunkest player drinks @ sip(s).") }
                }
            },
            {
                3008, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Trop sobre", "Le plus sobre ce soir boit @ gorgée(s).") },
                    { "es", new CardContent("Muy sobrio", "El jugador más sobrio toma @ sorbo(s).") },
                    { "en", new CardContent("Too sober", "The soberest player drinks @ sip(s).") }
                }
            },
            {
                3009, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Jour pair", "Les joueurs nés un jour pair boivent @ gorgée(s).") },
                    { "es", new CardContent("Día par", "Los jugadores nacidos un día par toman @ sorbo(s).") },
                    { "en", new CardContent("Even day", "The players born on an even day drink @ sip(s).") }
                }
            },
            {
                3010, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Jour impair", "Les joueurs nés un jour impair boivent @ gorgée(s).") },
                    { "es", new CardContent("Día impar", "Los jugadores nacidos un día impar toman @ sorbo(s).") },
                    { "en", new CardContent("Odd day", "The players born on an odd day drink @ sip(s).") }
                }
            },
            {
                3011, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Blanc", "Les joueurs qui portent du blanc boivent @ gorgée(s).") },
                    { "es", new CardContent("Blanca", "Los jugadores que llevan puesta ropa blanca toman @ sorbo(s).") },
                    { "en", new CardContent("White", "The players who wear white clothes drink @ sip(s).") }
                }
            },
            {
                3012, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("En cascade", "Tu commences à boire, puis le joueur à ta droite démarre, puis celui à sa droite, etc. Interdit d'arrêter avant que le joueur qui te précède ne s'arrête.") },
                    { "es", new CardContent("Cascada", "Empiezas a tomar, después el jugador a tu derecha empieza, después él a su derecha, etc. Prohibido pararse antes de que el jugador antes de ti se pare.") },
                    { "en", new CardContent("Waterfall", "You start drinking, then the player on your right starts, then the player on his right, etc. Forbidden to stop until the player before you stops.") }
                }
            },
            {
                3013, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Toilettes", "Le prochain joueur qui va aux toilettes devra boire @ gorgée(s) à son retour.") },
                    { "es", new CardContent("Baño", "El siguiente jugador que va al baño tomará @ sorbo(s) después.") },
                    { "en", new CardContent("Bathroom", "The next player to go to the bathroom will have to drink @ sip(s) afterwards.") }
                }
            },
            {
                3014, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Bonne Année !", "On fête le nouvel an, chacun distribue @ gorgée(s) à qui il veut !") },
                    { "es", new CardContent("Feliz Año Nuevo!", "Celebramos el año nuevo, cada jugador distribuye @ sorbo(s) a quien quiera!") },
                    { "en", new CardContent("Happy New Year!", "We celebrate the new year, every player gives @ sip(s) to whoever he/she wants!") }
                }
            },
            {
                4001, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Petit cadeau", "boit @ gorgée(s).") },
                    { "es", new CardContent("Regalito", "toma @ sorbo(s).") },
                    { "en", new CardContent("Small gift", "drinks @ sip(s).") }
                }
            },
            {
                5001, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Duel !", ", tu défies (1) en duel ! Le 1er qui appuie quand il voie le mot TAP gagne. Le perdant boit @ gorgée(s). Quand vous êtes prêts, clique sur cette carte pour commencer le duel.") },
                    { "es", new CardContent("Duelo!", ", desafías a (1)! El primero que toca la pantalla cuando aparece TAP gana. El que pierde toma @ sorbo(s). Cuando estén listos, dale clic en esta carta para empezar el duelo.") },
                    { "en", new CardContent("Duel!", ", you challenge (1) to a duel! The first one who taps on the screen when TAP appears wins. The other one drinks @ sip(s). When you're ready, tap on this card to start the duel.") }
                }
            },
            {
                5002, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Test de rapidité !", "Touche l'écran quand le mot TAP apparaît. Plus tu mets de temps, plus tu auras de gorgées à boire. Quand tu es prêt, clique sur cette carte.") },
                    { "es", new CardContent("Prueba de velocidad!", "Toca la pantalla cuando aparece la palabra TAP. Cuanto más tiempo demoras, más sorbos tendrás que tomar. Cuando estés listo, dale clic en esta carta.") },
                    { "en", new CardContent("Speed Test!", "Tap on the screen when TAP appears. The faster you go, the less you'll have to drink. When you're ready, tap on this card.") }
                }
            },
            {
                5003, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Choix de l'amitié", "Choisis un des deux joueurs qui vont apparaître. Selon sa chance, il devra boire ou distribuer des gorgées. Quand tu es prêt, clique sur cette carte.") },
                    { "es", new CardContent("Elección de amistad", "Elige uno de los dos jugadores que van a aparecer. De acuerdo con su suerte, tendrá que tomar o distribuir sobros. Cuando estés listo, dale clic en esta carta.") },
                    { "en", new CardContent("Choose a friend!", "Choose one of the two players who will appear. Depending on his/her luck, he/she will have to drink sips or to give them. When you're ready, tap on this card.") }
                }
            },
            {
                5004, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Victime mystère", "Choisis une première boite, elle indiquera le nombre de gorgées. La deuxième donnera le nom de la victime ! Clique sur cette carte pour faire apparaître les boites.") },
                    { "es", new CardContent("Víctima misteriosa", "Elige una primera caja, te indicará la cantidad de sorbos. La segunda te dará el nombre de la víctima! Dale clic en esta carta para que aparezcan las cajas.") },
                    { "en", new CardContent("Mysterious victim", "Choose a first box, it will give you the amount of sips. The second one will give you the name of the victim! Click on this card to show the boxes.") }
                }
            },
            {
                5005, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Roulette russe", "Choisis une boite, si tu n'as pas de chance, tu devras boire. Sinon, passe le téléphone à la personne à ta droite et continuez comme ça jusqu'à ce que quelqu'un perde.") },
                    { "es", new CardContent("Ruleta rusa", "Elige una caja, si no tienes suerte, tendrás que tomar. Sino, pasa el celular a la persona a tu derecha. Sigan así hasta que alguién pierda.") },
                    { "en", new CardContent("Russian roulette", "Choose a box, if you are unlucky, you will have to drink. If not, pass the phone to the person on your right. Keep going until someone loses.") }
                }
            },
            {
                5006, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("BATTLE ROYALE", "Tu défies (1), (2) et (3) ! Sois le premier à appuyer quand le mot TAP apparaît. A chaque tour le dernier joueur est éliminé. Le dernier survivant distribue 5 gorgées.") },
                    { "es", new CardContent("BATTLE ROYALE", "Desafías a (1), (2) y (3)! Se el primero en tocar la pantalla cuando aparece TAP. Cada turno, el último está eliminado. El último sobreviviente distribuye 5 sorbos.") },
                    { "en", new CardContent("BATTLE ROYALE", "You challenge (1), (2) and (3)! Be the first to touch the screen when TAP appears. Each turn, someone is eliminated. The last survivor gives 5 sips.") }
                }
            }
        };

        /// <summary>
        /// Same shape as BasicSet, with ids offset by 10000. 10001–10002 are give and drink cards,
        /// 11001–11005 are dares, 12001–12006 are game cards, 13001–13014 are group cards, and
        /// 15001–15004 are mini-games; there is no 14xxx block. Several bodies repeat BasicSet
        /// strings word for word under new ids: 12001 matches 2001, and 15003 matches 5005. Editing
        /// one copy therefore leaves the other unchanged. 13013 has no "@", and 13014 puts "@"
        /// before "turn(s)" rather than "sip(s)". None of these ids overlap the other tables, so an
        /// id alone identifies its table.
        /// </summary>
        public static Dictionary<int, Dictionary<string, CardContent>> FiestaLocaSet = new Dictionary<int, Dictionary<string, CardContent>>
        {
            {
                10001, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Tu donnes", "Donne @ gorgée(s) à qui tu veux. Choisis bien !") },
                    { "es", new CardContent("Tú das", "Da @ sorbo(s) a quien quieras. Elige bien!") },
                    { "en", new CardContent("You give", "Give @ sip(s) to whoever you want. Choose well!") }
                }
            },
            {
                10002, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Tu prends", "Tu bois @ gorgée(s). Désolé !") },
                    { "es", new CardContent("Tú tomas", "Tomas @ sorbo(s). Lo siento!") },
                    { "en", new CardContent("You drink", "You drink @ sip(s). Sorry!") }
                }
            },
            {
                11001, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Imite un singe qui boit de l'alcool. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Imita a un mono tomando alcohol. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Impersonate a monkey drinking alcohol. Otherwise drink @ sip(s).") }
                }
            },
            {
                11002, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Chante une chanson de Johnny. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Canta una canción de Nicky Jam. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Sing a Britney song. Otherwise drink @ sip(s).") }
                }
            },
            {
                11003, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Appelle un contact aléatoire et garde la personne au téléphone 2 minutes. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Llama a un contacto aleatorio y sigue hablando durante 2 minutos. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Call a random contact, keep the person on the call for 2 minutes. Otherwise drink @ sip(s).") }
                }
            },
            {
                11004, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Montre aux joueurs ta position sexuelle favorite. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Muestra a los jugadores tu posición sexual favorita. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Show your favorite sexual position to the other players. Otherwise drink @ sip(s).") }
                }
            },
            {
                11005, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Improvise une danse. Les autres joueurs décident s'ils aiment. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Improvisa un baile. Los otros jugadores deciden si les gusta. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Improvise a dance. The other players decide whether they like it or not. If not, drink @ sip(s).") }
                }
            },
            {
                12001, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Catégories", "Tu choisis une catégorie, par exemple marques de voitures. Chacun doit nommer un élément de cette catégorie. Le premier joueur qui se trompe ou hésite trop boit @ gorgée(s).") },
                    { "es", new CardContent("Categorías", "Eliges una categoría, por ejemplo marcas de carros. Cada uno tiene que dar una. El primer jugador que se equivoca o toma tiempo toma @ sorbo(s).") },
                    { "en", new CardContent("Categories", "You choose a category, for example car brands. Everyone has to name an element from that category. The first one to make a mistake or last too much drinks @ sip(s).") }
                }
            },
            {
                12002, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Droite", "Le joueur à ta droite boit @ gorgée(s).") },
                    { "es", new CardContent("Derecha", "El jugador a tu derecha toma @ sorbo(s).") },
                    { "en", new CardContent("Right", "The player on your right drinks @ sip(s).") }
                }
            },
            {
                12003, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Gauche", "Le joueur à ta gauche boit @ gorgée(s).") },
                    { "es", new CardContent("Izquierda", "El jugador a tu izquierda toma @ sorbo(s).") },
                    { "en", new CardContent("Left", "The player on your left drinks @ sip(s).") }
                }
            },
            {
                12004, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Droite", "Le joueur à ta droite boit @ gorgée(s). Toi aussi d'ailleurs !") },
                    { "es", new CardContent("Derecha", "El jugador a tu derecha toma @ sorbo(s). Tú también!") },
                    { "en", new CardContent("Right", "The player on your right drinks @ sip(s). You too by the way!") }
                }
            },
            {
                12005, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Gauche", "Le joueur à ta gauche boit @ gorgée(s). Toi aussi d'ailleurs !") },
                    { "es", new CardContent("Izquierda", "El jugador a tu izquierda toma @ sorbo(s). Tú también!") },
                    { "en", new CardContent("Left", "The player on your left drinks @ sip(s). You too by the way!") }
                }
            },
            {
                12006, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Je n'ai jamais", "Dis quelque chose que tu n'as jamais fait. Ceux qui l'ont déjà fait boivent @ gorgée(s).") },
                    { "es", new CardContent("Nunca he hecho", "Di algo que nunca has hecho. Los que lo han hecho toman @ sorbo(s).") },
                    { "en", new CardContent("Never have I ever", "Say something you have never done. Those who have must drink @ sip(s).") }
                }
            },
            {
                13001, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Dossier", "Ceux qui ont des photos compromettantes sur leur téléphone boivent @ gorgée(s). Sauf s'ils en montrent une !") },
                    { "es", new CardContent("Archivos", "Los que tienen fotos comprometedoras en su celular toman @ sorbo(s). A menos que muestren una!") },
                    { "en", new CardContent("Hot files", "Those who have compromising pictures in their phone drink @ sip(s). Unless they show one!") }
                }
            },
            {
                13002, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Coude", "Ceux qui peuvent lécher leur coude distribuent @ gorgée(s). On veut des preuves !") },
                    { "es", new CardContent("Codo", "Los que pueden lamer su codo distribuyen @ sorbo(s). Queremos una prueba!") },
                    { "en", new CardContent("Elbow", "Those who can lick their elbow give @ sip(s). We want proof!") }
                }
            },
            {
                13003, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Porno", "Ceux qui ont consulté un site porno cette semaine boivent @ gorgée(s). Soyez honnêtes !") },
                    { "es", new CardContent("Porno", "Los que han ido en una página porno esta semana toman @ sorbo(s). Sean honestos!") },
                    { "en", new CardContent("Porn", "Those who have been on a porn website this week drink @ sip(s). Be honest!") }
                }
            },
            {
                13004, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Semestre", "Ceux qui sont nés entre Janvier et Juin boivent @ gorgée(s).") },
                    { "es", new CardContent("Semestre", "Los que nacieron entre Enero y Junio toman @ sorbo(s).") },
                    { "en", new CardContent("Semester", "Those who were born between January and June drink @ sip(s).") }
                }
            },
            {
                13005, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Semestre", "Ceux qui sont nés entre Juillet et Décembre boivent @ gorgée(s).") },
                    { "es", new CardContent("Semestre", "Los que nacieron entre Julio y Diciembre toman @ sorbo(s).") },
                    { "en", new CardContent("Semester", "Those who were born between July and December drink @ sip(s).") }
                }
            },
            {
                13006, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Alcoolo", "Le plus bourré ce soir boit @ gorgée(s).") },
                    { "es", new CardContent("Borracho", "El jugador más ebrio toma @ sorbo(s).") },
                    { "en", new CardContent("Drunk", "The drunkest player drinks @ sip(s).") }
                }
            },
            {
                13007, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Trop sobre", "Le plus sobre ce soir boit @ gorgée(s).") },
                    { "es", new CardContent("Muy sobrio", "El jugador más sobrio toma @ sorbo(s).") },
                    { "en", new CardContent("Too sober", "The soberest player drinks @ sip(s).") }
                }
            },
            {
                13008, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Les filles !", "Les filles boivent @ gorgée(s).") },
                    { "es", new CardContent("Chicas!", "Las chicas toman @ sorbo(s).") },
                    { "en", new CardContent("Girls!", "All the girls drink @ sip(s).") }
                }
            },
            {
                13009, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Les mecs !", "Les mecs boivent @ gorgée(s).") },
                    { "es", new CardContent("Chicos!", "Los chicos toman @ sorbo(s).") },
                    { "en", new CardContent("Boys!", "All the boys drink @ sip(s).") }
                }
            },
            {
                13010, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Les flics", "Ceux qui ont déjà été emmenés au poste boivent @ gorgée(s).") },
                    { "es", new CardContent("Policías", "Los que han tenido problemas en su vida con la policia toman @ sorbo(s).") },
                    { "en", new CardContent("Cops", "Those who have gotten into trouble with cops before drink @ sip(s).") }
                }
            },
            {
                13011, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Ma tête", "Le dernier à toucher sa tête boit @ gorgée(s).") },
                    { "es", new CardContent("Mi cabeza", "El último que toca su cabeza toma @ sorbo(s).") },
                    { "en", new CardContent("My head", "The last player to touch his head drinks @ sip(s).") }
                }
            },
            {
                13012, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Regrets", "Ceux qui ont déjà couché avec quelqu'un qu'ils trouvaient moche boivent @ gorgée(s).") },
                    { "es", new CardContent("Arrepentimientos", "Los que han tenido sexo con alguién que les parecía feo toman @ sorbo(s).") },
                    { "en", new CardContent("Regrets", "Those who had sex with someone they thought was ugly drink @ sip(s).") }
                }
            },
            {
                13013, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Cul sec !", "Cul sec! Finis ton verre d'une traite !") },
                    { "es", new CardContent("Todo!", "Acaba tu vaso!") },
                    { "en", new CardContent("Bottoms up!", "Bottoms up! Finish your drink!") }
                }
            },
            {
                13014, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Carte maudite", "Toutes les gorgées que tu bois sont multipliées par deux pendant @ tour(s).") },
                    { "es", new CardContent("Carta maldita", "Todos los sorbos que tomas se multiplican por dos durante @ turno(s).") },
                    { "en", new CardContent("Cursed Card", "All the sips you drink are multiplied by two for @ turn(s).") }
                }
            },
            {
                15001, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Victime mystère", "Choisis une première boite, elle indiquera le nombre de gorgées. La deuxième donnera le nom de la victime ! Clique sur cette carte pour faire apparaître les boites.") },
                    { "es", new CardContent("Víctima misteriosa", "Elige una primera caja, te indicará la cantidad de sorbos. La segunda te dará el nombre de la víctima! Dale clic en esta carta para que aparezcan las cajas.") },
                    { "en", new CardContent("Mysterious victim", "Choose a first box, it will give you the amount of sips. The seconde one will give you the name of the victim! Click on this card to show the boxes.") }
                }
            },
            {
                15002, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Test de rapidité !", "Touche l'écran quand le mot TAP apparaît. Plus tu mets de temps, plus tu auras de gorgées à boire. Quand tu es prêt, clique sur cette carte.") },
                    { "es", new CardContent("Prueba de velocidad!", "Toca la pantalla cuando aparece la palabra TAP. Cuanto más tiempo demoras, más sorbos tendrás que tomar. Cuando estés listo, dale clic en esta carta.") },
                    { "en", new CardContent("Speed Test!", "Tap on the screen when TAP appears. The faster you go, the less you'll have to drink. When you're ready, tap on this card.") }
                }
            },
            {
                15003, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Roulette russe", "Choisis une boite, si tu n'as pas de chance, tu devras boire. Sinon, passe le téléphone à la personne à ta droite et continuez comme ça jusqu'à ce que quelqu'un perde.") },
                    { "es", new CardContent("Ruleta rusa", "Elige una caja, si no tienes suerte, tendrás que tomar. Sino, pasa el celular a la persona a tu derecha. Sigan así hasta que alguién pierda.") },
                    { "en", new CardContent("Russian roulette", "Choose a box, if you are unlucky, you will have to drink. If not, pass the phone to the person on your right. Keep going until someone loses.") }
                }
            },
            {
                15004, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("BATTLE ROYALE", "Tu défies (1), (2) et (3) ! Sois le premier à appuyer quand le mot TAP apparaît. A chaque tour le dernier joueur est éliminé. Le dernier survivant distribue 5 gorgées.") },
                    { "es", new CardContent("BATTLE ROYALE", "Desafías a (1), (2) y (3)! Se el primero en tocar la pantalla cuando aparece TAP. Cada turno, el último está eliminado. El último sobreviviente distribuye 5 sorbos.") },
                    { "en", new CardContent("BATTLE ROYALE", "You challenge (1), (2) and (3)! Be the first to touch the screen when TAP appears. Each turn, someone is eliminated. The last survivor gives 5 sips.") }
                }
            }
        };

        /// <summary>
        /// Ids are offset by 20000: 20001–20002 are give and drink cards, 21001–21011 are dares,
        /// and 22001–22006 are game cards. 23001–23015 are group cards and 25001–25003 are
        /// mini-games. Some dares copy BasicSet bodies under new ids; for example, 21006 matches
        /// 1001 and 21009 matches 1018. 23014 has no "@", 23001 and 23004 hand out sips instead of
        /// drinking them, and 25003 fixes 5 sips. 25001 is the only entry here whose body holds
        /// both "@" and "(1)". It also opens with a comma, so the text lacks its own subject.
        /// </summary>
        public static Dictionary<int, Dictionary<string, CardContent>> SexySet = new Dictionary<int, Dictionary<string, CardContent>>
        {
            {
                20001, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Tu donnes", "Donne @ gorgée(s) à qui tu veux. Choisis bien !") },
                    { "es", new CardContent("Tú das", "Da @ sorbo(s) a quien quieras. Elige bien!") },
                    { "en", new CardContent("You give", "Give @ sip(s) to whoever you want. Choose well!") }
                }
            },
            {
                20002, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Tu prends", "Tu bois @ gorgée(s). Désolé !") },
                    { "es", new CardContent("Tú tomas", "Tomas @ sorbo(s). Lo siento!") },
                    { "en", new CardContent("You drink", "You drink @ sip(s). Sorry!") }
                }
            },
            {
                21001, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Fais du lap dance. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Haz un poco de lap dance. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Do some lap dance. Otherwise drink @ sip(s).") }
                }
            },
            {
                21002, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Les joueurs choisissent une personne. Tu dois lui faire une danse sexy. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Los jugadores eligen a alguién. Le haces un baile sexy. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "The players choose someone. You do a sexy dance to this person. Otherwise drink @ sip(s).") }
                }
            },
            {
                21003, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Laisse la personne en face te mettre une fessée. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Dejale darte una nalgadite a la persona frente a ti. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Let the person in front of you give you a spanking. Otherwise drink @ sip(s).") }
                }
            },
            {
                21004, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Montre un sous-vêtement. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Muestra tu ropa interior. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Show your underwear. Otherwise drink @ sip(s).") }
                }
            },
            {
                21005, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Ferme les yeux pendant 15 secondes. Pendant ce temps les autres joueurs peuvent te tâter. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Cierra tus ojos durante 15 segundos. Los otros jugadores pueden manosearte. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Close your eyes for 15 seconds. The other players can grope you. Otherwise drink @ sip(s).") }
                }
            },
            {
                21006, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Fais un bisou à quelqu'un. La personne choisit où. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Da una beso a uno de los jugadores. La persona elige donde. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Kiss one of the players. The person chooses where. Otherwise drink @ sip(s).") }
                }
            },
            {
                21007, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Feins un orgasme. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Pretende tener un orgasmo. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Pretend having an orgasm. Otherwise drink @ sip(s).") }
                }
            },
            {
                21008, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Raconte aux joueurs ce qui t'excite le plus en général. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Cuenta a los jugadores lo que te excita más en general. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Tell the other players what turns you on the most. Otherwise drink @ sip(s).") }
                }
            },
            {
                21009, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Donne un gage à un joueur. S'il ne réussit pas, il boit @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Dale une reto a un jugador. Sino lo cumple, él/ella toma @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Give a dare to a player. If he/she doesn't succeed, he/she drinks @ sip(s).") }
                }
            },
            {
                21010, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Montre la personne avec qui tu pourrais coucher. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Muestra con quien podrías tener sexo. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Show us the person you could have sex with. Otherwise drink @ sip(s).") }
                }
            },
            {
                21011, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Défi", "Raconte aux joueurs ta partie de jambes en l'air la plus bizarre. Sinon tu bois @ gorgée(s).") },
                    { "es", new CardContent("Desafío", "Cuenta a los jugadores la vez más rara que tuviste sexo. Sino tomas @ sorbo(s).") },
                    { "en", new CardContent("Dare", "Tell the other players the weirdest time you had sex. Otherwise drink @ sip(s).") }
                }
            },
            {
                22001, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Catégories", "Tu choisis une catégorie, par exemple marques de voitures. Chacun doit nommer un élément de cette catégorie. Le premier joueur qui se trompe ou hésite trop boit @ gorgée(s).") },
                    { "es", new CardContent("Categorías", "Eliges una categoría, por ejemplo marcas de carros. Cada uno tiene que dar una. El primer jugador que se equivoca o toma tiempo toma @ sorbo(s).") },
                    { "en", new CardContent("Categories", "You choose a category, for example car brands. Everyone has to name an element from that category. The first one to make a mistake or last too much drinks @ sip(s).") }
                }
            },
            {
                22002, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Droite", "Le joueur à ta droite boit @ gorgée(s).") },
                    { "es", new CardContent("Derecha", "El jugador a tu derecha toma @ sorbo(s).") },
                    { "en", new CardContent("Right", "The player on your right drinks @ sip(s).") }
                }
            },
            {
                22003, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Gauche", "Le joueur à ta gauche boit @ gorgée(s).") },
                    { "es", new CardContent("Izquierda", "El jugador a tu izquierda toma @ sorbo(s).") },
                    { "en", new CardContent("Left", "The player on your left drinks @ sip(s).") }
                }
            },
            {
                22004, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Droite", "Le joueur à ta droite boit @ gorgée(s). Toi aussi d'ailleurs !") },
                    { "es", new CardContent("Derecha", "El jugador a tu derecha toma @ sorbo(s). Tú también!") },
                    { "en", new CardContent("Right", "The player on your right drinks @ sip(s). You too by the way!") }
                }
            },
            {
                22005, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Gauche", "Le joueur à ta gauche boit @ gorgée(s). Toi aussi d'ailleurs !") },
                    { "es", new CardContent("Izquierda", "El jugador a tu izquierda toma @ sorbo(s). Tú también!") },
                    { "en", new CardContent("Left", "The player on your left drinks @ sip(s). You too by the way!") }
                }
            },
            {
                22006, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Je n'ai jamais", "Dis quelque chose que tu n'as jamais fait. Ceux qui l'ont déjà fait boivent @ gorgée(s).") },
                    { "es", new CardContent("Nunca he hecho", "Di algo que nunca has hecho. Los que lo han hecho toman @ sorbo(s).") },
                    { "en", new CardContent("Never have I ever", "Say something you have never done. Those who have must drink @ sip(s).") }
                }
            },
            {
                23001, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Champion", "Ceux qui ont déjà eu pratiqué le trio au lit distribuent @ gorgée(s).") },
                    { "es", new CardContent("Campeón", "Los que tuvieron sexo en grupo de tres distribuyen @ sorbo(s).") },
                    { "en", new CardContent("Champ", "Those have had threesome in their life give @ sip(s).") }
                }
            },
            {
                23002, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Alcoolo", "Le plus bourré ce soir boit @ gorgée(s).") },
                    { "es", new CardContent("Borracho", "El jugador más ebrio toma @ sorbo(s).") },
                    { "en", new CardContent("Drunk", "The drunkest player drinks @ sip(s).") }
                }
            },
            {
                23003, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Trop sobre", "Le plus sobre ce soir boit @ gorgée(s).") },
                    { "es", new CardContent("Muy sobrio", "El jugador más sobrio toma @ sorbo(s).") },
                    { "en", new CardContent("Too sober", "The soberest player drinks @ sip(s).") }
                }
            },
            {
                23004, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Tu me plais", "La personne qui te plait le plus ce soir distribue @ gorgée(s).") },
                    { "es", new CardContent("Me gustas", "La persona que te gusta más hoy distribuye @ sorbo(s).") },
                    { "en", new CardContent("I like you", "The person you like most tonight gives @ sip(s).") }
                }
            },
            {
                23005, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Un bon boule", "La personne avec les plus belles fesses de la soirée boit @ gorgée(s).") },
                    { "es", new CardContent("Buen poto", "La persona que tiene el mejor poto hoy toma @ sorbo(s).") },
                    { "en", new CardContent("That ass", "The person with the best ass tonight drinks @ sip(s).") }
                }
            },
            {
                23006, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Rang 1", "La personne qui a le plus de conquêtes à son actif boit @ gorgée(s).") },
                    { "es", new CardContent("Rango 1", "La persona que tiene más historias de una noche toma @ sorbo(s).") },
                    { "en", new CardContent("Rank 1", "The person with the highest number of one-night stands drinks @ sip(s).") }
                }
            },
            {
                23007, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Grands pieds", "Le joueur qui a les plus grands pieds boit @ gorgée(s).") },
                    { "es", new CardContent("Pies grandes", "El jugador que tiene los pieds más grandes toma @ sorbo(s).") },
                    { "en", new CardContent("Bigfoot", "The player with the biggest feet drinks @ sip(s).") }
                }
            },
            {
                23008, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Solitaire", "Ceux qui se sont masturbés depuis mardi boivent @ gorgée(s).") },
                    { "es", new CardContent("Solo", "Los que se han masturbado desde el martes pasado toman @ sorbo(s).") },
                    { "en", new CardContent("Lonely", "Those who have masturbated since last Tuesday drink @ sip(s).") }
                }
            },
            {
                23009, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Les célibataires !", "Les célibataires boivent @ gorgée(s).") },
                    { "es", new CardContent("Los solteros!", "Los solteros toman @ sorbo(s).") },
                    { "en", new CardContent("Single!", "All the players that are single drink @ sip(s).") }
                }
            },
            {
                23010, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Plan cul", "Ceux qui ont déjà eu un plan cul boivent @ gorgée(s).") },
                    { "es", new CardContent("Amigos con derecho", "Los que han tenido amigos con derecho toman @ sorbo(s).") },
                    { "en", new CardContent("Friends with benefit", "Those who have had friends with benefit drink @ sip(s).") }
                }
            },
            {
                23011, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Les filles !", "Les filles boivent @ gorgée(s).") },
                    { "es", new CardContent("Chicas!", "Las chicas toman @ sorbo(s).") },
                    { "en", new CardContent("Girls!", "All the girls drink @ sip(s).") }
                }
            },
            {
                23012, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Les mecs !", "Les mecs boivent @ gorgée(s).") },
                    { "es", new CardContent("Chicos!", "Los chicos toman @ sorbo(s).") },
                    { "en", new CardContent("Boys!", "All the boys drink @ sip(s).") }
                }
            },
            {
                23013, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("L'heure du massage", "Les joueurs à tes côtés doivent te faire un massage. Celui ou celle qui le fait le moins bien boit @ gorgée(s).") },
                    { "es", new CardContent("Hora de masaje", "Los jugadores a tu costado te hacen un masaje. El jugador que hace el peor masaje toma @ sorbo(s).") },
                    { "en", new CardContent("Massage time", "The players on your sides give you a massage. The player who does the worst one drinks @ sip(s).") }
                }
            },
            {
                23014, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("On enlève", "Les joueurs à tes côtés enlèvent un vêtement.") },
                    { "es", new CardContent("Nos quitamos", "Los jugadores a tu costado se quitan algo de su ropa.") },
                    { "en", new CardContent("Take it off", "The players on your sides take off a piece of clothing.") }
                }
            },
            {
                23015, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Bisou mystérieux", "Les autres joueurs ferment leurs yeux. Fais un bisou à qui tu veux. Où tu veux. Ceux qui ouvrent les yeux avant le bisou boivent @ gorgée(s).") },
                    { "es", new CardContent("Beso misterioso", "Los otros jugadores cierran sus ojos. Dale un beso a quién quieras. Donde quieras. Los que abren sus ojos antes del beso toman @ sorbo(s).") },
                    { "en", new CardContent("Mysterious kiss", "The other players close their eyes. Give a kiss to the player you want. Wherever you want. Those who open their eyes before the kiss drink @ sip(s).") }
                }
            },
            {
                25001, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Boite à bisoux", ", tu dois faire un bisou à (1) sur la zone indiquée par la boite à bisoux que tu choisis ! Ensuite tous les deux vous distribuez @ gorgée(s) chacun. Clique sur cette carte pour faire apparaître les boites.") },
                    { "es", new CardContent("Caja de besos", ", tienes que darle un beso a (1) en la zona indicada por la caja de besos que eliges! Luego, ustedes dos distribuyen @ sorbo(s) cada uno. Dale clic en esta carta para que aparezcan las cajas.") },
                    { "en", new CardContent("Kissbox", ", you have to kiss (1) on the part indicated by the kissbox you chose! Then both of you give @ sip(s). Click on this card to show the kissboxes.") }
                }
            },
            {
                25002, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("Roulette russe", "Choisis une boite, si tu n'as pas de chance, tu devras boire. Sinon, passe le téléphone à la personne à ta droite et continuez comme ça jusqu'à ce que quelqu'un perde.") },
                    { "es", new CardContent("Ruleta rusa", "Elige una caja, si no tienes suerte, tendrás que tomar. Sino, pasa el celular a la persona a tu derecha. Sigan así hasta que alguién pierda.") },
                    { "en", new CardContent("Russian roulette", "Choose a box, if you are unlucky, you will have to drink. If not, pass the phone to the person on your right. Keep going until someone loses.") }
                }
            },
            {
                25003, new Dictionary<string, CardContent>
                {
                    { "fr", new CardContent("BATTLE ROYALE", "Tu défies (1), (2) et (3) ! Sois le premier à appuyer quand le mot TAP apparaît. A chaque tour le dernier joueur est éliminé. Le dernier survivant distribue 5 gorgées.") },
                    { "es", new CardContent("BATTLE ROYALE", "Desafías a (1), (2) y (3)! Se el primero en tocar la pantalla cuando aparece TAP. Cada turno, el último está eliminado. El último sobreviviente distribuye 5 sorbos.") },
                    { "en", new CardContent("BATTLE ROYALE", "You challenge (1), (2) and (3)! Be the first to touch the screen when TAP appears. Each turn, someone is eliminated. The last survivor gives 5 sips.") }
                }
            }
        };
    }
}
