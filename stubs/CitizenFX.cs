// Stand-in for the game client's API (CitizenFX.Core and CitizenFX.Core.Native), which can't run
// here: only the members the callout uses. What would reach the player's screen is printed.
using System;

namespace CitizenFX.Core
{
    public record struct Vector3(float X, float Y, float Z);

    public enum BlipColor { Yellow }

    public enum BlipSprite { BigCircle }

    public enum PedHash { MusclbeacAMY01, Surfer01AMY, Beach01AMO, Cop01SMY }

    public static class Debug
    {
        public static void WriteLine(string message)
        {
            Console.WriteLine(message);
        }
    }

    public class Ped(PedHash model, Vector3 position)
    {
        public PedHash Model => model;
        public Vector3 Position => position;
        public bool AlwaysKeepTask { get; set; }
        public bool BlockPermanentEvents { get; set; }
        public Tasks Task => new Tasks { Ped = this };
    }

    public class Tasks
    {
        internal Ped Ped;

        public void FightAgainst(Ped target)
        {
            Console.WriteLine(Ped.Model + " fights " + target.Model);
        }
    }
}

namespace CitizenFX.Core.Native
{
    public static class API
    {
        static string text;

        /// <summary>
        /// This stub ignores entry and prints only the added components, whereas in the game entry
        /// is the text label that those components fill in.
        /// </summary>
        public static void BeginTextCommandPrint(string entry)
        {
            text = "";
        }

        public static void AddTextComponentSubstringPlayerName(string component)
        {
            text += component;
        }

        public static void EndTextCommandPrint(int duration, bool drawImmediately)
        {
            Console.WriteLine("Subtitle (" + duration + " ms): " + text);
        }
    }
}
