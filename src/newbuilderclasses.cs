/*
 * Converts mission script blocks between layouts and writes them back out as mission scripts and
 * editor files. The readMission and readMission2 methods scan script lines for blocks that start
 * with a "_vehicle_" or "_unit_" name line ending in "= objNull;" and turn them into entries
 * holding a class name and a position. The other methods change those positions by fixed offsets,
 * stacked floor heights or a flattened Z. Each entry is then written again through getS (script
 * block), getB (editor class) or MissionEntry2.GenerateEntry. DoorsToDB instead sends the read
 * door positions to the object_data table, pairing each door in file order with one of a user's
 * objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO; 
using System.Globalization;
using MySql.Data.MySqlClient;

namespace ArmaMySQL
{
    /// <summary>
    /// Holds everything readMission2 gathers from one script block, so GenerateEntry can rebuild
    /// that block with the unit, group and init details kept.
    /// </summary>
    class MissionEntry2
    {
        /// <summary>
        /// The create line is chosen from isUnit and isGrouped: a vehicle when isUnit is false, a
        /// plain unit when only isUnit is true, and a group unit when both are true.
        /// </summary>
        public bool isUnit { get; set; }
        public bool isGrouped { get; set; }

        public WorldSpace WorldSpace { get; set; }
        public string ClassName { get; set; }
        /// <summary>
        /// The value read from the setDir line; readMission2 copies it into WorldSpace.Dir when the
        /// block closes, and GenerateEntry writes the direction from there.
        /// </summary>
        public float Direction { get; set; }
        public string localVehicleName { get; set; }
        public string GroupName { get; set; }

        public string CreateVehUnit { get; set; }
        public string setVehicleInit { get; set; }
        /// <summary>
        /// -1 means no setUnitAbility line was read, and GenerateEntry then leaves that line out.
        /// </summary>
        public float setUnitAbility { get; set; }
        public string SetPos { get; set; }

        /// <summary>
        /// Holds one extra script line, written as it stands near the end of the block;
        /// readMission2 only fills it from an allowDammage line.
        /// </summary>
        public string Additional { get; set; }


        /// <summary>
        /// The defaults of -1 and null are the markers GenerateEntry checks to decide which
        /// optional lines to emit.
        /// </summary>
        public MissionEntry2()
        {
            isUnit = false;
            isGrouped = false;

            WorldSpace = null;
            ClassName = null;
            GroupName = null;
            Direction = -1;
            localVehicleName = null;
            CreateVehUnit = null;
            setVehicleInit = null;
            setUnitAbility = -1;
            SetPos = null;
            Additional = null;
        }

        /// <summary>
        /// WorldSpace must be set before this runs, because the create, setDir and setPos lines all
        /// read it. The returned lines are meant to be appended to a script in order.
        /// </summary>
        public List<string> GenerateEntry()
        {
            List<string> ret = new List<string>();
            ret.Add(string.Format("{0} = objNull;", localVehicleName));
            // The brace shares this string through the embedded newline, so the opening brace
            // lands on its own line when the list is written out.
            ret.Add("if (true) then\n{");
            if (!isUnit) //we are a vehicle
            {
                ret.Add(string.Format(CultureInfo.InvariantCulture, "_this = createVehicle [\"{0}\", [{1},{2},{3}], [], 0, \"CAN_COLLIDE\"];", ClassName, WorldSpace.X, WorldSpace.Y, WorldSpace.Z));
            }
            else if (!isGrouped) //createUnit
            {
                ret.Add(string.Format(CultureInfo.InvariantCulture, "_this = createUnit [\"{0}\", [{1},{2},{3}], [], 0, \"CAN_COLLIDE\"];", ClassName, WorldSpace.X, WorldSpace.Y, WorldSpace.Z));
            }
            else //createUnit inside group
            {
                // Example: GroupName "_group_1", ClassName "A" and position 1,2,3 give _this =
                // _group_1 createUnit ["A", [1,2,3], [], 0, "CAN_COLLIDE"];
                ret.Add(string.Format(CultureInfo.InvariantCulture, "_this = {0} createUnit [\"{1}\", [{2},{3},{4}], [], 0, \"CAN_COLLIDE\"];", GroupName, ClassName, WorldSpace.X, WorldSpace.Y, WorldSpace.Z));
            }

            ret.Add(string.Format("{0} = _this;", localVehicleName)); //link to variable
            ret.Add(string.Format(CultureInfo.InvariantCulture, "_this setDir {0};", WorldSpace.Dir)); //set direction
            ret.Add(string.Format(CultureInfo.InvariantCulture, "_this setPos [{0}, {1}, {2}];", WorldSpace.X, WorldSpace.Y, WorldSpace.Z));  //set position
            if (setVehicleInit != null)
            {
                // The stored value is what readMission2 kept after the opening quote, ending in the
                // closing quote, so the quote and the final semicolon are written back around it.
                ret.Add(string.Format("_this setVehicleInit \"{0};", setVehicleInit));
            }

            if (setUnitAbility != -1)
            {
                ret.Add(string.Format(CultureInfo.InvariantCulture, "_this setUnitAbility {0};", setUnitAbility));
            }

            if (Additional != null)
            {
                ret.Add(Additional);
            }

            ret.Add("};\n");
            return ret;

        }

    }


    /// <summary>
    /// Reads mission scripts into entry lists and writes rebuilt script and editor files for them.
    /// Each output method reads its own files and keeps no state between calls, except ouPutBoth
    /// and ouPutMission, which read lstME.
    /// </summary>
    class Mission
    {
        /// <summary>
        /// Iterated by ouPutBoth and ouPutMission, which add to the Z of its entries in place.
        /// </summary>
        List<MissionEntry> lstME;


        /// <summary>
        /// Building a Mission reads the script at path into lstME, then straight away writes the
        /// rebuilt script and editor files through outPutMissionEntry2.
        /// </summary>
        public Mission(string path)
        {
            lstME = readMission(path);
            outPutMissionEntry2();
        }

        

        /// <summary>
        /// Expects each block in the layout getS writes: name line, "if (true) then", "{", create
        /// line, link line, setDir line, then setPos or setPosATL. It moves the index by fixed
        /// steps instead of searching, so any other layout either stops the read at the setDir
        /// check or throws inside the try and drops that block.
        /// </summary>
        private List<MissionEntry> readMission(string path)
        {
            string[] structures = File.ReadAllLines(path); //read entire file //store lines into arry
            List<MissionEntry> entryList = new List<MissionEntry>(); //strc entries

            for (int i = 0; i < structures.Count(); i++) //loop lines
            {

                if (structures[i].StartsWith("_vehicle_") && structures[i].EndsWith("= objNull;")) //indent start  
                { try { 

                    // Three steps from the name line reach the create line, past "if (true) then"
                    // and "{".
                    i += 3;


                    // The class name is the text between the first two double quotes of the create
                    // line.
                    string className = structures[i].Substring(structures[i].IndexOf('"') + 1); /**parse** read objectclass */
                    className = className.Substring(0, className.IndexOf('"'));

   

                    // Two more steps skip the link line and reach the setDir line.
                    i += 2;

                        if (structures[i].StartsWith("  _this setDir"))
                        {
                            // For "  _this setDir 45;" the text from the first 'r' is "r 45;", and
                            // the trims leave "45".
                            string dirNum = structures[i].Substring(structures[i].IndexOf('r')).TrimEnd(';').TrimStart('r',' ');

                            i++;
                            string posNum = "";
                            // setPos and setPosATL lines are read the same way once their own
                            // prefix is removed. posNum keeps its brackets, for example "[1, 2,
                            // 3]".
                            if (!structures[i].Contains("setPosATL"))
                            {
                                posNum = structures[i].Replace("_this setPos ", "").TrimEnd(';').TrimStart(' ');

                            }
                            else
                            {
                                posNum = structures[i].Replace("_this setPosATL ", "").TrimEnd(';').TrimStart(' ');
                            }

                            // The WorldSpace is built from a string of the form [45,[1, 2, 3]],
                            // with the direction first and the bracketed position second.
                            entryList.Add(new MissionEntry(new WorldSpace(string.Format("[{0},{1}]", dirNum, posNum)), className));
                        }
                        else
                        {
                            // A block without setDir at the expected place ends the whole read,
                            // and the entries gathered so far are returned.
                            MessageBox.Show("Error");
                            return entryList;
                        }

                } 
                catch
                {
                }
                }
            }

            return entryList;
        }



        /// <summary>
        /// Walks every line of the script. A block start line begins an inner loop that moves line
        /// by line until a "};" at column 0, setting entry fields from the lines it recognises.
        /// Every other line that is not blank and not one of the three init commands goes into
        /// additional, in file order. Lines inside a block are used by the inner loop and never
        /// reach additional.
        /// </summary>
        private List<MissionEntry2> readMission2(string path, out List<string> additional)
        {
            string[] structures = File.ReadAllLines(path); //read entire file //store lines into arry
            List<MissionEntry2> ME2List = new List<MissionEntry2>(); //strc entries
            List<string> additionalLines = new List<string>();
            for (int i = 0; i < structures.Count(); i++) //loop lines
            {
                

                if((structures[i].StartsWith("_vehicle_") || structures[i].StartsWith("_unit_")) && structures[i].EndsWith("= objNull;")) //indent start  
                {
                    MissionEntry2 newME = new MissionEntry2();

                    // An exception in the inner loop, such as a bad number or a block closing
                    // without any position, drops the current entry, and the rest of its lines up
                    // to its closing "};" are skipped. A block with no closing "};" runs the index
                    // past the end, and that ends the read.
                    try { while (true)
                    {
                            if (structures[i].Trim(' ').StartsWith("_this = createVehicle"))
                            {
                                newME.ClassName = structures[i].Substring(structures[i].IndexOf('"') + 1,
                                    structures[i].IndexOf('"', structures[i].IndexOf('"')+1) - structures[i].IndexOf('"') - 1);

                                // From the first '[' after the class name's opening quote up to
                                // the line's first ']'. For ["A", [1,2,3], ...] that is "[1,2,3",
                                // which Trim and Split turn into "1", "2", "3".
                                string xyz = structures[i].Substring(structures[i].IndexOf("[", structures[i].IndexOf('"')),
                                    (structures[i].IndexOf("]") - structures[i].IndexOf("[", structures[i].IndexOf('"'))));
                                string[] xyzSplit = xyz.Trim('[').Split(',');

                                if (xyzSplit.Count() > 2) //we have atl -- add entry
                                {
                                    newME.WorldSpace = new WorldSpace(0, Convert.ToSingle(xyzSplit[0], CultureInfo.InvariantCulture), //x
                                                                    Convert.ToSingle(xyzSplit[1], CultureInfo.InvariantCulture), //y --- overwrite setPos
                                                                    Convert.ToSingle(xyzSplit[2], CultureInfo.InvariantCulture));  //z overwrite setPos
                                }
                                else //we only have XY parse
                                {
                                    // With only X and Y given, Z is set to 0.001.
                                    newME.WorldSpace = new WorldSpace(0, Convert.ToSingle(xyzSplit[0], CultureInfo.InvariantCulture), //x
                                                                    Convert.ToSingle(xyzSplit[1], CultureInfo.InvariantCulture), //y --- overwrite setPos
                                                                    0.001f);  //z overwrite setPos
                                }
                            }
                            else if (structures[i].Trim(' ').StartsWith("_this = _group_") || structures[i].Trim(' ').StartsWith("_this = createUnit"))
                            {
                                // For "  _this = _group_1 createUnit [...]" the start is two
                                // characters after '=' and the length runs to one past the next
                                // space. That yields "_group_1 ", and Trim removes the space.
                                newME.GroupName = structures[i].Substring(structures[i].IndexOf('=') + 2,
                                                                structures[i].IndexOf(' ', structures[i].IndexOf('=') + 2) - structures[i].IndexOf('=') - 1).Trim(' ');
                                                                
                                //_this = _group_1 createUnit ["CDF_MG_DZ", [6115.82,5368.58,0], [], 0, "CAN_COLLIDE"];
                                newME.ClassName = structures[i].Substring(structures[i].IndexOf('"') + 1, //[ -- opening bracket
                                                                            structures[i].IndexOf('"', structures[i].IndexOf('"') + 1) - structures[i].IndexOf('"') - 1);

                                string xyz = structures[i].Substring(structures[i].IndexOf("[", structures[i].IndexOf('"')),
                                    (structures[i].IndexOf("]") - structures[i].IndexOf("[", structures[i].IndexOf('"'))));
                                string[] xyzSplit = xyz.Trim(']', '[').Split(',');

                                newME.isUnit = true;
                                newME.isGrouped = structures[i].Trim(' ').StartsWith("_this = _group_");

                                if (xyzSplit.Count() > 2) //we have atl -- add entry
                                {
                                    newME.WorldSpace = new WorldSpace(0, Convert.ToSingle(xyzSplit[0], CultureInfo.InvariantCulture), //x
                                                                    Convert.ToSingle(xyzSplit[1], CultureInfo.InvariantCulture), //y --- overwrite setPos
                                                                    Convert.ToSingle(xyzSplit[2], CultureInfo.InvariantCulture));  //z overwrite setPos
                                }
                                else //we only have XY parse
                                {
                                    newME.WorldSpace = new WorldSpace(0, Convert.ToSingle(xyzSplit[0], CultureInfo.InvariantCulture), //x
                                                                    Convert.ToSingle(xyzSplit[1], CultureInfo.InvariantCulture), //y --- overwrite setPos
                                                                    0.001f);  //z overwrite setPos
                                }
                            }


                            else if (structures[i].Trim(' ').StartsWith("_this setPos"))
                            {
                                // Also matches setPosATL lines. Everything after the first '[' is
                                // taken, and Trim(']', ';') strips both characters from the end,
                                // so "[1,2,3];" becomes "1,2,3". A later position line replaces
                                // the one from the create line.
                                string xyz = structures[i].Substring(structures[i].IndexOf('[') + 1).Trim(']', ';');
                                string[] xyzSplit = xyz.Split(',');


                                if (xyzSplit.Count() > 2) //we have atl -- add entry
                                {
                                    newME.WorldSpace = new WorldSpace(0, Convert.ToSingle(xyzSplit[0], CultureInfo.InvariantCulture), //x
                                                                    Convert.ToSingle(xyzSplit[1], CultureInfo.InvariantCulture), //y --- overwrite setPos
                                                                    Convert.ToSingle(xyzSplit[2], CultureInfo.InvariantCulture));  //z overwrite setP
                                }
                                else //we only have XY parse
                                {
                                    newME.WorldSpace = new WorldSpace(0, Convert.ToSingle(xyzSplit[0], CultureInfo.InvariantCulture), //x
                                                                    Convert.ToSingle(xyzSplit[1], CultureInfo.InvariantCulture), //y --- overwrite setPos
                                                                    0.001f);  //z overwrite setPos
                                }
                            }
                            else if (structures[i].Trim(' ').StartsWith("_vehicle_") || (structures[i].StartsWith("_unit_")))
                            {
                                if (structures[i].EndsWith("= objNull;"))
                                {
                                    // The name is the text before the first space, for example
                                    // "_vehicle_3" from "_vehicle_3 = objNull;".
                                    newME.localVehicleName = structures[i].Substring(0, structures[i].Trim(' ').IndexOf(' ')).Trim(' ');
                                }
                            }

                        else if (structures[i].Trim(' ').StartsWith("_this setDir"))
                        {
                            // The number follows the first "r ", which in "_this setDir 45;" is
                            // the one ending "setDir".
                            newME.Direction = Convert.ToSingle(structures[i].Substring(structures[i].IndexOf("r ") + 2).Trim(';'), CultureInfo.InvariantCulture);
                        }

                        else if(structures[i].Trim(' ').StartsWith("_this setVehicleInit"))
                        {
                            newME.setVehicleInit = structures[i].Substring(structures[i].IndexOf(" \"") + 2).Trim(';');
                        }

                        else if(structures[i].Trim(' ').StartsWith("_this setUnitAbility"))
                        {
                            // The number follows the first "y ", the end of "setUnitAbility".
                            newME.setUnitAbility = Convert.ToSingle(structures[i].Substring(structures[i].IndexOf("y ") + 2).Trim(';'), CultureInfo.InvariantCulture);
                        }
                            else if (structures[i].Trim(' ').StartsWith("_this allowDammage"))
                            {
                                // Only one such line is kept; a second allowDammage line in the
                                // same block replaces the first.
                                newME.Additional = structures[i].Trim(' ');

                            }

                            // Checked after the field tests, so a closing line is tested for a
                            // field and then still ends the block.
                            if (structures[i].StartsWith("};")) //indent start 
                            {
                                // WorldSpace must already be set by a create or position line, or
                                // this throws and the entry is dropped.
                                newME.WorldSpace.Dir = newME.Direction;
                                ME2List.Add(newME);
                                break;
                            }

                        i++;
                    }

                    }
                catch
                {
                    while (i < structures.Length - 1 && !structures[i].StartsWith("};")) i++;
                    }
                }
                else if (structures[i] != "" && structures[i] != "processInitCommands;" && structures[i] != "runInitScript;" && structures[i] != "finishMissionInit;")
                {
                    additionalLines.Add(structures[i]);
                }
            }

            additional = additionalLines;
            return ME2List;
        }



        /// <summary>
        /// The script output is the non-block lines from readMission2 followed by one GenerateEntry
        /// block per entry. The editor output is Header.biedi followed by one getB class per entry,
        /// numbered from 0 in the same order.
        /// </summary>
        public void outPutMissionEntry2()
        {
            List<string> sqf = new List<string>();


            List<string> biedi = new List<string>(File.ReadAllLines("Header.biedi"));






            List<string> additional;
            List<MissionEntry2> Me2s = readMission2(@"C:\Users\Operator\Documents\ArmA 2 Other Profiles\Tester\missions\maptest.smd_sahrani_A2\epoch\mission.sqf", out additional);



            sqf.AddRange(additional);

            int i = 0;
                foreach(MissionEntry2 me2 in Me2s)
                {
                    sqf.AddRange(me2.GenerateEntry());
                    biedi.AddRange(getB(me2.ClassName, me2.WorldSpace.Dir, me2.WorldSpace.X, me2.WorldSpace.Y, me2.WorldSpace.Z, i));
                    i++;
                }


            File.WriteAllLines(@"C:\Users\Operator\Documents\ArmA 2 Other Profiles\Tester\missions\maptest.smd_sahrani_A2\test\mission.sqf", sqf.ToArray());
            File.WriteAllLines(@"C:\Users\Operator\Documents\ArmA 2 Other Profiles\Tester\missions\maptest.smd_sahrani_A2\test\mission.biedi", biedi.ToArray());
        }




        public void DoorsToDB()
        {
            string path = @"C:\SteamLibrary\SteamApps\common\arma 2 operation arrowhead\Missions\wall test.Chernarus\offset.sqf";
            // Reads the shifted layout that offsetLocation writes.
            List<MissionEntry> allDoors = readMission(path); //read all doors 

            // The loaded user's objects in oData are paired in order with the door entries below.
            MySQL.UserData uData = new MySQL.UserData("100000001", 423); //userdata
            // j counts the doors matched so far and is also the index of the next oData object to
            // update. oData must hold at least as many objects as there are matching doors, or
            // indexing it throws.
            int j=0;
            foreach (MissionEntry door in allDoors)
            {
                if (door.className == "WoodSmallWallDoor_DZ")
                {
                    // The worldspace string goes through MySqlHelper.EscapeString before it is put
                    // into the statement, which is then passed to MySQL.execute. The small door
                    // type is stored under its Land_ class name.
                    MySQL.execute(string.Format("update object_data set Worldspace = '{0}',Classname = 'Land_DZE_WoodDoor' where ObjectID = {1}", 
                        MySqlHelper.EscapeString(door.worldSpace.getString()), uData.oData[j].ObjectID));
                    j++;
                }
                else if (door.className == "WoodLargeWallDoor_DZ")
                {
                    MySQL.execute(string.Format("update object_data set Worldspace = '{0}',Classname = 'Land_DZE_LargeWoodDoor' where ObjectID = {1}",
                        MySqlHelper.EscapeString(door.worldSpace.getString()), uData.oData[j].ObjectID));
                    j++;
                }
            }

            // Objects with no matching door are moved to the first entry's position, raised again
            // each time. For example, with two objects left over, the first goes 2500 above that
            // position and the second 5000 above, because Z is changed in place. allDoors must not
            // be empty here.
            for (int i = j; i < uData.oData.Count(); i++)
            {
                allDoors[0].worldSpace.Z += 2500;
                MySQL.execute(string.Format("update object_data set Worldspace = '{0}',Classname = 'WoodLargeWallDoor_DZ' where ObjectID = {1}", MySqlHelper.EscapeString(allDoors[0].worldSpace.getString()), uData.oData[i].ObjectID));
            }
        }

        /// <summary>
        /// Stacks the hotel's part files into one script, numbering blocks from 1 without a break
        /// across parts so each _vehicle_ name is unique. Ground and WallsAndStars stay at their
        /// own heights, and the upper parts are raised by fixed offsets.
        /// </summary>
        private void buildHotel()
        {
            string path = @"C:\Users\Operator\Documents\ArmA 2 Other Profiles\Tester\missions\wall test.Chernarus\Hotel";

            int index = 1; //loop index
            float addzhold = 0;

            List<string> sqf = new List<string>(File.ReadAllLines("Header.SQF"));
            List<string> doorlist = new List<string>();

            List<MissionEntry> groundEntry = readMission(path + @"\Ground\mission.sqf");
            List<MissionEntry> WallsEntry = readMission(path + @"\Walls\mission.sqf");
            List<MissionEntry> WASEntry = readMission(path + @"\WallsAndStars\mission.sqf");
            List<MissionEntry> FloorEntry = readMission(path + @"\Floor\mission.sqf");
            List<MissionEntry> LastFloorEntry = readMission(path + @"\Lastfloor\mission.sqf");
            List<MissionEntry> PentEntry = readMission(path + @"\PentHouse\mission.sqf");
            List<MissionEntry> RoofEntry = readMission(path + @"\Roof\mission.sqf");

            foreach (MissionEntry Entry in groundEntry)
            {
                sqf.AddRange(getS(Entry.className, Entry.worldSpace.Dir, Entry.worldSpace.X, Entry.worldSpace.Y, Entry.worldSpace.Z, index));
                index++;
            }

            foreach (MissionEntry Entry in WASEntry)
            {
                sqf.AddRange(getS(Entry.className, Entry.worldSpace.Dir, Entry.worldSpace.X, Entry.worldSpace.Y, Entry.worldSpace.Z, index));
                index++;
            }

            // The loop below runs once, so Floor entries are raised by 40.65 only.
            addzhold = 40.65f;
            for (int i = 0; i < 1; i++)
            {
                foreach (MissionEntry Entry in FloorEntry)
                {
                    Entry.worldSpace.Z += addzhold;
                    sqf.AddRange(getS(Entry.className, Entry.worldSpace.Dir, Entry.worldSpace.X, Entry.worldSpace.Y, Entry.worldSpace.Z, index));
                    index++;
                }
                addzhold = 3.08f;
            }

            // The offsets go up by 3.07737 from Floor to LastFloor and then by 3.0 per part. For
            // example, a Roof object at Z 1.0 ends at 50.72737.
            addzhold = 43.72737f;
            foreach (MissionEntry Entry in LastFloorEntry)
            {
                Entry.worldSpace.Z += addzhold;
                sqf.AddRange(getS(Entry.className, Entry.worldSpace.Dir, Entry.worldSpace.X, Entry.worldSpace.Y, Entry.worldSpace.Z, index));
                index++;
            }

            addzhold = 46.72737f;
            foreach (MissionEntry Entry in PentEntry)
            {
                Entry.worldSpace.Z += addzhold;
                sqf.AddRange(getS(Entry.className, Entry.worldSpace.Dir, Entry.worldSpace.X, Entry.worldSpace.Y, Entry.worldSpace.Z, index));
                index++;
            }

            addzhold = 49.72737f;
            foreach (MissionEntry Entry in RoofEntry)
            {
                Entry.worldSpace.Z += addzhold;
                sqf.AddRange(getS(Entry.className, Entry.worldSpace.Dir, Entry.worldSpace.X, Entry.worldSpace.Y, Entry.worldSpace.Z, index));
                index++;
            }
            File.WriteAllLines(@"C:\SteamLibrary\SteamApps\common\arma 2 operation arrowhead\Missions\wall test.Chernarus\mission.sqf", sqf.ToArray());
            File.WriteAllLines(@"C:\SteamLibrary\SteamApps\common\arma 2 operation arrowhead\Missions\wall test.Chernarus\doors.sqf", doorlist.ToArray());
        }

        /// <summary>
        /// Flattens every entry to Z 0 and writes it twice with the same index i: as a script
        /// block, and as an editor class after Header.biedi. Sharing the index keeps each
        /// _vehicle_N the same object in both files.
        /// </summary>
        public void LowerInd()
        {
            List<string> sqf = new List<string>();
            List<string> biedi = new List<string>(File.ReadAllLines("Header.biedi"));
            List<MissionEntry> flatEntry = this.readMission(@"C:\Users\Operator\Documents\ArmA 2 Other Profiles\Tester\missions\industrial.Chernarus\ind.sqf");

            int i = 0;
            foreach (MissionEntry org in flatEntry) //loop according to class
            {
                org.worldSpace.Z = 0;
                sqf.AddRange(getS(org.className, org.worldSpace.Dir, org.worldSpace.X, org.worldSpace.Y, org.worldSpace.Z, i));
                biedi.AddRange(getB(org.className, org.worldSpace.Dir, org.worldSpace.X, org.worldSpace.Y, org.worldSpace.Z, i));

                i++;
            }



            File.WriteAllLines(@"C:\SteamLibrary\SteamApps\common\arma 2 operation arrowhead\Missions\wall test.Chernarus\ind.sqf", sqf.ToArray());
            File.WriteAllLines(@"C:\Users\Operator\Documents\ArmA 2 Other Profiles\Tester\missions\TesterHeights.Chernarus\mission.biedi", biedi.ToArray());


        }




        /// <summary>
        /// Moves every entry by a fixed X and Y offset and leaves Z alone. For example, X 10000
        /// becomes 7747.389. The output uses getS blocks, so readMission can read it back, and
        /// DoorsToDB does.
        /// </summary>
        public void offsetLocation()
        {
            List<string> sqf = File.ReadAllLines("Header.SQF").ToList();
            string path = @"C:\SteamLibrary\SteamApps\common\arma 2 operation arrowhead\Missions\wall test.Chernarus\mission.sqf";

            List<MissionEntry> entries = readMission(path);
            int i = 0;
            foreach (MissionEntry org in entries) //loop according to class
            {
                    org.worldSpace.X -= 2252.611f;
                    org.worldSpace.Y += 7598.765f;
                    sqf.AddRange(getS(org.className, org.worldSpace.Dir, org.worldSpace.X, org.worldSpace.Y, org.worldSpace.Z, i));
                i++;
            }
            File.WriteAllLines(@"C:\SteamLibrary\SteamApps\common\arma 2 operation arrowhead\Missions\wall test.Chernarus\offset.sqf", sqf.ToArray());


        }

        /// <summary>
        /// Writes the editor file and the script together. Twelve passes over lstME add
        /// to Z in place: 29.6 on the first pass and 2.9 on each later pass. Pass k, counted from
        /// 0, therefore sits at the original Z plus 29.6 plus 2.9k, so pass 11 is raised by 61.5.
        /// The index starts at 101 and keeps counting across passes, so both files use the same
        /// names for the same object.
        /// </summary>
        public void ouPutBoth()
        {
            List<string> biedi = File.ReadAllLines("Header.biedi").ToList();

            List<string> sqf = File.ReadAllLines("Header.SQF").ToList();

            int index = 101;
            float z = 29.6f;
            for (int i = 0; i < 12; i++)
            {
                foreach (MissionEntry org in this.lstME) //loop according to class
                {

                    org.worldSpace.Z += z;
                    sqf.AddRange(getS(org.className, org.worldSpace.Dir, org.worldSpace.X, org.worldSpace.Y, org.worldSpace.Z, index));
                    biedi.AddRange(getB(org.className, org.worldSpace.Dir, org.worldSpace.X, org.worldSpace.Y, org.worldSpace.Z, index));
                    index++;
                }
                z = 2.9f;
            }

            biedi.AddRange(File.ReadAllLines("Footer.biedi"));
            sqf.AddRange(File.ReadAllLines("Footer.SQF"));
            File.WriteAllLines(@"C:\Users\Operator\Documents\ArmA 2 Other Profiles\Tester\missions\TesterHeights.Chernarus\mission.biedi", biedi.ToArray());
            File.WriteAllLines(@"C:\SteamLibrary\SteamApps\common\arma 2 operation arrowhead\Missions\wall test.Chernarus\mission.sqf", sqf.ToArray());
        }

        /// <summary>
        /// Four passes over lstME write script blocks with the index continuing across passes. Z is
        /// changed in place: 0 on the first pass and 3.18 on each later pass, so the totals above
        /// the original are 0, 3.18, 6.36 and 9.54, and the copies stand 3.18 apart.
        /// </summary>
        public void ouPutMission()
        {
            List<string> sqf = File.ReadAllLines("Header.SQF").ToList();

            int index = 0;
            float z = 0;

            for (int i = 0; i < 4; i++)
            {
                foreach (MissionEntry org in this.lstME) //loop according to class
                {
                    org.worldSpace.Z += z;
                    sqf.AddRange(getS(org.className, org.worldSpace.Dir, org.worldSpace.X, org.worldSpace.Y, org.worldSpace.Z, index));
                    index++;
                }
                z = 3.18f;
            }
            sqf.AddRange(File.ReadAllLines("Footer.SQF"));
            File.WriteAllLines(@"C:\SteamLibrary\SteamApps\common\arma 2 operation arrowhead\Missions\wall test.Chernarus\mission.sqf", sqf.ToArray());
        }

        /// <summary>
        /// Returns a fixed height per class: 2.9 for WoodStairsSans_DZ and 3.0083692 for every
        /// other class.
        /// </summary>
        private float getHeight(string clsName)
        {
            switch (clsName) 
            {
                case "WoodStairsSans_DZ":
                    return 2.9f;
                default:
                    return 3.0083692f;

            }
        }

        /// <summary>
        /// Writes the block layout that readMission expects to read back, with the same index in
        /// the name and link lines. The leading "\n" puts a blank line before each block when the
        /// list is written.
        /// </summary>
        private List<string> getS(string strclass, float d, float x, float y, float z, int index)
        {


            List<string> lines = new List<string>();

            lines.Add(string.Format("\n_vehicle_{0} = objNull;", index));
            lines.Add("if (true) then");
            lines.Add("{");
            lines.Add(string.Format(CultureInfo.InvariantCulture, "  _this = createVehicle [\"{0}\", [{1}, {2}, {3}], [], 0, \"CAN_COLLIDE\"];", strclass, x, y, z));
            lines.Add(string.Format("  _vehicle_{0} = _this;", index));
            lines.Add(string.Format(CultureInfo.InvariantCulture, "  _this setDir {0};", d));
            lines.Add(string.Format(CultureInfo.InvariantCulture, "  _this setPosATL [{0}, {1}, {2}];", x, y, z));
            lines.Add("};");


            return lines;
        }


        /// <summary>
        /// Writes one editor object class. index should match the _vehicle_ index in the script
        /// written alongside it, as the callers here do, so the two files name the same object the
        /// same way.
        /// </summary>
        private List<string> getB(string strclass, float d, float x, float y, float z, int index)
        {
            List<string> lines = new List<string>();

            lines.Add(string.Format("class _vehicle_{0}", index));
            lines.Add("{");
            lines.Add("\tobjectType=\"vehicle\";");
            lines.Add("\tclass Arguments");
            lines.Add("\t{");
            // The position is one quoted string in the form "[x,y,z]", with no spaces after the
            // commas.
            lines.Add(string.Format(CultureInfo.InvariantCulture, "\t\tPOSITION=\"[{0},{1},{2}]\";", x, y, z));
            lines.Add(string.Format("\t\tTYPE=\"{0}\";", strclass));
            lines.Add(string.Format(CultureInfo.InvariantCulture, "\t\tAZIMUT=\"{0}\";", d));
            lines.Add("\t\tPARENT=\"\";");
            lines.Add("\t};");
            lines.Add("};");

            return lines;

        }
    }
}
