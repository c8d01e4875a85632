using CalloutAPI;
using CitizenFX.Core;
using System;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

// The callout driven as the example drives it, read from what the stand-ins print.
public class BeachFightTests
{
    StringWriter printed = new StringWriter();

    public BeachFightTests()
    {
        Console.SetOut(printed);
    }

    [Fact]
    public void OfferIsAtOneOfTheSpots()
    {
        BeachFight.BeachFight callout = new BeachFight.BeachFight();
        Assert.Contains(callout.Location, callout.jobcoords);
        Assert.NotEmpty(callout.ShortName);
    }

    /// <summary>
    /// These cases pass on the exact, case-sensitive department name or on an LSPD or CITY
    /// callsign, so lowercase "lspd-4" fails.
    /// </summary>
    [Theory]
    [InlineData("Los Santos Police Department", "X-12", true)]
    [InlineData("Sheriff", "LSPD-4", true)]
    [InlineData("Sheriff", "CITY-1", true)]
    [InlineData("Sheriff", "lspd-4", false)]
    [InlineData("los santos police department", "X-12", false)]
    public async Task EligibilityFollowsDepartmentOrCallsign(string department, string callsign, bool offered)
    {
        dynamic player = new ExpandoObject();
        player.Department = department;
        player.Callsign = callsign;
        // PlayerData is static, so each case sets it before building the callout that reads it.
        Callout.PlayerData = player;
        Assert.Equal(offered, await new BeachFight.BeachFight().CheckRequirements());
        // CheckRequirements must print the department right after "Department =", with no space
        // between them.
        Assert.Contains("Department =" + department, printed.ToString());
    }

    [Fact]
    public async Task AcceptAnnouncesAndSpawnsAtTheChosenSpot()
    {
        string[] lines = { "lifeguard's hut", "volleyball courts", "beachfront" };
        bool[] seen = new bool[3];
        // Forty runs let each of the three spots come up. If the pick were uniform, the odds of
        // missing one would be about 3 × (2/3)^40, roughly 3 in ten million.
        for (int i = 0; i < 40; i++)
        {
            printed.GetStringBuilder().Clear();
            BeachFight.BeachFight callout = new BeachFight.BeachFight();
            // A location outside jobcoords gives -1 here, and the next line then throws.
            int spot = Array.IndexOf(callout.jobcoords, callout.Location);
            seen[spot] = true;
            await callout.Init();
            Assert.Contains(lines[spot], printed.ToString());
            MatchCollection spawned = Regex.Matches(printed.ToString(), @"Spawned (\w+) at Vector3 { X = (\S+), Y = (\S+), Z = (\S+) }");
            // The three peds must spawn in this order.
            Assert.Equal(new[] { "MusclbeacAMY01", "Surfer01AMY", "Beach01AMO" }, spawned.Select(m => m.Groups[1].Value));
            foreach (Match m in spawned)
            {
                Assert.InRange(float.Parse(m.Groups[2].Value) - callout.Location.X, -5, 5);
                Assert.InRange(float.Parse(m.Groups[3].Value) - callout.Location.Y, -5, 5);
                Assert.InRange(float.Parse(m.Groups[4].Value) - callout.Location.Z, -5, 5);
            }
        }
        Assert.All(seen, Assert.True);
    }

    [Fact]
    public async Task ArrivalStartsTheFight()
    {
        BeachFight.BeachFight callout = new BeachFight.BeachFight();
        await callout.Init();
        callout.OnStart(new Ped(PedHash.Cop01SMY, callout.Location));
        Assert.Contains("[SUSPECT]: You messed with the wrong dude!", printed.ToString());
        // Removing "\r" lets the match hold with Windows line endings. The first two peds attack
        // the third, which attacks the first.
        Assert.Contains("MusclbeacAMY01 fights Beach01AMO\nSurfer01AMY fights Beach01AMO\nBeach01AMO fights MusclbeacAMY01", printed.ToString().Replace("\r", ""));
    }
}
