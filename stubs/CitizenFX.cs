// Stand-in for the game client's API (CitizenFX.Core and CitizenFX.Core.Native), which can't run
// here: only the members the callout uses. What would reach the player's screen is printed.
using System;

namespace CitizenFX.Core
{
    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public override string ToString()
        {
            return "(" + X + ", " + Y + ", " + Z + ")";
        }
    }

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

    public class Ped
    {
        public Ped(PedHash model, Vector3 position)
        {
            Model = model;
            Position = position;
            Task = new Tasks(this);
        }

        public PedHash Model { get; }
        public Vector3 Position { get; }
        public bool AlwaysKeepTask { get; set; }
        public bool BlockPermanentEvents { get; set; }
        public Tasks Task { get; }
    }

    public class Tasks
    {
        Ped ped;

        public Tasks(Ped ped)
        {
            this.ped = ped;
        }

        public void FightAgainst(Ped target)
        {
            Console.WriteLine(ped.Model + " fights " + target.Model);
        }
    }
}

namespace CitizenFX.Core.Native
{
    public static class API
    {
        static string text;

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
