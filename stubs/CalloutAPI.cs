// Stand-in for the callout host's API (CalloutAPI), which loads and drives callouts in the game:
// only the members the callout uses. What would reach the player's screen is printed.
using CitizenFX.Core;
using System;
using System.Threading.Tasks;

namespace CalloutAPI
{
    [AttributeUsage(AttributeTargets.Class)]
    public class CalloutPropertiesAttribute(string name, string author, string version, Callout.Probability probability) : Attribute
    {
        public string Name => name;
        public string Author => author;
        public string Version => version;
        public Callout.Probability Probability => probability;
    }

    public abstract class Callout
    {
        public enum Probability { Medium }

        // The player's data, set by the host side; the callout reads it through GetPlayerData.
        public static object PlayerData { get; set; }

        public Vector3 Location { get; private set; }
        public string ShortName { get; set; }
        public string CalloutDescription { get; set; }
        public int ResponseCode { get; set; }
        public float StartDistance { get; set; }

        public abstract Task Init();

        public abstract Task<bool> CheckRequirements();

        public virtual void OnStart(Ped player)
        {
        }

        protected void InitBase(Vector3 location)
        {
            Location = location;
        }

        protected void OnAccept(float radius, BlipColor color, BlipSprite sprite, int alpha)
        {
            Console.WriteLine("Blip: " + color + " " + sprite + ", radius " + radius + ", alpha " + alpha + ", at " + Location);
        }

        protected Task<Ped> SpawnPed(PedHash model, Vector3 position, float heading)
        {
            Console.WriteLine("Spawned " + model + " at " + position);
            return Task.FromResult(new Ped(model, position));
        }

        protected dynamic GetPlayerData()
        {
            return PlayerData;
        }
    }
}
