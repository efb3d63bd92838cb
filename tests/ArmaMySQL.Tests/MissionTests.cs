/*
 * Tests the mission-file tools through frmMain's private handlers, and through Program.Main with
 * "mission", a script path and an optional mode. The constructor restores the database and writes
 * an editor-style Epoch mission. Script writes more vehicle scripts in the same block layout, and
 * Zs reads back their heights. Each test checks the files the tools write (sqf scripts, biedi
 * editor files, a copy without setPos lines) or the Worldspace values they store in object_data.
 * Several run under de-DE to catch decimal commas.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ArmaMySQL.Tests
{
    /// <summary>
    /// Under Mono on Linux the program's Windows paths are plain file names in the working directory.
    /// </summary>
    public class MissionTests : IDisposable
    {
        /// <summary>
        /// The trailing backslashes let file names be added directly by concatenation, as Epoch
        /// does with Tester.
        /// </summary>
        const string Tester = @"C:\Users\Operator\Documents\ArmA 2 Other Profiles\Tester\missions\";
        const string Wall = @"C:\SteamLibrary\SteamApps\common\arma 2 operation arrowhead\Missions\wall test.Chernarus\";
        const string Epoch = Tester + @"maptest.smd_sahrani_A2\epoch\mission.sqf";

        public MissionTests()
        {
            Db.Reset();
            // The script mixes a createVehicle block, a stray _vehicle_9 line outside any block, a
            // group unit with extra init lines, a second group unit, a unit made without a group,
            // and closing init commands. MissionRebuildsEpochScriptAndEditorFile checks how each
            // case is carried over.
            File.WriteAllLines(Epoch, new[] {
                "activateAddons [];",
                "_vehicle_1 = objNull;", "if (true) then", "{",
                "  _this = createVehicle [\"Land_Shed\", [100.5, 200.25, 0.5], [], 0, \"CAN_COLLIDE\"];",
                "  _vehicle_1 = _this;", "  _this setDir 45;", "  _this setPos [100.5, 200.25, 0.5];", "};",
                "_vehicle_9 setFuel 0;",
                "_unit_1 = objNull;", "if (true) then", "{",
                "  _this = _group_1 createUnit [\"CDF_MG_DZ\", [6115.82,5368.58,0], [], 0, \"CAN_COLLIDE\"];",
                "  _unit_1 = _this;", "  _this setDir 90;", "  _this setVehicleInit \"this allowDammage false;\";",
                "  _this setUnitAbility 0.6;", "  _this allowDammage false;", "};",
                "_unit_2 = objNull;", "if (true) then", "{",
                "  _this = _group_2 createUnit [\"CDF_Soldier\", [10,20,0], [], 0, \"CAN_COLLIDE\"];", "  _unit_2 = _this;", "};",
                "_unit_3 = objNull;", "if (true) then", "{",
                "  _this = createUnit [\"CDF_Medic\", [30,40,0], [], 0, \"CAN_COLLIDE\"];", "  _unit_3 = _this;", "};",
                "processInitCommands;", "runInitScript;", "finishMissionInit;" });
        }

        public void Dispose() { Db.Reset(); }

        /// <summary>Writes a script of blocks in the layout the mission tools write, one per "class|x, y, z|dir".</summary>
        static string Script(string path, params string[] blocks)
        {
            // Each block string splits on '|' into class, position and direction, and i numbers
            // the blocks from _vehicle_0. The position goes into both createVehicle and setPosATL,
            // so "Land_A|1, 2, 1|0" puts height 1 in both.
            File.WriteAllLines(path, blocks.SelectMany((b, i) => new[] {
                string.Format("_vehicle_{0} = objNull;", i), "if (true) then", "{",
                string.Format("  _this = createVehicle [\"{0}\", [{1}], [], 0, \"CAN_COLLIDE\"];", b.Split('|')[0], b.Split('|')[1]),
                string.Format("  _vehicle_{0} = _this;", i), "  _this setDir " + b.Split('|')[2] + ";",
                string.Format("  _this setPosATL [{0}];", b.Split('|')[1]), "};" }));
            return path;
        }

        static float[] Zs(string path)
        {
            // Takes the third comma field of each setPosATL line and trims spaces, the bracket and
            // the semicolon, so "  _this setPosATL [1, 2, 1];" gives 1. float.Parse follows the
            // current culture, and the callers of Zs run outside InCulture.
            return File.ReadAllLines(path).Where(l => l.Contains("setPosATL")).Select(l => float.Parse(l.Split(',')[2].Trim(' ', ']', ';'))).ToArray();
        }

        [Fact]
        public void MiscLoadCopiesMissionWithoutSetPosLines()
        {
            string dir = @"C:\Users\Player\Documents\ArmA 2 Other Profiles\Player\missions\SahraniTraders.smd_sahrani_A2\";
            File.WriteAllLines(dir + "mission.sqf", new[] { "_this = createVehicle [\"A\", [1,2,3], [], 0, \"NONE\"];", "_this setPos [1,2,3];", "};" });
            // Loading the form is expected to write missiondel.sqf beside mission.sqf in this
            // fixed folder, dropping only the setPos line.
            using (frmMain f = new frmMain())
                Priv.Call(f, "frmMain_Load", f, EventArgs.Empty);

            Assert.Equal(new[] { "_this = createVehicle [\"A\", [1,2,3], [], 0, \"NONE\"];", "};" }, File.ReadAllLines(dir + "missiondel.sqf"));
        }

        [Fact]
        public void MiscHotelWallsRiseOneStepPerRingOfEight()
        {
            // Nine WoodSmallWall_DZ rows get ObjectIDs 101 to 109 from seq_1_to_9, each with the
            // zero worldspace [0,[0,0,0]] that BuildHotelWalls must replace.
            Db.Scalar("insert into object_data select 100 + seq, 2000 + seq, 1, 'WoodSmallWall_DZ', now(), 356, '[0,[0,0,0]]', '[[],[]]', '[]', 0, 0 from seq_1_to_9");
            using (frmMain f = new frmMain())
                Priv.InCulture("de-DE", () => Priv.Call(f, "BuildHotelWalls"));

            Func<int, object> ws = id => Db.Scalar("select Worldspace from object_data where ObjectID = " + id);
            // Walls 101 and 109 share position and direction, but 109 sits 2.9 higher (0.285 + 2.9
            // = 3.185). So the ninth wall starts a second ring of eight, one step up.
            Assert.Equal("[229.83,[6833.23,2457.9,0.285]]", ws(101));
            Assert.Equal("[94.901,[6823.78,2454.85,0.285]]", ws(108));
            Assert.Equal("[229.83,[6833.23,2457.9,3.185]]", ws(109));
        }

        [Fact]
        public void MiscWallScriptWritesDecimalPoints()
        {
            // Under de-DE the written setDir and setPosATL values must still use points, such as
            // 229.83 rather than 229,83.
            using (frmMain f = new frmMain())
                Priv.InCulture("de-DE", () => Priv.Call(f, "buildWallsThenStairsAndFloors"));

            string[] sqf = File.ReadAllLines(Wall + "mission.sqf");
            Assert.Contains("  _this setDir 229.83;", sqf);
            Assert.Contains("  _this setPosATL [6833.23, 2457.9, 0];", sqf);
        }

        [Fact]
        public void MissionRebuildsEpochScriptAndEditorFile()
        {
            // With no mode, Main rebuilds the script and a biedi editor file into the sibling test
            // folder.
            Priv.InCulture("de-DE", () => Priv.Main("mission", Epoch));

            string[] sqf = File.ReadAllLines(Tester + @"maptest.smd_sahrani_A2\test\mission.sqf");
            // activateAddons comes first and the stray _vehicle_9 line second, so lines outside
            // blocks are moved ahead of the first block.
            Assert.Equal(new[] { "activateAddons [];", "_vehicle_9 setFuel 0;", "_vehicle_1 = objNull;" }, sqf.Take(3));
            // Coordinates lose the spaces after their commas, so [100.5, 200.25, 0.5] becomes
            // [100.5,200.25,0.5].
            Assert.Contains("_this = createVehicle [\"Land_Shed\", [100.5,200.25,0.5], [], 0, \"CAN_COLLIDE\"];", sqf);
            Assert.Contains("_this = _group_1 createUnit [\"CDF_MG_DZ\", [6115.82,5368.58,0], [], 0, \"CAN_COLLIDE\"];", sqf);
            Assert.Contains("_this = _group_2 createUnit [\"CDF_Soldier\", [10,20,0], [], 0, \"CAN_COLLIDE\"];", sqf);
            Assert.Contains("_this = createUnit [\"CDF_Medic\", [30,40,0], [], 0, \"CAN_COLLIDE\"];", sqf);
            Assert.Contains("_this setVehicleInit \"this allowDammage false;\";", sqf);
            Assert.Contains("_this setUnitAbility 0.6;", sqf);
            Assert.Contains("_this allowDammage false;", sqf);
            // The closing init commands are not copied into the rebuilt script.
            Assert.DoesNotContain("processInitCommands;", sqf);

            string biedi = File.ReadAllText(Tester + @"maptest.smd_sahrani_A2\test\mission.biedi");
            Assert.StartsWith(File.ReadAllText("Header.biedi"), biedi);
            // The editor class takes the unit's position, its type, and its setDir value 90 as
            // AZIMUT. The expected text is written with \r\n and switched to the platform newline.
            Assert.Contains("class _vehicle_1\r\n{\r\n\tobjectType=\"vehicle\";\r\n\tclass Arguments\r\n\t{\r\n\t\tPOSITION=\"[6115.82,5368.58,0]\";\r\n\t\tTYPE=\"CDF_MG_DZ\";\r\n\t\tAZIMUT=\"90\";".Replace("\r\n", Environment.NewLine), biedi);
        }

        [Fact]
        public void OffsetLocationMovesWallTestMission()
        {
            // One door wall at 6833.23, 2457.9 is expected at 4580.619, 10056.67 after the move,
            // which is -2252.611 in x and +7598.77 in y. Height and direction stay the same.
            Script(Wall + "mission.sqf", "WoodSmallWallDoor_DZ|6833.23, 2457.9, 0|229.83");
            // The Epoch path is passed, but the test reads its result from offset.sqf beside the
            // wall-test mission.
            Priv.Main("mission", Epoch, "offsetLocation");

            string[] offset = File.ReadAllLines(Wall + "offset.sqf");
            Assert.StartsWith(File.ReadAllText("Header.SQF"), File.ReadAllText(Wall + "offset.sqf"));
            Assert.Contains("  _this setPosATL [4580.619, 10056.67, 0];", offset);
            Assert.Contains("  _this setDir 229.83;", offset);
        }

        [Fact]
        public void DoorsToDBMovesCharacterObjectsToDoors()
        {
            // Two doors surround a plain wall here, with the large door at height 3 and direction
            // 180.
            Script(Wall + "offset.sqf", "WoodSmallWallDoor_DZ|10, 20, 0|90", "WoodSmallWall_DZ|11, 20, 0|90", "WoodLargeWallDoor_DZ|12, 20, 3|180");
            Priv.Main("mission", Epoch, "DoorsToDB");

            Func<int, string> row = id => (string)Db.Scalar("select concat(Classname, ' ', Worldspace) from object_data where ObjectID = " + id);
            // Object 1 takes the first door's place under the class Land_DZE_WoodDoor. The plain
            // wall is skipped, so object 2 takes the large door as Land_DZE_LargeWoodDoor.
            Assert.Equal("Land_DZE_WoodDoor [90,[10,20,0]]", row(1));
            Assert.Equal("Land_DZE_LargeWoodDoor [180,[12,20,3]]", row(2));
            // Objects 3 and 4 end at the first door's x, y and direction but at heights 2500 and
            // 5000, and object 5 keeps its VaultStorageLocked class.
            Assert.Equal("WoodLargeWallDoor_DZ [90,[10,20,2500]]", row(3));
            Assert.Equal("WoodLargeWallDoor_DZ [90,[10,20,5000]]", row(4));
            Assert.Equal("VaultStorageLocked", Db.Scalar("select Classname from object_data where ObjectID = 5"));
        }

        [Fact]
        public void LowerIndFlattensIndustrialToScriptAndEditorFile()
        {
            // Two blocks at heights 7 and 9 go into the industrial mission under the Tester
            // folder. LowerInd is expected to write ind.sqf into the wall-test folder.
            Script(Tester + @"industrial.Chernarus\ind.sqf", "Land_A|1, 2, 7|0", "Land_B|3, 4, 9|10");
            Priv.Main("mission", Epoch, "LowerInd");

            string[] sqf = File.ReadAllLines(Wall + "ind.sqf");
            Assert.Contains("  _vehicle_1 = _this;", sqf);
            // Both heights become 0, and the editor file in TesterHeights also gets the block at
            // [3,4,0].
            Assert.Equal(new float[] { 0, 0 }, Zs(Wall + "ind.sqf"));
            string biedi = File.ReadAllText(Tester + @"TesterHeights.Chernarus\mission.biedi");
            Assert.Contains("class _vehicle_1" + Environment.NewLine, biedi);
            Assert.Contains("POSITION=\"[3,4,0]\"", biedi);
        }

        [Fact]
        public void OuPutBothStacksTwelveCopies()
        {
            // One entry at height 1 is expanded into twelve stacked copies.
            Priv.Main("mission", Script("entries.sqf", "Land_A|1, 2, 1|0"), "ouPutBoth");

            float[] z = Zs(Wall + "mission.sqf");
            Assert.Equal(12, z.Length);
            // The first copy sits at 30.6 and each one after it 2.9 higher, so the twelfth is at
            // 30.6 + 11 × 2.9 = 62.5. Zip pairs each height with the one before it.
            Assert.Equal(30.6f, z[0], 3);
            Assert.All(z.Skip(1).Zip(z, (a, b) => a - b), d => Assert.Equal(2.9f, d, 3));
            Assert.EndsWith(File.ReadAllText("Footer.SQF"), File.ReadAllText(Wall + "mission.sqf"));
            // The editor file gets one class per copy, twelve in all.
            Assert.Equal(12, File.ReadAllLines(Tester + @"TesterHeights.Chernarus\mission.biedi").Count(l => l.StartsWith("class _vehicle_")));
        }

        [Fact]
        public void OuPutMissionStacksFourCopiesEvenly()
        {
            Priv.Main("mission", Script("entries.sqf", "Land_A|1, 2, 1|0"), "ouPutMission");

            float[] z = Zs(Wall + "mission.sqf");
            // ouPutMission keeps the entry's height 1 for the first copy and steps by 3.18 (1,
            // 4.18, 7.36, 10.54). Rounding to three places absorbs float error.
            Assert.Equal(new[] { 1f, 4.18f, 7.36f, 10.54f }, z.Select(v => (float)Math.Round(v, 3)));
        }
    }
}
