// The example host's entry: loads the scene, lets it start, then reads commands from standard input
// (tap, drag, wait, background, foreground, state, quit) until quit or the end of input.
using System;

public static class Program {

    public static void Main(string[] args) {
        var scene = new Scene(Scene.configDirectory);
        scene.Frames(1f);
        string line;
        while ((line = Console.ReadLine()) != null && scene.Command(line, Console.Out)) {
        }
    }
}
