/*
 * Places building pieces around fixed map coordinates in one of two ways: rewriting the Worldspace
 * and Classname of rows in object_data through MySQL.execute, or emitting mission text as class
 * blocks plus a script of createVehicle calls. The database routines walk u.oData from a
 * MySQL.UserData, copy each object's position from a table of template WorldSpace values, and send
 * an update keyed by ObjectID. The script routines build blocks through getS and getB, wrap them
 * between Header and Footer files read from the working directory, and write the result to fixed
 * mission paths. DatabaseToMission and outPut append to the txtBiedi and txtSQF boxes instead. A
 * running index names each _vehicle_ and must advance once per piece so the names stay distinct.
 * InitializeComponent wires only frmMain_Load, which writes a copy of a mission script with its
 * setPos lines removed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

namespace ArmaMySQL
{
    public class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Moves each loaded object onto one of eight wall positions in turn, lifts each further
        /// group of eight by another 2.9, and renames it WoodSmallWall_DZ in object_data.
        /// </summary>
        private void BuildHotelWalls()
        {
            // Template positions for one ring of eight walls; only their Dir, X, Y and Z are read,
            // so the array itself is never changed.
            WorldSpace[] walltypes = new WorldSpace[8] 
            { 
                new WorldSpace("[229.83,[6833.23,2457.9,0.285]]"),
                new WorldSpace("[139.63,[6825.78,2458.39,0.285]]"),
                new WorldSpace("[49.333,[6825.22,2451.04,0.285]]"),
                new WorldSpace("[319.633,[6832.62,2450.44,0.285]]"),
                new WorldSpace("[5.727,[6828.8,2449.03,0.285]]"),
                new WorldSpace("[275.142,[6834.64,2454.04,0.285]]"),
                new WorldSpace("[183.824,[6829.64,2459.85,0.285]]"),
                new WorldSpace("[94.901,[6823.78,2454.85,0.285]]")
            };
            MySQL.UserData u = new MySQL.UserData("102408454", 356);
            // i picks the template and wraps back to 0 after 7, while j counts every object and
            // decides the storey.
            int i = 0;
            int j = 0;
            foreach(ObjectData obj in u.oData)
            {
                if(i > 7) i =0;
                obj.Worldspace.Dir = walltypes[i].Dir;
                obj.Worldspace.X = walltypes[i].X;
                obj.Worldspace.Y = walltypes[i].Y;
                obj.Worldspace.Z = walltypes[i].Z;
                // Integer division gives the storey: objects j = 0..7 stay at 0.285, and j = 10
                // uses template 2 and lands at 0.285 + 2.9 = 3.185.
                obj.Worldspace.Z += 2.9f * (j / 8);
                // The update is keyed on ObjectID, so each loaded object rewrites only its own row
                // with its new worldspace string and class.
                MySQL.execute(string.Format("update object_data set Worldspace = '{0}',Classname = 'WoodSmallWall_DZ' where ObjectID = {1}", obj.Worldspace.getString(), obj.ObjectID));
                i++;
                j++;
            }
        }


        /// <summary>
        /// Rewrites only the first two loaded objects as stairs; the break stops the loop once both
        /// templates are used, leaving any later objects untouched.
        /// </summary>
        private void BuildHotelBaseStairs()
        {
            WorldSpace[] types = new WorldSpace[2] 
            { 
                new WorldSpace("[139.267,[6830.1826, 2453.0862, 0.1546683]]"),
                new WorldSpace("[319.5629,[6828.54, 2455.4143, 3.0578594]]")
            };
            MySQL.UserData u = new MySQL.UserData("102408454", 196);
            int i = 0;
            foreach (ObjectData obj in u.oData)
            {
                if (i >= types.Count()) break;
                obj.Worldspace.Dir = types[i].Dir;
                obj.Worldspace.X = types[i].X;
                obj.Worldspace.Y = types[i].Y;
                obj.Worldspace.Z = types[i].Z;
                // Lifts the template height by 5.9; for example, the first stairs go from
                // 0.1546683 to 6.0546683.
                obj.Worldspace.Z += 5.9f;
                MySQL.execute(string.Format("update object_data set Worldspace = '{0}',Classname = '{2}' where ObjectID = {1}", obj.Worldspace.getString(), obj.ObjectID, "WoodStairsSans_DZ"));
                i++;
            }
        }


        /// <summary>
        /// Same pattern as BuildHotelBaseStairs but with half-floor templates; for example, the
        /// first floor goes from 2.9849999 to 8.8849999.
        /// </summary>
        private void BuildHotelBaseFloor()
        {
            WorldSpace[] types = new WorldSpace[2] 
            { 
                new WorldSpace("[319.535,[6827.1123, 2452.3762, 2.9849999]]"),
                new WorldSpace("[319.18503,[6831.5796, 2456.1646, 5.8981538]]")
            };
            MySQL.UserData u = new MySQL.UserData("102408454", 236);
            int i = 0;
            foreach (ObjectData obj in u.oData)
            {
                if (i >= types.Count()) break;
                obj.Worldspace.Dir = types[i].Dir;
                obj.Worldspace.X = types[i].X;
                obj.Worldspace.Y = types[i].Y;
                obj.Worldspace.Z = types[i].Z;
                obj.Worldspace.Z += 5.9f;
                MySQL.execute(string.Format("update object_data set Worldspace = '{0}',Classname = '{2}' where ObjectID = {1}", obj.Worldspace.getString(), obj.ObjectID, "WoodFloorHalf_DZ"));
                i++;
            }
        }
        /// <summary>
        /// Prints every loaded object twice, as a class block in txtBiedi and as a createVehicle
        /// block in txtSQF, both numbered from _vehicle_1 so the two outputs share names.
        /// </summary>
        private void DatabaseToMission()
        {
            MySQL.UserData u = new MySQL.UserData("102408454", 472);
            int i = 1;
            foreach (ObjectData obj in u.oData)
            {
                txtBiedi.AppendText(string.Format("class _vehicle_{0}\n", i));
                txtBiedi.AppendText("{");
                txtBiedi.AppendText("	objectType=\"vehicle\";\n");
                txtBiedi.AppendText("	class Arguments\n");
                txtBiedi.AppendText("	{\n");
                // InvariantCulture writes floats with a dot, so 6833.23 stays 6833.23 even on a
                // machine whose locale uses a decimal comma.
                txtBiedi.AppendText(string.Format(CultureInfo.InvariantCulture, "		POSITION=\"[{0},{1},{2}]\";\n", obj.Worldspace.X, obj.Worldspace.Y, obj.Worldspace.Z));
                txtBiedi.AppendText(string.Format("		TYPE=\"{0}\";\n", obj.Classname));
                txtBiedi.AppendText(string.Format(CultureInfo.InvariantCulture, "		AZIMUT=\"{0}\";\n", obj.Worldspace.Dir));
                txtBiedi.AppendText("		PARENT=\"\";\n");
                txtBiedi.AppendText("	};\n");
                txtBiedi.AppendText("};\n");
                txtSQF.AppendText(string.Format("_vehicle_{0} = objNull;\n", i));
                txtSQF.AppendText("if (true) then\n");
                txtSQF.AppendText("{\n");
                txtSQF.AppendText(string.Format(CultureInfo.InvariantCulture, "  _this = createVehicle [\"{0}\", [{1}, {2}, {3}], [], 0, \"CAN_COLLIDE\"];\n", obj.Classname, obj.Worldspace.X, obj.Worldspace.Y, obj.Worldspace.Z));
                txtSQF.AppendText(string.Format("  _vehicle_{0} = _this;\n",i));
                txtSQF.AppendText(string.Format(CultureInfo.InvariantCulture, "  _this setDir {0};\n", obj.Worldspace.Dir));
                txtSQF.AppendText(string.Format(CultureInfo.InvariantCulture, "  _this setPos [{0}, {1}, {2}];\n", obj.Worldspace.X, obj.Worldspace.Y, obj.Worldspace.Z));
                txtSQF.AppendText("};\n");
                i++;
            }
        }


        /// <summary>
        /// Places one storey of the two huts (stairs and half floor each) into four consecutive
        /// loaded objects starting at oData[1], then closes the form.
        /// </summary>
        private void BaseToDB()
        {
            WorldSpace[] basefloor = new WorldSpace[2] 
            { 
                new WorldSpace("[319.535,[6827.1123, 2452.3762, 2.9849999]]"),
                new WorldSpace("[319.18503,[6831.5796, 2456.1646, 5.8981538]]")
            };
            WorldSpace [] basestairs = new WorldSpace[2]
            {
                new WorldSpace("[139.267,[6830.1826, 2453.0862, 0.1546683]]"),
                new WorldSpace("[319.5629,[6828.54, 2455.4143, 3.0578594]]")
            };
            int curr = 1;
            MySQL.UserData u = new MySQL.UserData("102408454", 356);
            // Each pass raises the templates in place and advances curr by 4, so a higher bound
            // would put pass n on objects 4n+1 to 4n+4 one storey higher.
            for (int i = 0; i < 1; i++)
            {
                // The lift happens before use, so even the single pass writes raised heights:
                // floors at 2.9849999 + 5.62 = 8.6049999 and 5.8981538 + 5.62 = 11.5181538, stairs
                // at 0.1546683 + 5.9 = 6.0546683 and 3.0578594 + 5.63 = 8.6878594.
                basefloor[0].Z += 5.62f; basefloor[1].Z += 5.62f;
                basestairs[0].Z += 5.9f; basestairs[1].Z += 5.63f;

                // oData[0] is skipped, and the set needs at least five entries; slots curr to
                // curr+3 take stairs, floor, stairs, floor in that order.
                u.oData[curr].Worldspace.Dir = basestairs[0].Dir;
                u.oData[curr].Worldspace.X = basestairs[0].X;
                u.oData[curr].Worldspace.Y = basestairs[0].Y;
                u.oData[curr].Worldspace.Z = basestairs[0].Z;
                u.oData[curr].Classname = "WoodStairsSans_DZ";
                // Here ObjectID fills {0} and the worldspace fills {1}, the reverse of the other
                // update strings in this form.
                MySQL.execute(
                    string.Format("update object_data set Worldspace = '{1}',Classname = '{2}' where ObjectID = {0}",
                    u.oData[curr].ObjectID, u.oData[curr].Worldspace.getString(), u.oData[curr].Classname));

                u.oData[curr+1].Worldspace.Dir = basefloor[0].Dir;
                u.oData[curr+1].Worldspace.X = basefloor[0].X;
                u.oData[curr+1].Worldspace.Y = basefloor[0].Y;
                u.oData[curr+1].Worldspace.Z = basefloor[0].Z;
                u.oData[curr + 1].Classname = "WoodFloorHalf_DZ";
                MySQL.execute(
                    string.Format("update object_data set Worldspace = '{1}',Classname = '{2}' where ObjectID = {0}",
                    u.oData[curr + 1].ObjectID, u.oData[curr + 1].Worldspace.getString(), u.oData[curr + 1].Classname));

                u.oData[curr + 2].Worldspace.Dir = basestairs[1].Dir;
                u.oData[curr + 2].Worldspace.X = basestairs[1].X;
                u.oData[curr + 2].Worldspace.Y = basestairs[1].Y;
                u.oData[curr + 2].Worldspace.Z = basestairs[1].Z;
                u.oData[curr + 2].Classname = "WoodStairsSans_DZ";
                MySQL.execute(
                    string.Format("update object_data set Worldspace = '{1}',Classname = '{2}' where ObjectID = {0}",
                    u.oData[curr + 2].ObjectID, u.oData[curr + 2].Worldspace.getString(), u.oData[curr + 2].Classname));

                u.oData[curr + 3].Worldspace.Dir = basefloor[1].Dir;
                u.oData[curr + 3].Worldspace.X = basefloor[1].X;
                u.oData[curr + 3].Worldspace.Y = basefloor[1].Y;
                u.oData[curr + 3].Worldspace.Z = basefloor[1].Z;
                u.oData[curr + 3].Classname = "WoodFloorHalf_DZ";
                MySQL.execute(
                    string.Format("update object_data set Worldspace = '{1}',Classname = '{2}' where ObjectID = {0}",
                    u.oData[curr + 3].ObjectID, u.oData[curr + 3].Worldspace.getString(), u.oData[curr + 3].Classname));

                curr += 4;
            }
            // Close follows the four updates directly, so the form ends once this routine
            // finishes.
            Close();
        }
        /// <summary>
        /// Writes a mission pair from header files, one storey of the two huts, and footer files.
        /// It uses the same lifts as BaseToDB but with shorter template coordinates.
        /// </summary>
        private void BaseToMission()
        {
            WorldSpace[] basefloor = new WorldSpace[2] 
            { 
                new WorldSpace("[319.535,[6827.112, 2452.376, 2.984]]"),
                new WorldSpace("[319.185,[6831.579, 2456.164, 5.898]]")
            };
            WorldSpace[] basestairs = new WorldSpace[2]
            {
                new WorldSpace("[139.267,[6830.182, 2453.086, 0.154]]"),
                new WorldSpace("[319.562,[6828.54, 2455.41, 3.057]]")
            };
            // The four pieces become _vehicle_23 to _vehicle_26, and both outputs give the same
            // index to the same piece.
            int index = 23;
            // Header and footer files are read relative to the working directory, and a missing
            // one throws before either output file is written.
            var biedi = File.ReadAllLines("Header.biedi").ToList();
            var sqf = File.ReadAllLines("Header.SQF").ToList();
            for (int i = 0; i < 1; i++)
            {
                // With the same lifts as BaseToDB, the stairs end at 0.154 + 5.9 = 6.054 and 3.057
                // + 5.63 = 8.687, and the floors at 2.984 + 5.62 = 8.604 and 5.898 + 5.62 =
                // 11.518.
                basefloor[0].Z += 5.62f; basefloor[1].Z += 5.62f;
                basestairs[0].Z += 5.9f; basestairs[1].Z += 5.63f;
                // west hut
                biedi.AddRange(getB("WoodStairsSans_DZ", basestairs[0].Dir, basestairs[0].X, basestairs[0].Y, basestairs[0].Z, index));
                biedi.AddRange(getB("WoodFloorHalf_DZ", basefloor[0].Dir, basefloor[0].X, basefloor[0].Y, basefloor[0].Z, index+1));
                // east hut
                biedi.AddRange(getB("WoodStairsSans_DZ", basestairs[1].Dir, basestairs[1].X, basestairs[1].Y, basestairs[1].Z, index+2));
                biedi.AddRange(getB("WoodFloorHalf_DZ", basefloor[1].Dir, basefloor[1].X, basefloor[1].Y, basefloor[1].Z, index+3));

                // west hut
                sqf.AddRange(getS("WoodStairsSans_DZ", basestairs[0].Dir, basestairs[0].X, basestairs[0].Y, basestairs[0].Z, index));
                sqf.AddRange(getS("WoodFloorHalf_DZ", basefloor[0].Dir, basefloor[0].X, basefloor[0].Y, basefloor[0].Z, index + 1));
                // east hut
                sqf.AddRange(getS("WoodStairsSans_DZ", basestairs[1].Dir, basestairs[1].X, basestairs[1].Y, basestairs[1].Z, index + 2));
                sqf.AddRange(getS("WoodFloorHalf_DZ", basefloor[1].Dir, basefloor[1].X, basefloor[1].Y, basefloor[1].Z, index + 3));
                index += 4;
            }


            biedi.AddRange(File.ReadAllLines("Footer.biedi"));
            sqf.AddRange(File.ReadAllLines("Footer.SQF"));

            // Both outputs overwrite any existing file at a fixed path, and WriteAllLines ends
            // every line with a newline.
            File.WriteAllLines(@"C:\Users\Player\Documents\ArmA 2 Other Profiles\Player\missions\wall test.Chernarus\mission.biedi", biedi.ToArray());
            File.WriteAllLines(@"C:\Users\Player\Documents\ArmA 2 Other Profiles\Player\missions\wall test.Chernarus\mission.sqf", sqf.ToArray());
            Close();
        }

        /// <summary>
        /// Turns the loaded objects into doors. The first becomes a small wall door at a literal
        /// point, and each later object takes template i as a large wall door. Every position is
        /// then shifted by the same X and Y offset before its update.
        /// </summary>
        private void AddDoorsToDB()
        {
            // Indexed directly by the object's position i in the loaded set, so the set must hold
            // at most 43 objects; entry 0 is never read because the first object uses literal
            // values.
            WorldSpace[] types = new WorldSpace[43] 
            { 
                new WorldSpace("229.56,[6841.488,2464.605,29]]"), // north gates done
                new WorldSpace("320.4775,[6839.805,2443.619,29]]"), // east done
                new WorldSpace("139.7831,[6820.489,2466.145,29]]"), // west
                new WorldSpace("409.6451,[6818.917,2445.224,29]]"),// south done
                new WorldSpace("49.56,[6834.89,2458.914,29]]"), // gate east done
                new WorldSpace("-40.21777,[6826.236,2459.65,29]]"), // gate west done
                new WorldSpace("139.7822,[6834.221,2450.13,29]]"), // gate south done
                new WorldSpace("229.56,[6825.497,2450.897,29]]"), // gate south done
                new WorldSpace("229.56,[6841.488,2464.605,32.08]]"), // north gates done
                new WorldSpace("320.4775,[6839.805,2443.619,32.08]]"), // east done
                new WorldSpace("139.7831,[6820.489,2466.145,32.08]]"), // west
                new WorldSpace("409.6451,[6818.917,2445.224,32.08]]"),// south done
                new WorldSpace("49.56,[6834.89,2458.914,32.08]]"), // gate east done
                new WorldSpace("-40.21777,[6826.236,2459.65,32.08]]"), // gate west done
                new WorldSpace("139.7822,[6834.221,2450.13,32.08]]"), // gate south done
                new WorldSpace("229.56,[6825.497,2450.897,32.08]]"), // gate south done
                new WorldSpace("229.56,[6841.488,2464.605,35.16]]"), // north gates done
                new WorldSpace("320.4775,[6839.805,2443.619,35.16]]"), // east done
                new WorldSpace("139.7831,[6820.489,2466.145,35.16]]"), // west
                new WorldSpace("409.6451,[6818.917,2445.224,35.16]]"),// south done
                new WorldSpace("49.56,[6834.89,2458.914,35.16]]"), // gate east done
                new WorldSpace("-40.21777,[6826.236,2459.65,35.16]]"), // gate west done
                new WorldSpace("139.7822,[6834.221,2450.13,35.16]]"), // gate south done
                new WorldSpace("229.56,[6825.497,2450.897,35.16]]"), // gate south done
                new WorldSpace("229.56,[6841.488,2464.605,38.24001]]"), // north gates done
                new WorldSpace("320.4775,[6839.805,2443.619,38.24001]]"), // east done
                new WorldSpace("139.7831,[6820.489,2466.145,38.24001]]"), // west
                new WorldSpace("409.6451,[6818.917,2445.224,38.24001]]"),// south done
                new WorldSpace("49.56,[6834.89,2458.914,38.24001]]"), // gate east done
                new WorldSpace("-40.21777,[6826.236,2459.65,38.24001]]"), // gate west done
                new WorldSpace("139.7822,[6834.221,2450.13,38.24001]]"), // gate south done
                new WorldSpace("229.56,[6825.497,2450.897,38.24001]]"), // gate south done
                new WorldSpace("229.56,[6841.495,2464.612,41.3]]"), // north gates done
                new WorldSpace("320.4775,[6839.805,2443.619,41.3]]"), // east done
                new WorldSpace("139.7831,[6820.489,2466.145,41.3]]"), // west
                new WorldSpace("409.6451,[6818.917,2445.224,41.3]]"),// south done
                new WorldSpace("49.56,[6834.89,2458.914,41.3]]"), // gate east done
                new WorldSpace("-40.21777,[6826.236,2459.65,41.3]]"), // gate west done
                new WorldSpace("139.7822,[6834.221,2450.13,41.3]]"), // gate south done
                new WorldSpace("229.56,[6825.497,2450.897,41.3]]"), // gate south done
                new WorldSpace("229.56,[6841.495,2464.612,44.3]]"), // north gates done
                new WorldSpace("409.9284,[6832.403,2455.727,44.44662]]"),// south done
                new WorldSpace("[229.83,[4580.619, 10056.67, 0]]")
            };
            MySQL.UserData u = new MySQL.UserData("102408454", 423);
            int i = 0;
            foreach (ObjectData obj in u.oData)
            {
                if (i == 0)
                {
                    obj.Worldspace.Dir = 229.83f;
                    obj.Worldspace.X = 6833.23f;
                    obj.Worldspace.Y = 2457.9f;
                    obj.Worldspace.Z = 0;

                    // For the literal point the shift gives 6833.23 - 2252.611 = 4580.619 and
                    // 2457.9 + 7598.765 = 10056.665, which matches the last template entry.
                    obj.Worldspace.X -= 2252.611f;
                    obj.Worldspace.Y += 7598.765f;

                    MySQL.execute(string.Format("update object_data set Worldspace = '{0}',Classname = 'WoodSmallWallDoor_DZ' where ObjectID = {1}", obj.Worldspace.getString(), obj.ObjectID));
                }
                else
                {
                    obj.Worldspace.Dir = types[i].Dir;
                    obj.Worldspace.X = types[i].X;
                    obj.Worldspace.Y = types[i].Y;
                    obj.Worldspace.Z = types[i].Z;

                    // Templates get the same shift and keep their Z; for example, entry 1 goes to
                    // X 6839.805 - 2252.611 = 4587.194 and Y 2443.619 + 7598.765 = 10042.384.
                    obj.Worldspace.X -= 2252.611f;
                    obj.Worldspace.Y += 7598.765f;

                    MySQL.execute(string.Format("update object_data set Worldspace = '{0}',Classname = 'WoodLargeWallDoor_DZ' where ObjectID = {1}", obj.Worldspace.getString(), obj.ObjectID));
                }
                i++;
            }
        }
        /// <summary>
        /// Returns one script block that creates strclass at x, y, z and stores it in
        /// _vehicle_index. It then calls setDir and setPosATL with the same coordinates, giving the
        /// position again after the rotation.
        /// </summary>
        private List<string> getS(string strclass, float d, float x, float y, float z, int index)
        {
            List<string> L = new List<string>();

            // The leading newline leaves a blank line before each block once the list is written
            // out.
            L.Add(string.Format("\n_vehicle_{0} = objNull;", index));
            L.Add("if (true) then");
            L.Add("{");
            L.Add(string.Format(CultureInfo.InvariantCulture, "  _this = createVehicle [\"{0}\", [{1}, {2}, {3}], [], 0, \"CAN_COLLIDE\"];", strclass, x, y, z));
            L.Add(string.Format("  _vehicle_{0} = _this;", index));
            L.Add(string.Format(CultureInfo.InvariantCulture, "  _this setDir {0};", d));
            L.Add(string.Format(CultureInfo.InvariantCulture, "  _this setPosATL [{0}, {1}, {2}];", x, y, z));
            L.Add("};");
            return L;
        }
        /// <summary>
        /// Returns one class block for _vehicle_index with POSITION as an "x,y,z" string, TYPE and
        /// AZIMUT; callers pair it with the getS block of the same index.
        /// </summary>
        private List<string> getB(string strclass, float d, float x, float y, float z, int index)
        {
            List<string> L = new List<string>();

            L.Add(string.Format("class _vehicle_{0}", index));
            L.Add("{");
            L.Add("	objectType=\"vehicle\";");
            L.Add("	class Arguments");
            L.Add("	{");
            L.Add(string.Format(CultureInfo.InvariantCulture, "		POSITION=\"[{0},{1},{2}]\";", x, y, z));
            L.Add(string.Format("		TYPE=\"{0}\";", strclass));
            L.Add(string.Format(CultureInfo.InvariantCulture, "		AZIMUT=\"{0}\";", d));
            L.Add("		PARENT=\"\";");
            L.Add("	};");
            L.Add("};");
            return L;
        }
        /// <summary>
        /// Appends the class block and the script block for one piece to txtBiedi and txtSQF
        /// instead of returning them, and positions with setPos where getS uses setPosATL.
        /// </summary>
        private void outPut(string strclass, float d, float x, float y, float z, int index)
        {
            txtBiedi.AppendText(string.Format("class _vehicle_{0}\n", index));
            txtBiedi.AppendText("{");
            txtBiedi.AppendText("	objectType=\"vehicle\";\n");
            txtBiedi.AppendText("	class Arguments\n");
            txtBiedi.AppendText("	{\n");
            txtBiedi.AppendText(string.Format(CultureInfo.InvariantCulture, "		POSITION=\"[{0},{1},{2}]\";\n", x, y, z));
            txtBiedi.AppendText(string.Format("		TYPE=\"{0}\";\n", strclass));
            txtBiedi.AppendText(string.Format(CultureInfo.InvariantCulture, "		AZIMUT=\"{0}\";\n", d));
            txtBiedi.AppendText("		PARENT=\"\";\n");
            txtBiedi.AppendText("	};\n");
            txtBiedi.AppendText("};\n");
            txtSQF.AppendText(string.Format("_vehicle_{0} = objNull;\n", index));
            txtSQF.AppendText(" if (true) then\n");
            txtSQF.AppendText(" {\n");
            txtSQF.AppendText(string.Format(CultureInfo.InvariantCulture, "   _this = createVehicle [\"{0}\", [{1}, {2}, {3}], [], 0, \"CAN_COLLIDE\"];\n", strclass, x, y, z));
            txtSQF.AppendText(string.Format("   _vehicle_{0} = _this;\n", index));
            txtSQF.AppendText(string.Format(CultureInfo.InvariantCulture, "  _this setDir {0};\n", d));
            txtSQF.AppendText(string.Format(CultureInfo.InvariantCulture, "   _this setPos [{0}, {1}, {2}];\n", x, y, z));
            txtSQF.AppendText(" };\n");
        }
        private void Invtest()
        {
        }

        /// <summary>
        /// On every form load, copies the mission script to missiondel.sqf in the same folder,
        /// leaving out each line that contains setPos; nothing happens when the script is absent.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            if (!File.Exists(@"C:\Users\Player\Documents\ArmA 2 Other Profiles\Player\missions\SahraniTraders.smd_sahrani_A2\mission.sqf")) return;
            string[] file = File.ReadAllLines(@"C:\Users\Player\Documents\ArmA 2 Other Profiles\Player\missions\SahraniTraders.smd_sahrani_A2\mission.sqf");
            List<string> lst = new List<string>();
            foreach(string l in file)
            {
                // Contains is a case-sensitive substring test, so setPosATL lines are dropped too,
                // while lines with a differently cased spelling are kept.
                if (!l.Contains("setPos")) lst.Add(l);
            }

            File.WriteAllLines(@"C:\Users\Player\Documents\ArmA 2 Other Profiles\Player\missions\SahraniTraders.smd_sahrani_A2\missiondel.sqf", lst.ToArray());
        }

        /// <summary>
        /// Builds a tower script: 112 walls as 14 rings of eight, then hands the list and the next
        /// index to doStairsAndFloor, which adds the inner stairs and floors and writes the file.
        /// </summary>
        private void buildWallsThenStairsAndFloors()
        {
            int index = 1;
            int types = 0;
            WorldSpace[] walltypes = new WorldSpace[8] 
            { 
                new WorldSpace("[229.83,[6833.23,2457.9,0.001]]"),
                new WorldSpace("[139.63,[6825.78,2458.39,0.001]]"),
                new WorldSpace("[49.333,[6825.22,2451.04,0.001]]"),
                new WorldSpace("[319.633,[6832.62,2450.44,0.001]]"),
                new WorldSpace("[5.727,[6828.8,2449.03,0.001]]"),
                new WorldSpace("[275.142,[6834.64,2454.04,0.001]]"),
                new WorldSpace("[183.824,[6829.64,2459.85,0.001]]"),
                new WorldSpace("[94.901,[6823.78,2454.85,0.001]]")
            };

            List<string> lstSQF = File.ReadAllLines("Header.SQF").ToList();
            // height rises by 2.91 per ring and replaces the templates' own Z, so ring 13 sits at
            // 13 × 2.91 = 37.83, apart from float rounding.
            float height = 0;
            string type = "";
            for (int i = 0; i < 112; i++)
            {
                // This runs at the start of each ring, before the i == 0 case: i = 8 resets types
                // to 0 and starts ring 1.
                if (types > 7)
                {
                    types = 0;
                    height += 2.91f;
                    // Toggles the wall class per ring: ring 0 ends on WoodSmallWallWin_DZ, so ring
                    // 1 is plain WoodSmallWall_DZ, ring 2 has windows again, and so on.
                    type = type == "WoodSmallWall_DZ" ? "WoodSmallWallWin_DZ" : "WoodSmallWall_DZ";
                }
                // Only the very first wall is a door; type then switches to the window class for
                // the other seven walls of ring 0.
                if (i == 0)
                {
                    type = "WoodSmallWallDoor_DZ";
                    lstSQF.AddRange(getS(type, walltypes[types].Dir, walltypes[types].X, walltypes[types].Y, height, index));
                    type = "WoodSmallWallWin_DZ";
                }
                else
                {
                    lstSQF.AddRange(getS(type, walltypes[types].Dir, walltypes[types].X, walltypes[types].Y, height, index));
                }
                index++;
                types++;
            }
            
            // index is 113 here, because the walls used _vehicle_1 to _vehicle_112.
            doStairsAndFloor(lstSQF, index);
        }
        /// <summary>
        /// Appends seven storeys of stairs and half floors, four pieces each and continuing the
        /// index, then adds the footer and overwrites the mission script at a fixed path.
        /// </summary>
        private void doStairsAndFloor(List<string> lstSQF, int index)
        {
            WorldSpace bstairs = new WorldSpace("[139.25,[6830.2939, 2453.0918, 0.285]]");
            WorldSpace bfloor = new WorldSpace("[319.56,[6827.2236, 2452.3818, 3.1383395]]");
            WorldSpace sstairs = new WorldSpace("[319.56,[6828.7129, 2455.491, 3.2415574]]");
            WorldSpace sfloor = new WorldSpace("[319.56,[6831.6758, 2456.2053, 6.08]]");

            
            // Each storey raises all four pieces by 5.73; the bottom stairs go 0.285, 6.015 and so
            // on up to 0.285 + 6 × 5.73 = 34.665. Starting from index 113, the pieces run to
            // _vehicle_140.
            for (int i = 0; i < 7; i++)
            {
                lstSQF.AddRange(getS("WoodStairsSans_DZ", bstairs.Dir, bstairs.X, bstairs.Y, bstairs.Z, index));
                lstSQF.AddRange(getS("WoodFloorHalf_DZ", bfloor.Dir, bfloor.X, bfloor.Y, bfloor.Z, index+1));
                lstSQF.AddRange(getS("WoodStairsSans_DZ", sstairs.Dir, sstairs.X, sstairs.Y, sstairs.Z, index+2));
                lstSQF.AddRange(getS("WoodFloorHalf_DZ", sfloor.Dir, sfloor.X, sfloor.Y, sfloor.Z, index+3));
                index += 4;
                bstairs.Z += 5.73f;
                bfloor.Z += 5.73f;
                sstairs.Z += 5.73f;
                sfloor.Z += 5.73f;
            }
            // Footer.SQF is read from the working directory, while the header lines arrive in the
            // caller's list.
            lstSQF.AddRange(File.ReadAllLines("Footer.SQF"));
            File.WriteAllLines(@"C:\SteamLibrary\SteamApps\common\arma 2 operation arrowhead\Missions\wall test.Chernarus\mission.sqf", lstSQF.ToArray());
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LBResult = new System.Windows.Forms.ListBox();
            this.txtSQF = new System.Windows.Forms.TextBox();
            this.txtBiedi = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // LBResult
            // 
            this.LBResult.FormattingEnabled = true;
            this.LBResult.Location = new System.Drawing.Point(12, 12);
            this.LBResult.Name = "LBResult";
            this.LBResult.Size = new System.Drawing.Size(673, 290);
            this.LBResult.TabIndex = 0;
            // 
            // txtSQF
            // 
            this.txtSQF.Location = new System.Drawing.Point(13, 477);
            this.txtSQF.Multiline = true;
            this.txtSQF.Name = "txtSQF";
            this.txtSQF.Size = new System.Drawing.Size(673, 154);
            this.txtSQF.TabIndex = 1;
            // 
            // txtBiedi
            // 
            this.txtBiedi.Location = new System.Drawing.Point(12, 317);
            this.txtBiedi.Multiline = true;
            this.txtBiedi.Name = "txtBiedi";
            this.txtBiedi.Size = new System.Drawing.Size(673, 154);
            this.txtBiedi.TabIndex = 2;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 641);
            this.Controls.Add(this.txtBiedi);
            this.Controls.Add(this.txtSQF);
            this.Controls.Add(this.LBResult);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.Text = "Remix - Arma MySQL Misc";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ListBox LBResult;
        /// <summary>
        /// txtSQF and txtBiedi collect the generated script and class-block text from
        /// DatabaseToMission and outPut.
        /// </summary>
        private TextBox txtSQF;
        private TextBox txtBiedi;
    }
}
