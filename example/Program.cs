// Plays the host's part: lists the callout, offers it to the player, and drives it when the
// player accepts and the officer arrives.
using CalloutAPI;
using CitizenFX.Core;
using System;
using System.Dynamic;
using System.Reflection;

if (args.Length < 2)
{
    Console.WriteLine("usage: dotnet run --project example -- DEPARTMENT CALLSIGN");
    return 1;
}
dynamic player = new ExpandoObject();
player.Department = args[0];
player.Callsign = args[1];
Callout.PlayerData = player;

CalloutPropertiesAttribute properties = typeof(BeachFight.BeachFight).GetCustomAttribute<CalloutPropertiesAttribute>();
Console.WriteLine("Callout: " + properties.Name + " " + properties.Version + " by " + properties.Author + ", probability " + properties.Probability);
BeachFight.BeachFight callout = new BeachFight.BeachFight();
Console.WriteLine("Offer: " + callout.ShortName + ", code " + callout.ResponseCode + ", at " + callout.Location);
Console.WriteLine(callout.CalloutDescription);
if (!await callout.CheckRequirements())
{
    Console.WriteLine("The callout isn't offered to this player.");
    return 0;
}
await callout.Init();
callout.OnStart(new Ped(PedHash.Cop01SMY, callout.Location));
return 0;
