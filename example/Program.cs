// Reads a frame a line from standard input, naming the buttons held, and prints a line a frame.
using System;
using System.Collections.Generic;
using System.Linq;

static class Program
{
    /// <summary>
    /// The words the input may use, mapped to the button names the scripts read. left and right map
    /// to null because they make the Horizontal axis instead, and the nulls are dropped before
    /// Frame.
    /// </summary>
    static readonly Dictionary<string, string> Buttons = new Dictionary<string, string>
    {
        ["jump"] = "Saltar", ["fire"] = "PrincipalFire", ["super"] = "SuperFire", ["left"] = null, ["right"] = null,
    };

    static void Main(string[] args)
    {
        // The first argument picks the scene and defaults to the title, 0; a non-numeric argument
        // makes int.Parse throw.
        var game = new Game(args.Length > 0 ? int.Parse(args[0]) : 0);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            foreach (var word in words.Where(w => !Buttons.ContainsKey(w))) Console.Error.WriteLine("unknown button: " + word);
            // Holding both left and right gives 0.
            float horizontal = (words.Contains("right") ? 1 : 0) - (words.Contains("left") ? 1 : 0);
            var changes = game.Frame(horizontal, words.Select(Buttons.GetValueOrDefault).Where(b => b != null).ToArray());
            var status = $"{game.frame} scene {game.scene}";
            var hud = game.Hud;
            // False in the title scene. Whenever the HUD exists, PlayerAndHud has also set player,
            // so reading its position is valid.
            if (hud)
            {
                var p = game.player.transform.position;
                // An example line is "3 scene 1 player 0.70,-0.00 hp 6 currency 0"; the came/went
                // list follows if there is one.
                status += $" player {p.x:0.00},{p.y:0.00} hp {hud.PlayerHP} currency {hud.CurrencyCantidad}";
            }
            Console.WriteLine(status + (changes.Length > 0 ? " " + changes : ""));
        }
    }
}
