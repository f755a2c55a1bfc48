/*
 * Reads and writes the parameter file of a geometry (Geo) motion object. LoadParameterFile parses
 * the file with the inherited ReadFile and turns each Geo entry's function and parameter numbers
 * into a data item ID. It then finds the matching update items, either on the object itself or on
 * the member whose ObjectId equals the entry's sub ID, and writes the parsed value into each one.
 * SaveParameterFile opens a writer with the inherited CreateFile and emits numbered sections in a
 * fixed order, mixing values read from the view model's data items with literal defaults.
 * Object-level lines are passed sub ID -1 and member-level lines the member's ObjectId, the two
 * cases the loader tells apart by a negative sub ID versus a member match.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Interfaces;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Model.DataItems;

using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;

namespace Solnolia.Motion.Setup.ViewModel.McxGeo
{
    /// <summary>
    /// Holds only static methods and no instance state. The file helpers it calls unqualified
    /// (ReadFile, CreateFile, WriteValue, WriteLine, WriteSectionHeader) are resolved from
    /// McxParameterFileBase.
    /// </summary>
    class McxGeoParameterFile : McxParameterFileBase
    {
        /// <summary>
        /// Selector for the key that ties a member to a file entry. The loader compares each
        /// entry's sub ID with it, and the saver passes it as the sub ID of every member-level
        /// line, so a saved file reloads onto the members with the same ObjectId.
        /// </summary>
        private static readonly Func<McxGeoMemberViewModel, int> GetMemberObjectID = m => m.ObjectId;
        private static readonly Func<McxGeoMemberViewModel, int> GetMemberIndex = m => m.MemberIndex;

        /// <summary>
        /// Applies each Geo entry of the file to its matching data items, one entry at a time in
        /// file order. Each value is written as soon as it is parsed, so an exception part way
        /// through leaves the earlier entries applied and the later ones untouched. Entries whose
        /// item ID matches nothing, or whose sub ID names no member, are skipped without error.
        /// </summary>
        public static void LoadParameterFile(McxGeoViewModel viewModel, FileInfo file, bool online)
        {
            // Taken once so that each entry's member lookup scans this list instead of enumerating
            // viewModel.Members again. Members added to the view model during the load are not
            // seen.
            List<McxGeoMemberViewModel> members = viewModel.Members.ToList();
            ParamFileContent parsed = ReadFile(file);
            foreach (ParamFileEntry entry in parsed.parameterEntries)
            {
                // Only entries of the Geo object class are handled. Entries of any other class
                // match no case and are ignored.
                switch (entry.mcxObjClass)
                {
                    case MCObjectClass.Geo:
                        // Builds the item ID from the two numbers, each padded to at least two
                        // digits. Function 5, parameter 3 gives MC030503, and function 85,
                        // parameter 12 gives MC038512. A number of 100 or more is printed in full,
                        // so the ID gets longer.
                        string itemID = string.Format("MC03{0:00}{1:00}", entry.mcxFctNo, entry.mcxParamNo);

                        IEnumerable<IJetUpdateItem> processItems;
                        // A negative sub ID marks an object-level parameter, matching the -1 the
                        // saver passes for such lines. These are looked up across all of the view
                        // model's own update groups rather than any member's.
                        if (entry.mcxSubID < 0)
                        {
                            // Every item in every group whose ID equals itemID is collected, so if
                            // the same ID appears in several groups, all of them receive the
                            // value. The static Equals returns false instead of throwing when an
                            // item's ID is null.
                            processItems = viewModel.UpdateItems
                                .SelectMany(group => group.Items)
                                .Where(i => Equals(itemID, i.ID)).ToList();
                        }
                        else
                        {
                            // Finds the member whose ObjectId equals the sub ID. SingleOrDefault
                            // gives null when no member matches, but throws
                            // InvalidOperationException when two or more members share that
                            // ObjectId, which ends the load with the earlier entries already
                            // applied.
                            McxGeoMemberViewModel member = members.SingleOrDefault(m => entry.mcxSubID == GetMemberObjectID(m));
                            // With no member found, the null-conditional yields null and the empty
                            // array is used, so the entry is dropped silently. Otherwise the query
                            // over the member's groups stays lazy and runs in the loop below.
                            processItems = member?.UpdateItems
                                .SelectMany(group => group.Items)
                                .Where(i => Equals(itemID, i.ID))
                                ?? Array.Empty<IJetUpdateItem>();
                        }

                        // Each matched item receives the same text value, converted according to
                        // the item's numeric type.
                        foreach (IJetUpdateItem item in processItems)
                        {
                            switch (item)
                            {
                                // int.Parse uses the current culture and accepts only whole
                                // numbers. Text such as 1.5 or an empty value throws
                                // FormatException, and a number outside the int range throws
                                // OverflowException; either stops the remaining entries from
                                // loading.
                                case IJetNumericDataItem<int> intItem:
                                    WriteValue(intItem, online, int.Parse(entry.value));
                                    break;
                                // Double items are parsed through NumberUtilities.ParseDouble
                                // rather than double.Parse. The result is handed to WriteValue
                                // together with the online flag, as for int items.
                                case IJetNumericDataItem<double> doubleItem:
                                    WriteValue(doubleItem, online, NumberUtilities.ParseDouble(entry.value));
                                    break;
                                // Items that are neither int nor double numeric items keep their
                                // current value.
                                default:
                                    break;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the complete parameter set of the geometry object. Sections follow a fixed order
        /// by function number, and a header with no lines below it carries no parameters. The using
        /// block disposes the writer whether the method completes or throws, so after an exception
        /// the output holds only what was written before it.
        /// </summary>
        public static void SaveParameterFile(McxGeoViewModel viewModel, FileInfo file, bool online)
        {
            // The same object UID is given to CreateFile and to every line, so all lines refer to
            // this one object.
            McxObjectUID mcxUID = viewModel.ObjectUid;
            using (StreamWriter writer = CreateFile(mcxUID, file))
            {
                // Read once from the slope data item, in online or offline form according to the
                // flag. It is reused as the literal ->SPEED value in sections 5, 6, 7 and 8.
                double speed = JetDataItemManager.ReadValue(viewModel.SlopeParam.Speed, online);

                // Apart from function 5, parameter 3, the MoveLinear lines use the overload that
                // takes a data item and no function or parameter number, so their identity comes
                // from the items themselves.
                WriteSectionHeader(writer, "(5) MoveLinear");
                WriteLine(writer, mcxUID, -1,
                          viewModel.MoveLinearParam.PositioningMode, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MoveLinearParam.BlockEnd, online);
                // Function 5, parameter 3 has no MoveLinear data item. It is filled from the speed
                // read at the top, so it equals the slope speed at save time.
                WriteLine(writer, mcxUID, -1, 5, 3, "->SPEED", speed);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MoveLinearParam.SmoothingDistance, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MoveLinearParam.Delay, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MoveLinearParam.TargetWindow, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MoveLinearParam.TargetPositionX, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MoveLinearParam.TargetPositionY, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MoveLinearParam.TargetPositionZ, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MoveLinearParam.TargetOrientationU, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MoveLinearParam.TargetOrientationV, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MoveLinearParam.TargetOrientationW, online);

                // MoveCircle2D is written entirely from literals apart from the shared speed, so
                // none of it reflects the view model. Parameter numbers run 1 to 15 without gaps,
                // and CENTER and ORIENTATION each cover three consecutive numbers.
                WriteSectionHeader(writer, "(6) MoveCircle2D");
                WriteLine(writer, mcxUID, -1, 6, 1, "PROG_TYPE", 1);
                WriteLine(writer, mcxUID, -1, 6, 2, "STOP_TYPE", 1);
                WriteLine(writer, mcxUID, -1, 6, 3, "PLANE", 1.0);
                WriteLine(writer, mcxUID, -1, 6, 4, "ANGLE", 10.0);
                WriteLine(writer, mcxUID, -1, 6, 5, "HELIX", 0.0);
                WriteLine(writer, mcxUID, -1, 6, 6, "->SPEED", speed);
                WriteLine(writer, mcxUID, -1, 6, 7, "SMOOTHING", 10.0);
                WriteLine(writer, mcxUID, -1, 6, 8, "STOP_TIME", 0);
                WriteLine(writer, mcxUID, -1, 6, 9, "STOP_WINDOW", 5.0);
                WriteLine(writer, mcxUID, -1, 6, 10, "CENTER", 0.0);
                WriteLine(writer, mcxUID, -1, 6, 11, "CENTER", 0.0);
                WriteLine(writer, mcxUID, -1, 6, 12, "CENTER", 0.0);
                WriteLine(writer, mcxUID, -1, 6, 13, "ORIENTATION", 0.0);
                WriteLine(writer, mcxUID, -1, 6, 14, "ORIENTATION", 0.0);
                WriteLine(writer, mcxUID, -1, 6, 15, "ORIENTATION", 0.0);

                // MoveCircle3D follows the same pattern: speed at parameter 3, then POSITION_1,
                // POSITION_2 and ORIENTATION spread over three consecutive parameter numbers each,
                // from 7 to 15.
                WriteSectionHeader(writer, "(7) MoveCircle3D");
                WriteLine(writer, mcxUID, -1, 7, 1, "PROG_TYPE", 1);
                WriteLine(writer, mcxUID, -1, 7, 2, "STOP_TYPE", 1);
                WriteLine(writer, mcxUID, -1, 7, 3, "->SPEED", speed);
                WriteLine(writer, mcxUID, -1, 7, 4, "SMOOTHING", 10.0);
                WriteLine(writer, mcxUID, -1, 7, 5, "STOP_TIME", 0);
                WriteLine(writer, mcxUID, -1, 7, 6, "STOP_WINDOW", 5.0);
                WriteLine(writer, mcxUID, -1, 7, 7, "POSITION_1", 0.0);
                WriteLine(writer, mcxUID, -1, 7, 8, "POSITION_1", 0.0);
                WriteLine(writer, mcxUID, -1, 7, 9, "POSITION_1", 0.0);
                WriteLine(writer, mcxUID, -1, 7, 10, "POSITION_2", 0.0);
                WriteLine(writer, mcxUID, -1, 7, 11, "POSITION_2", 0.0);
                WriteLine(writer, mcxUID, -1, 7, 12, "POSITION_2", 0.0);
                WriteLine(writer, mcxUID, -1, 7, 13, "ORIENTATION", 0.0);
                WriteLine(writer, mcxUID, -1, 7, 14, "ORIENTATION", 0.0);
                WriteLine(writer, mcxUID, -1, 7, 15, "ORIENTATION", 0.0);

                // MoveSpline writes NUMBER_OF_POINTS 3 along with fixed slots for six positions
                // (parameters 16 to 33) and six orientations (34 to 51), three numbers each, all
                // zero. The speed sits at parameter 6.
                WriteSectionHeader(writer, "(8) MoveSpline");
                WriteLine(writer, mcxUID, -1, 8, 1, "NUMBER_OF_POINTS", 3);
                WriteLine(writer, mcxUID, -1, 8, 2, "PROG_TYPE", 1);
                WriteLine(writer, mcxUID, -1, 8, 3, "STOP_TYPE", 1);
                WriteLine(writer, mcxUID, -1, 8, 4, "EDGE_TYPE_START", 1);
                WriteLine(writer, mcxUID, -1, 8, 5, "EDGE_TYPE_END", 1);
                WriteLine(writer, mcxUID, -1, 8, 6, "->SPEED", speed);
                WriteLine(writer, mcxUID, -1, 8, 7, "SMOOTHING", 10.0);
                WriteLine(writer, mcxUID, -1, 8, 8, "STOP_TIME", 0);
                WriteLine(writer, mcxUID, -1, 8, 9, "STOP_WINDOW", 5.0);
                WriteLine(writer, mcxUID, -1, 8, 10, "VIRTUAL_POSITION_START", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 11, "VIRTUAL_POSITION_START", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 12, "VIRTUAL_POSITION_START", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 13, "VIRTUAL_POSITION_END", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 14, "VIRTUAL_POSITION_END", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 15, "VIRTUAL_POSITION_END", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 16, "POSITION_1", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 17, "POSITION_1", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 18, "POSITION_1", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 19, "POSITION_2", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 20, "POSITION_2", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 21, "POSITION_2", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 22, "POSITION_3", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 23, "POSITION_3", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 24, "POSITION_3", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 25, "POSITION_4", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 26, "POSITION_4", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 27, "POSITION_4", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 28, "POSITION_5", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 29, "POSITION_5", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 30, "POSITION_5", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 31, "POSITION_6", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 32, "POSITION_6", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 33, "POSITION_6", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 34, "ORIENTATION_1", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 35, "ORIENTATION_1", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 36, "ORIENTATION_1", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 37, "ORIENTATION_2", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 38, "ORIENTATION_2", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 39, "ORIENTATION_2", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 40, "ORIENTATION_3", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 41, "ORIENTATION_3", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 42, "ORIENTATION_3", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 43, "ORIENTATION_4", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 44, "ORIENTATION_4", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 45, "ORIENTATION_4", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 46, "ORIENTATION_5", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 47, "ORIENTATION_5", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 48, "ORIENTATION_5", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 49, "ORIENTATION_6", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 50, "ORIENTATION_6", 0.0);
                WriteLine(writer, mcxUID, -1, 8, 51, "ORIENTATION_6", 0.0);

                // MoveSynchronous has a header only; no parameters are written for it.
                WriteSectionHeader(writer, "(9) MoveSynchronous");

                // MoveOrientation writes its own Speed, Acceleration and Jerk data items. It does
                // not use the shared slope speed that the linear, circular and spline sections
                // take.
                WriteSectionHeader(writer, "(10) MoveOrientation");
                WriteLine(writer, mcxUID, -1,
                          viewModel.MoveOrientationParam.PositioningMode, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MoveOrientationParam.BlockEnd, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MoveOrientationParam.Speed, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MoveOrientationParam.Acceleration, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MoveOrientationParam.Jerk, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MoveOrientationParam.Delay, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MoveOrientationParam.TargetWindow, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MoveOrientationParam.TargetOrientationU, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MoveOrientationParam.TargetOrientationV, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MoveOrientationParam.TargetOrientationW, online);

                // MoveHalt has a single literal parameter.
                WriteSectionHeader(writer, "(11) MoveHalt");
                WriteLine(writer, mcxUID, -1, 11, 1, "HALT_MODE", 1);

                // MovePtp writes its own Speed data item. Its lines otherwise follow the
                // MoveLinear layout without a smoothing distance.
                WriteSectionHeader(writer, "(12) MovePtp");
                WriteLine(writer, mcxUID, -1,
                          viewModel.MovePtpParam.PositioningMode, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MovePtpParam.BlockEnd, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MovePtpParam.Speed, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MovePtpParam.Delay, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MovePtpParam.TargetWindow, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MovePtpParam.TargetPositionX, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MovePtpParam.TargetPositionY, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MovePtpParam.TargetPositionZ, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MovePtpParam.TargetOrientationU, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MovePtpParam.TargetOrientationV, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.MovePtpParam.TargetOrientationW, online);

                // ControlPosition and ControlOff are written as headers with no parameter lines.
                WriteSectionHeader(writer, "(20) ControlPosition");

                WriteSectionHeader(writer, "(21) ControlOff");

                // SetOutput, SetSignal and ClearSignal are filled with literal defaults only.
                WriteSectionHeader(writer, "(22) SetOutput");
                WriteLine(writer, mcxUID, -1, 22, 1, "OUTPUT_TYPE", 1);
                WriteLine(writer, mcxUID, -1, 22, 2, "OUTPUT_MASK", 0);
                WriteLine(writer, mcxUID, -1, 22, 3, "OUTPUT_LEVEL", 0);

                WriteSectionHeader(writer, "(23) SetSignal");
                WriteLine(writer, mcxUID, -1, 23, 1, "SIGNAL_TYPE", 1);
                WriteLine(writer, mcxUID, -1, 23, 2, "SIGNAL_NUMBER", 1);

                WriteSectionHeader(writer, "(24) ClearSignal");
                WriteLine(writer, mcxUID, -1, 24, 1, "SIGNAL_MASK", 0);

                // ConfigDynamics comes entirely from the view model. The order is path velocity,
                // acceleration and jerk; the max and min workspace limits for X, Y and Z; the max
                // and min orientation limits for U, V and W; then the orientation filter and
                // singularity distance.
                WriteSectionHeader(writer, "(30) ConfigDynamics");
                WriteLine(writer, mcxUID, -1,
                          viewModel.DynamicsParam.MaxPathVelocity, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.DynamicsParam.MaxPathAcceleration, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.DynamicsParam.MaxPathJerk, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.DynamicsParam.WorkspaceLimitMaxX, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.DynamicsParam.WorkspaceLimitMaxY, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.DynamicsParam.WorkspaceLimitMaxZ, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.DynamicsParam.WorkspaceLimitMinX, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.DynamicsParam.WorkspaceLimitMinY, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.DynamicsParam.WorkspaceLimitMinZ, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.DynamicsParam.OrientationLimitMaxU, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.DynamicsParam.OrientationLimitMaxV, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.DynamicsParam.OrientationLimitMaxW, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.DynamicsParam.OrientationLimitMinU, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.DynamicsParam.OrientationLimitMinV, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.DynamicsParam.OrientationLimitMinW, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.DynamicsParam.OrientationFilter, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.DynamicsParam.SingularityDistance1, online);

                // Write kinematics parameters.
                if (HardwareConfigurationUtilities.IsMcxV3(viewModel.McxInfo.Version))
                {
                    // On V3 the kinematics go into one object-level section per geometry type,
                    // numbered 32 to 36, with sub ID -1 on every line. The per-member section 31
                    // in the else branch is then not written.
                    switch (viewModel.Config.GeoType)
                    {
                        // An unknown geometry writes no kinematics section at all, not even a
                        // header.
                        case GeoType.Unknown:
                            break;

                        case GeoType.Cartesian:
                            WriteSectionHeader(writer, "(32) ConfigKinematicsCartesian");
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Cartesian.WristLength, online);
                            break;

                        // Each type reads only its own block of ConfigKinematics, so the blocks
                        // for the other geometry types are left out of the file.
                        case GeoType.Scara:
                            WriteSectionHeader(writer, "(33) ConfigKinematicsScara");
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Scara.UpperArmLength, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Scara.ForeArmLength, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Scara.TcpOffsetX, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Scara.TcpOffsetY, online);
                            break;

                        case GeoType.Delta2D:
                            WriteSectionHeader(writer, "(34) ConfigKinematicsDelta2D");
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Delta2D.UpperArmLeftLength, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Delta2D.ForeArmLeftLength, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Delta2D.UpperArmRightLength, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Delta2D.ForeArmRightLength, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Delta2D.ShoulderRightOffsetX, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Delta2D.ShoulderRightOffsetY, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Delta2D.TcpOffsetX, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Delta2D.TcpOffsetY, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Delta2D.ToolLength, online);
                            break;

                        case GeoType.Delta3D:
                            WriteSectionHeader(writer, "(35) ConfigKinematicsDelta3D");
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Delta3D.UpperArmALength, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Delta3D.ForeArmALength, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Delta3D.UpperArmBLength, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Delta3D.ForeArmBLength, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Delta3D.UpperArmCLength, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Delta3D.ForeArmCLength, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Delta3D.TcpOffsetX, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Delta3D.TcpOffsetY, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Delta3D.TcpOffsetZ, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Delta3D.TcpRadius, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Delta3D.MotorRadius, online);
                            break;

                        case GeoType.Serial6Ax:
                            WriteSectionHeader(writer, "(36) ConfigKinematicsSerial6Ax");
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Serial6Ax.ArmALength, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Serial6Ax.OffsetAB, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Serial6Ax.OffsetAD, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Serial6Ax.ArmBLength, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Serial6Ax.ArmCLength, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Serial6Ax.OffsetCD, online);
                            WriteLine(writer, mcxUID, -1,
                                      viewModel.ConfigKinematics.Serial6Ax.ArmELength, online);
                            break;

                        // Any GeoType value not listed above throws ArgumentOutOfRangeException.
                        // The writer is still disposed, and the output ends after the
                        // ConfigDynamics lines.
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
                else
                {
                    // Before V3 a single ConfigKinematics section is written. Its header appears
                    // even for an unknown geometry, in which case the section stays empty.
                    WriteSectionHeader(writer, "(31) ConfigKinematics");
                    // Member lines come out in view model order, each passed the member's ObjectId
                    // as sub ID so the loader can route it back to the same member.
                    List<McxGeoMemberViewModel> members = viewModel.Members.ToList();
                    switch (viewModel.Config.GeoType)
                    {
                        case GeoType.Unknown:
                            break;

                        case GeoType.Cartesian:
                            // A Cartesian geometry writes Offset and InvertDirection for every
                            // member, whatever its role.
                            foreach (McxGeoMemberViewModel member in members)
                            {
                                WriteLine(writer, mcxUID, GetMemberObjectID(member),
                                          member.KinematicsParam.CartesianMember.Offset, online);
                                WriteLine(writer, mcxUID, GetMemberObjectID(member),
                                          member.KinematicsParam.CartesianMember.InvertDirection, online);
                            }
                            break;

                        case GeoType.Scara:
                            foreach (McxGeoMemberViewModel member in members)
                            {
                                // For SCARA the member's role decides which parameter block is
                                // written. Shoulder and elbow add an arm length, the vertical axis
                                // has only offset and direction, and the wrist adds the TCP
                                // offsets.
                                switch (member.MemberRole)
                                {
                                    case GeoMemberRole.ScaraShoulder:
                                        WriteLine(writer, mcxUID, GetMemberObjectID(member),
                                                  member.KinematicsParam.ScaraShoulder.Offset, online);
                                        WriteLine(writer, mcxUID, GetMemberObjectID(member),
                                                  member.KinematicsParam.ScaraShoulder.InvertDirection, online);
                                        WriteLine(writer, mcxUID, GetMemberObjectID(member),
                                                  member.KinematicsParam.ScaraShoulder.ArmLength, online);
                                        break;

                                    case GeoMemberRole.ScaraElbow:
                                        WriteLine(writer, mcxUID, GetMemberObjectID(member),
                                                  member.KinematicsParam.ScaraElbow.Offset, online);
                                        WriteLine(writer, mcxUID, GetMemberObjectID(member),
                                                  member.KinematicsParam.ScaraElbow.InvertDirection, online);
                                        WriteLine(writer, mcxUID, GetMemberObjectID(member),
                                                  member.KinematicsParam.ScaraElbow.ArmLength, online);
                                        break;

                                    case GeoMemberRole.ScaraVertical:
                                        WriteLine(writer, mcxUID, GetMemberObjectID(member),
                                                  member.KinematicsParam.ScaraVertical.Offset, online);
                                        WriteLine(writer, mcxUID, GetMemberObjectID(member),
                                                  member.KinematicsParam.ScaraVertical.InvertDirection, online);
                                        break;

                                    // The ScaraWristD role reads from the ScaraWrist block.
                                    case GeoMemberRole.ScaraWristD:
                                        WriteLine(writer, mcxUID, GetMemberObjectID(member),
                                                  member.KinematicsParam.ScaraWrist.Offset, online);
                                        WriteLine(writer, mcxUID, GetMemberObjectID(member),
                                                  member.KinematicsParam.ScaraWrist.InvertDirection, online);
                                        WriteLine(writer, mcxUID, GetMemberObjectID(member),
                                                  member.KinematicsParam.ScaraWrist.TcpOffsetX, online);
                                        WriteLine(writer, mcxUID, GetMemberObjectID(member),
                                                  member.KinematicsParam.ScaraWrist.TcpOffsetY, online);
                                        break;

                                    // A member with any role other than the four SCARA roles
                                    // throws ArgumentOutOfRangeException. Lines for earlier
                                    // members of section 31 may already be in the output.
                                    default:
                                        throw new ArgumentOutOfRangeException();
                                }
                            }
                            break;

                        // Delta2D, Delta3D and Serial6Ax members all use the DeltaMember block, so
                        // each writes the same two parameters.
                        case GeoType.Delta2D:
                        case GeoType.Delta3D:
                        case GeoType.Serial6Ax:
                            foreach (McxGeoMemberViewModel member in members)
                            {
                                WriteLine(writer, mcxUID, GetMemberObjectID(member),
                                          member.KinematicsParam.DeltaMember.Offset, online);
                                WriteLine(writer, mcxUID, GetMemberObjectID(member),
                                          member.KinematicsParam.DeltaMember.InvertDirection, online);
                            }
                            break;

                        // As in the V3 branch, an unlisted GeoType throws here, after the section
                        // 31 header has already been written.
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }

                // Speed is read again here from the same data item. The value written in this
                // section and the ->SPEED lines above therefore come from two separate reads.
                WriteSectionHeader(writer, "(40) ConfigSlope");
                WriteLine(writer, mcxUID, -1,
                          viewModel.SlopeParam.SpeedDimension, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.SlopeParam.Speed, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.SlopeParam.AccelerationDimension, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.SlopeParam.Acceleration, online);
                WriteLine(writer, mcxUID, -1,
                          viewModel.SlopeParam.SpeedOverride, online);

                // DefineOptions writes every mode as the literal 1.
                WriteSectionHeader(writer, "(50) DefineOptions");
                WriteLine(writer, mcxUID, -1, 50, 1, "ENABLE_MODE", 1);
                WriteLine(writer, mcxUID, -1, 50, 2, "DISABLE_MODE", 1);
                WriteLine(writer, mcxUID, -1, 50, 3, "START_MODE", 1);
                WriteLine(writer, mcxUID, -1, 50, 4, "STOP_MODE", 1);
                WriteLine(writer, mcxUID, -1, 50, 5, "ERROR_FATAL_MODE", 1);
                WriteLine(writer, mcxUID, -1, 50, 6, "ERROR_SAFE_MODE", 1);

                // The command sections from Enable through ParamSetDefaults have no parameters, so
                // their headers are written back to back. Numbering skips from 61 to 72 and from
                // 74 to 82.
                WriteSectionHeader(writer, "(51) Enable");
                WriteSectionHeader(writer, "(52) Disable");
                WriteSectionHeader(writer, "(53) Start");
                WriteSectionHeader(writer, "(54) Stop");
                WriteSectionHeader(writer, "(55) Break");
                WriteSectionHeader(writer, "(56) Continue");
                WriteSectionHeader(writer, "(57) ErrorStopChannel");
                WriteSectionHeader(writer, "(58) ErrorStop");
                WriteSectionHeader(writer, "(59) ErrorDisable");
                WriteSectionHeader(writer, "(60) Clear");
                WriteSectionHeader(writer, "(61) Reset");
                WriteSectionHeader(writer, "(72) BufferStop");
                WriteSectionHeader(writer, "(73) BufferRelease");
                WriteSectionHeader(writer, "(74) BufferClear");
                WriteSectionHeader(writer, "(82) ParamSetDefaults");

                // ParamPutToFile and ParamGetFromFile both write FILE_ID 1 as a literal.
                WriteSectionHeader(writer, "(83) ParamPutToFile");
                WriteLine(writer, mcxUID, -1, 83, 1, "FILE_ID", 1);

                WriteSectionHeader(writer, "(84) ParamGetFromFile");
                WriteLine(writer, mcxUID, -1, 84, 1, "FILE_ID", 1);

                // DefineUnits passes the position, speed, acceleration and jerk units from the
                // geometry configuration through the overload with explicit function and parameter
                // numbers, which takes no online flag. The orientation unit is the literal 1.
                WriteSectionHeader(writer, "(85) DefineUnits");
                WriteLine(writer, mcxUID, -1, 85, 1, "UNIT_POSITION", viewModel.Config.Units.Position);
                WriteLine(writer, mcxUID, -1, 85, 2, "UNIT_SPEED", viewModel.Config.Units.Speed);
                WriteLine(writer, mcxUID, -1, 85, 3, "UNIT_ACCELERATION", viewModel.Config.Units.Acceleration);
                WriteLine(writer, mcxUID, -1, 85, 4, "UNIT_JERK", viewModel.Config.Units.Jerk);
                WriteLine(writer, mcxUID, -1, 85, 5, "UNIT_ORIENTATION", 1);
            }
        }
    }
}
