/*
 * Builds a random three-word phrase each time Space is pressed, taking one word from rowNames3,
 * then rowNames2, then rowNames, joined by single spaces, and writes it to a TextMeshPro label.
 */
using UnityEngine;
using Google2u;
using TMPro;

public class GetRandomFromTables:MonoBehaviour
{
	/// <summary>
	/// Must be assigned, since GenerateKey writes to it directly.
	/// </summary>
	public TextMeshProUGUI text;
	/// <summary>
	/// Public arrays are serialized, so values saved in the scene or prefab replace these
	/// initializers. Some entries appear more than once, and each copy is one more chance of being
	/// drawn.
	/// </summary>
	public string[] rowNames = { "legs", "leg", "arms", "arm", "head", "eyes", "eye", "mole", "spleen", "kidney", "eyelash", "tongue", "breath", "teeth", "fart", "lips", "hair", "Butt", "Brain", "nails", "finger", "breath", "tears", "fluid", "venom", "scrotum", "Egg", "Shell", "poop", "dung", "Beard", "fang", "balls", "Nails", "claws", "drool", "tail", "slime", "lungs", "boogers", "snot", "pupils", "bone", "kidney", "paws", "fur", "juice", "carapace", "moustache", "love", "thorax", "poison", "love", "happiness", "scales", "hat", "nose", "tumor", "spine", "blood", "root", "juice", "berry", "stone", "will", "skull", "determination", "paws", "tail", "pimples", "jaw", "elixir", "potion", "gill", "horn", "feet", "foot", "wart", "wing", "feather", "anus", "scar", "bane", "nipple", "toes", "web", "syrup", "scapula", "dust", "powder", "flower", "hide", "cluster", "antler", "stool", "salt" };
	public string[] rowNames2 = { "chicken", "unicorn", "guineapig", "eagle", "badger", "snake", "lion", "ant", "Dragon", "Carrot", "Griffin", "Snake", "Oak", "Cedar", "kyu", "sanic", "tinkerbot", "wanderon", "joe", "wolf", "fox", "dinosaur", "dogo", "dingo", "spider", "sugar glider", "snail", "smartphone", "llama", "dandelion", "t-rex", "rock", "monster", "ghost", "witch", "werewolf", "vampire", "trash", "marms", "seahorse", "weed", "raviolli", "horse", "playdoh", "pickle", "tomato", "necromancer", "knight", "jesus", "mandrake", "hobo", "pig", "vegan", "vegetarian", "pixel", "pickaxe", "moss", "lizard", "toad", "frog", "raccoon", "leopard", "giant", "orc", "chupacabras", "dwarf", "elf", "snail", "yeti", "potato", "mosquito", "newt", "town", "dog", "worm", "baby", "mermaid", "panda", "zebra", "katana", "reptile", "wormwood", "rue", "sage", "beetle", "monkey", "virus", "bat", "chipmunk", "hamster", "sword", "boomerang", "butterfly", "raven", "hawk", "slingshot", "armadillo", "deer", "octopus", "lamprey", "squid", "fish", "shark", "dragonfly", "crab", "bird", "centaur" };
	public string[] rowNames3 = { "red", "flaming", "sick", "faggy", "blue", "yellow", "scarlat", "green", "stinky", "dumb", "oozy", "ugly", "horned", "petit", "cute", "crappy", "papu", "fat", "rainbow", "old", "creepy", "giant", "frozen", "engorged", "thick", "thin", "slanted", "cian", "salty", "squishy", "clean", "judgy", "kawaii", "derpy", "stewed", "dark", "smart ass", "dumb ass", "tasty", "stoned", "hot", "cold", "hard", "agile", "slow", "tall", "short", "icy", "sweet", "chopped", "slimy", "light", "spicy", "rotten", "delicious", "colorful", "radiant", "crimson", "sacred", "sad", "emerald", "bombastic", "chaotic", "hot", "aggresive", "calm", "peaceful", "calm", "extreme", "fervent", "glace", "sparkling", "shiny" };

	void Start () {
	}
	/// <summary>
	/// Polls the keyboard each frame; GetKeyDown is true only in the frame the key goes down, so
	/// holding Space produces one phrase.
	/// </summary>
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Space))
		{
			GenerateKey();
		}
	}
	void GenerateKey()
	{
		// Random.Range with int arguments excludes the upper bound, so every index from 0 to
		// Length - 1 can be drawn. Each pick is independent, so a phrase can repeat, and a word
		// listed twice is twice as likely as one listed once. An empty array makes Random.Range
		// return 0, and indexing it throws.
		text.text = rowNames3[Random.Range(0, rowNames3.Length)] + " " + rowNames2[Random.Range(0, rowNames2.Length)] + " " + rowNames[Random.Range(0, rowNames.Length)];
	}
}
