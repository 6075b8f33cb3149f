// The start: builds the scene "Start", then runs the game on the commands typed on standard input.
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        GameScene.Register();
        Engine.LoadScene(GameScene.Name);
        Engine.Run(1f);
        Console.WriteLine("Necromancer is running. Commands: wait S | tap X Y | click NAME | click TYPE INDEX FIELD | show TYPE [INDEX] | list TAG");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0) continue;
            Console.WriteLine("> " + line);
            try
            {
                Console.Write(Host.Execute(line));
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + (e.InnerException ?? e).Message);
            }
        }
    }
}
