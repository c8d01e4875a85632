/*
 * Runs a beach fight callout: it picks one of three beach spots at random, spawns three beachgoer
 * peds there once the call is accepted, and sets them fighting when the player arrives. The
 * constructor's jobSelect sets both the call location and which group of suspectCoords Init uses.
 * Entry i of jobcoords matches entries 3i to 3i+2 of suspectCoords. CheckRequirements limits who
 * can get the call, and OnStart acts on the three peds that Init stores.
 */
using CitizenFX.Core;
using CitizenFX.Core.Native;
using System;
using System.Threading.Tasks;

namespace BeachFight
{
    [CalloutAPI.CalloutProperties("Beach Fight", "Alex Carter", "1.0", CalloutAPI.Callout.Probability.Medium)]

    public class BeachFight : CalloutAPI.Callout
    {
        Ped suspect;
        Ped suspect2;
        Ped suspect3;


        /// <summary>
        /// Index into jobcoords, chosen once in the constructor and read again in Init to pick the
        /// suspects' spawn group.
        /// </summary>
        int jobSelect;

        public Vector3[] jobcoords = new Vector3[3]
        {
            new Vector3(-1493f, -1290f, 0),
            new Vector3(-1237f, -1675f, 0),
            new Vector3(-2015f, -685f, 0)
        };

        /// <summary>
        /// Three spawn points per location, grouped in jobcoords order; the first point of each
        /// group equals its location.
        /// </summary>
        Vector3[] suspectCoords = new Vector3[9]
        {
            new Vector3(-1493f, -1290f, 0),
            new Vector3(-1496f, -1289f, 0),
            new Vector3(-1497f, -1292f, 0),

            new Vector3(-1237f, -1675f, 0),
            new Vector3(-1239f, -1673f, 0),
            new Vector3(-1239f, -1675f, 0),

            new Vector3(-2015f, -685f, 0),
            new Vector3(-2016f, -683f, 0),
            new Vector3(-2014f, -684f, 0),
        };

        Random random = new Random();

        Vector3 location;



        public BeachFight()
        {
            // Random.Next excludes its upper bound, so with three entries this yields 0, 1 or 2.
            jobSelect = random.Next(0, jobcoords.Length);
            location = jobcoords[jobSelect];
            InitBase(location);
            ShortName = "Fight On The Beach";
            CalloutDescription = "Reports are coming in of a mutiple person fight on the beach. Multiple persons have been drinking and a fight has broken out. Respond and sort it out!";
            ResponseCode = 3;
            StartDistance = 100f;
        }

        public async override Task Init()
        {
            OnAccept(75f, BlipColor.Yellow, BlipSprite.BigCircle, 100);
            Vector3 pedLoc = new Vector3();
            Vector3 pedLoc2 = new Vector3();
            Vector3 pedLoc3 = new Vector3();

            // Each branch copies one group of three points, e.g. jobSelect 1 takes entries 3, 4
            // and 5, and shows a dispatch line naming that spot.
            if (jobSelect == 0)
            {
                pedLoc = suspectCoords[0];
                pedLoc2 = suspectCoords[1];
                pedLoc3 = suspectCoords[2];
                DrawSubtitle("[CONTROL]: Multiple calls coming in, Fight by the lifeguard's hut.", 5000);
            }
            if (jobSelect == 1)
            {
                pedLoc = suspectCoords[3];
                pedLoc2 = suspectCoords[4];
                pedLoc3 = suspectCoords[5];
                DrawSubtitle("[CONTROL]: I've got a fight in progress, on the beach volleyball courts.", 5000);
            }
            if (jobSelect == 2)
            {
                pedLoc = suspectCoords[6];
                pedLoc2 = suspectCoords[7];
                pedLoc3 = suspectCoords[8];
                DrawSubtitle("[CCTV CONTROL]: Can I have a unit? There's some males fighting on the beachfront.", 5000);
            }


            suspect = await SpawnPed(PedHash.MusclbeacAMY01, pedLoc, 0.0f);
            suspect2 = await SpawnPed(PedHash.Surfer01AMY, pedLoc2, 0.0f);
            suspect3 = await SpawnPed(PedHash.Beach01AMO, pedLoc3, 0.0f);
            // These flags keep each ped on its assigned task instead of reacting to events around
            // it, so the fight set in OnStart is not dropped.
            suspect.AlwaysKeepTask = true;
            suspect.BlockPermanentEvents = true;
            suspect2.AlwaysKeepTask = true;
            suspect2.BlockPermanentEvents = true;
            suspect3.AlwaysKeepTask = true;
            suspect3.BlockPermanentEvents = true;

        }

        public async override Task<bool> CheckRequirements()
        {
            // Because playerdata is dynamic, Department and Callsign are looked up at runtime. The
            // call is allowed if the department matches exactly or the callsign starts with either
            // prefix; otherwise it returns false.
            dynamic playerdata = GetPlayerData();
            Debug.WriteLine("Department =" + playerdata.Department);
            if (playerdata.Department == "Los Santos Police Department")
            {
                return true;
            }
            else if (playerdata.Callsign.StartsWith("LSPD"))
            {
                return true;
            }
            else if (playerdata.Callsign.StartsWith("CITY"))
            {
                return true;
            }

            return false;
        }


        public override void OnStart(Ped player)
        {
            DrawSubtitle("[SUSPECT]: You messed with the wrong dude!", 3000);
            base.OnStart(player);
            // Two suspects both attack suspect3, who fights back against suspect only, making it
            // two against one.
            suspect.Task.FightAgainst(suspect3);
            suspect2.Task.FightAgainst(suspect3);
            suspect3.Task.FightAgainst(suspect);

        }

        private void DrawSubtitle(string message, int dur)
        {
            // Shows the message as an on-screen subtitle for dur milliseconds.
            API.BeginTextCommandPrint("STRING");
            API.AddTextComponentSubstringPlayerName(message);
            API.EndTextCommandPrint(dur, false);
        }




    }



}
