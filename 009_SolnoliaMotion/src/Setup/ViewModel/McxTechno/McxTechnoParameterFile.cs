/*
 * Converts MCX techno parameter files to and from the setup view model's data items.
 * LoadParameterFile reads entries through the base class ReadFile, builds an item ID from each
 * techno entry and writes the parsed value into every matching numeric item, either across the
 * whole view model or within one group member. SaveParameterFile first collects each member's
 * position, speed, acceleration, deceleration and target window as strings. It then writes a fixed
 * sequence of function sections, reusing those strings wherever the same quantity appears in
 * several functions. Both methods pass the online flag unchanged to the base class read and write
 * helpers.
 */
using Solnolia.Common;
using Solnolia.Common.Jet32;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Model.DataItems;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Solnolia.Motion.Setup.ViewModel.McxTechno
{
    /// <summary>
    /// Reader/Writer for MCX Techno Parameter Files (*.dat)
    /// </summary>
    internal class McxTechnoParameterFile : McxParameterFileBase
    {
        /// <summary>
        /// Entries of any other object class are skipped, and entries whose ID matches no item
        /// change nothing, so a partial file only updates the values it names. Parse failures are
        /// not caught here and end the load part way, with earlier entries already written.
        /// </summary>
        public static void LoadParameterFile(McxTechnoViewModel viewModel, FileInfo file, bool online)
        {
            //member list
            var members = viewModel.Members.ToList();

            //read file
            var paramFile = ReadFile(file);
            foreach (var entry in paramFile.parameterEntries)
            {
                // Only techno entries are applied. The ID pads the function and parameter numbers
                // to two digits, so function 5, parameter 3 gives MC020503; numbers of 100 or more
                // stay three digits wide.
                if (entry.mcxObjClass == MCObjectClass.Techno)
                {
                    
                    //unique id (MC02 + FccNr + ParamNr
                    var itemID = $"MC02{entry.mcxFctNo:00}{entry.mcxParamNo:00}";

                    //select items to write
                    IEnumerable<IJetUpdateItem> items;
                    // A negative sub ID addresses the whole object: every item carrying the ID in
                    // any update group of the view model receives the value, so several items that
                    // share one ID are all written.
                    if (entry.mcxSubID < 0)
                    {
                        items = viewModel.UpdateItems.SelectMany(group => group.Items).Where(i => object.Equals(itemID, i.ID));
                    }
                    else
                    {
                        // Otherwise the sub ID selects one member by its configured object ID;
                        // SingleOrDefault throws if two members share that ID and yields null if
                        // none matches.
                        var member = members.SingleOrDefault(m => entry.mcxSubID == m.Config.ObjectID);  //Group member ID ?
                        // A missing member falls back to an empty sequence, so the entry is
                        // ignored instead of throwing.
                        items = member?.UpdateItems.SelectMany(group => group.Items).Where(i => object.Equals(itemID, i.ID)) ?? Array.Empty<IJetUpdateItem>();
                    }

                    // The item's type picks the parser, so a value such as 2.5 aimed at an int
                    // item makes int.Parse throw a FormatException; items of any other type are
                    // skipped.
                    foreach (var item in items)
                    {
                        if (item is IJetNumericDataItem<int>)
                        {
                            // int.Parse uses the current culture and rejects decimals and empty
                            // strings.
                            WriteValue((IJetNumericDataItem<int>)item, online, int.Parse(entry.value));
                        }
                        else if (item is IJetNumericDataItem<double>)
                        {
                            WriteValue((IJetNumericDataItem<double>)item, online, NumberUtilities.ParseDouble(entry.value));
                        }
                        else
                        {
                            //not supported
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sections are written in a fixed order, with a header for each function even when no
        /// parameter lines follow, so the layout does not depend on the member list. With no
        /// members, only the headers and the member-independent DefineOptions block are written.
        /// The writer is disposed when the method returns, which flushes the file.
        /// </summary>
        public static void SaveParameterFile(McxTechnoViewModel viewModel, FileInfo file, bool online)
        {
            //member list
            var members = viewModel.Members.ToList();

            //text format
            var sTemplate = GetLinePrefix(viewModel.ObjectUid);

            //Headline
            using StreamWriter writer = CreateFile(viewModel.ObjectUid, file);

            //Write technology values
            var values = new Dictionary<int, (string a, string v, string bt, string bh, string win)>();
            // Each member's shared values are read once here. The tuple fields hold, in order,
            // target position, target speed, acceleration, deceleration and target window. Add
            // throws ArgumentException if two members have the same ObjectId, before any section
            // is written.
            foreach (var member in members)
            {
                values.Add(member.ObjectId, (
                    GetValueAsString(member.MovePtpParam.TargetPosition, online),
                    GetValueAsString(member.MoveSpeedParam.TargetSpeed, online),
                    GetValueAsString(member.MoveAccelerationParam.Acceleration, online),
                    GetValueAsString(member.MoveDecelerationParam.Deceleration, online),
                    GetValueAsString(member.MovePtpParam.TargetWindow, online)
                    ));
            }

            //Write (5) MovePTP
            WriteSectionHeader(writer, "(5) MovePTP");
            //[2] PositionMode = MC02{FccNr}{ParamNr}
            //[3] TargetPosition c
            //[4] Speed
            //[5] Accel
            //[6] Decel
            //[7] TargetWindow
            foreach (var member in members)
            {
                // Each line is the object prefix, the member ID in brackets, the
                // function-parameter number, the name and the value; position mode is a fixed 1
                // and is not read from the member.
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  5-2      ->POSITION_MODE                    1");
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  5-3      ->POSITION                         {values[member.ObjectId].a}");
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  5-4      ->SPEED                            {values[member.ObjectId].v}");
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  5-5      ->ACCELERATION                     {values[member.ObjectId].bt}");
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  5-6      ->DECELERATION                     {values[member.ObjectId].bh}");
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  5-7      ->TARGET_WINDOW                    {values[member.ObjectId].win}");
                writer.WriteLine();
            }

            //(6) MoveVelocity
            WriteSectionHeader(writer, "(6) MoveVelocity");
            //[2] VelocityDirection (not available)
            //[3] TargetVelocity
            //[4] Accel
            //[5] Decel
            foreach (var member in members)
            {
                // Direction is written as 0 because no member value supplies it; speed,
                // acceleration and deceleration repeat the MovePTP values.
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  6-2      ->DIRECTION_NEGATIVE               0");
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  6-3      ->SPEED                            {values[member.ObjectId].v}");
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  6-4      ->ACCELERATION                     {values[member.ObjectId].bt}");
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  6-5      ->DECELERATION                     {values[member.ObjectId].bh}");
                writer.WriteLine();
            }

            //(7) MoveHalt
            WriteSectionHeader(writer, "(7) MoveHalt");
            //[2] HaltMode (not available)
            //[3] HaltDeceleration
            foreach (var member in members)
            {
                // Halt mode is a fixed 1; halt deceleration reuses the member's deceleration.
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  7-2      ->HALT_MODE                        1");
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  7-3      ->DECELERATION                     {values[member.ObjectId].bh}");
                writer.WriteLine();
            }

            //(8) MoveReverse
            WriteSectionHeader(writer, "(8) MoveReverse");

            //(9) MovePosition
            WriteSectionHeader(writer, "(9) MovePosition");
            //[2] PositionMode
            //[3] TargetPosition
            //[4] TargetWindow
            foreach (var member in members)
            {
                // Position and target window are the same strings that were written under MovePTP.
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  9-2       ->POSITION_MODE                   1");
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  9-3       ->POSITION                        {values[member.ObjectId].a}");
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  9-4       ->TARGET_WINDOW                   {values[member.ObjectId].win}");
                writer.WriteLine();
            }

            //(10) MoveSpeed
            WriteSectionHeader(writer, "(10) MoveSpeed");
            //[2] TargetSpeed
            foreach (var member in members)
            {
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  10-2      ->SPEED                           {values[member.ObjectId].v}");
                writer.WriteLine();
            }

            //(11) MoveAcceleration
            WriteSectionHeader(writer, "(11) MoveAcceleration");
            //[2] TargetAccel
            foreach (var member in members)
            {
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  11-2      ->ACCELERATION                    {values[member.ObjectId].bt}");
                writer.WriteLine();
            }

            //(12) MoveDeceleration
            WriteSectionHeader(writer, "(12) MoveDeceleration");
            //[2] TargetDecel
            foreach (var member in members)
            {
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  12-2      ->DECELERATION                    {values[member.ObjectId].bh}");
                writer.WriteLine();
            }

            // n/a
            WriteSectionHeader(writer, "(13) MoveBase");
            WriteSectionHeader(writer, "(14) SetBase");
            WriteSectionHeader(writer, "(15) MoveCouple");
            WriteSectionHeader(writer, "(16) MoveDecouple");
            WriteSectionHeader(writer, "(20) ControlPosition");
            WriteSectionHeader(writer, "(21) ControlSpeed");
            WriteSectionHeader(writer, "(22) ControlOff");
            WriteSectionHeader(writer, "(23) StartCapture");
            WriteSectionHeader(writer, "(24) StopCapture");

            //(30) ConfigGearing
            WriteSectionHeader(writer, "(30) ConfigGearing");
            //[2] Factor
            //[3] Divisor
            //[4] Offset
            foreach (var member in members)
            {
                // A master member writes factor and divisor 1, a one-to-one ratio, whatever its
                // gearing parameters hold.
                string factor = member.IsMaster ? "1" : GetValueAsString(member.GearingParam.Factor, online);
                string divisor = member.IsMaster ? "1" : GetValueAsString(member.GearingParam.Divisor, online);
                // Offset is read as a number so that externally controlled members can be forced
                // to 0; it is then formatted with DoubleToString instead of GetValueAsString.
                double offset = member.IsExternallyControlled ? 0 : ReadValue(member.GearingParam.Offset, online);
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  30-2       FACTOR                            {factor}");
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  30-3       DIVISOR                           {divisor}");
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  30-4       OFFSET                            {DoubleToString(offset)}");
                writer.WriteLine();
            }


            //(33) ConfigControl
            WriteSectionHeader(writer, "(33) ConfigControl");

            //(36) ConfigFilter
            WriteSectionHeader(writer, "(36) ConfigFilter");
            foreach (var member in members)
            {
                // Only the filter gain is written for each member.
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  36-2       FILTER_GAIN                       {GetValueAsString(member.FilterParam.Gain, online)}");
                writer.WriteLine();
            }

            //(37) ConfigPrintMark
            WriteSectionHeader(writer, "(37) ConfigPrintMark");

            //(40) ConfigSlope
            WriteSectionHeader(writer, "(40) ConfigSlope");
            foreach (var member in members)
            {
                //[2] SlopeType
                //[3] SpeedType
                //[4] Speed
                //[5] AccelType
                //[6] Accel
                //[7] Decel

                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  40-2       SLOPE_TYPE                        {GetValueAsString(member.SlopeParam.SlopeType, online)}");
                // Slope, speed and acceleration types come from the slope parameters, while speed
                // and ramp values are the shared strings collected at the top, so they match the
                // motion sections.
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  40-3       SPEED_TYPE                        {GetValueAsString(member.SlopeParam.SpeedType, online)}");
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  40-4       SPEED                             {values[member.ObjectId].v}");
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  40-5       ACCELERATION_TYPE                 {GetValueAsString(member.SlopeParam.AccelerationType, online)}");
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  40-6       ACCELERATION                      {values[member.ObjectId].bt}");
                writer.WriteLine($"{sTemplate}[{member.ObjectId}]  40-7       DECELERATION                      {values[member.ObjectId].bh}");
                writer.WriteLine();
            }

            //(41) LoadCamFunction
            WriteSectionHeader(writer, "(41) LoadCamFunction");

            //(42) DefineCamFunction
            WriteSectionHeader(writer, "(42) DefineCamFunction");

            //(43) StartCamFunction
            WriteSectionHeader(writer, "(43) StartCamFunction");

            //(44) ReadCamFunction
            WriteSectionHeader(writer, "(44) ReadCamFunction");

            //(44) ReadCamFunction
            WriteSectionHeader(writer, "(44) ReadCamFunction");

            //(47) DefineVirtualAxis
            WriteSectionHeader(writer, "(47) DefineVirtualAxis");

            //(50) DefineOptions
            WriteSectionHeader(writer, "(50) DefineOptions");
            // DefineOptions is written once for the whole object, with no member ID in brackets;
            // every mode is a fixed value, 1 except the drive error mode, which is 4.
            writer.WriteLine($"{sTemplate}  50-1          ENABLE_MODE                          1");
            writer.WriteLine($"{sTemplate}  50-2          DISABLE_MODE                         1");
            writer.WriteLine($"{sTemplate}  50-3          START_MODE                           1");
            writer.WriteLine($"{sTemplate}  50-4          STOP_MODE                            1");
            writer.WriteLine($"{sTemplate}  50-5          ERROR_FATAL_MODE                     1");
            writer.WriteLine($"{sTemplate}  50-6          ERROR_SAFE_MODE                      1");
            writer.WriteLine($"{sTemplate}  50-7          ERROR_DRIVE_MODE                     4");
            writer.WriteLine();

            //(51) Enable
            WriteSectionHeader(writer, "(51) Enable");

            //(52) Disable
            WriteSectionHeader(writer, "(52) Disable");

            //(53) Start
            WriteSectionHeader(writer, "(53) Start");

            //(54) Stop
            WriteSectionHeader(writer, "(54) Stop");

            //(55) Break
            WriteSectionHeader(writer, "(55) Break");

            //(56) Continue
            WriteSectionHeader(writer, "(56) Continue");

            //(57) ErrorStopChannel
            WriteSectionHeader(writer, "(57) ErrorStopChannel");

            //(58) ErrorStop
            WriteSectionHeader(writer, "(58) ErrorStop");

            //(59) ErrorDisable
            WriteSectionHeader(writer, "(59) ErrorDisable");

            //(60) Clear
            WriteSectionHeader(writer, "(60) Clear");

            //(61) Reset
            WriteSectionHeader(writer, "(61) Reset");

            //(82) ParamSetDefaults
            WriteSectionHeader(writer, "(82) ParamSetDefaults");

            //(83) ParamPutToFile
            WriteSectionHeader(writer, "(83) ParamPutToFile");

            //(84) ParamGetFromFile
            WriteSectionHeader(writer, "(84) ParamGetFromFile");

            //(90) ReadStatus
            WriteSectionHeader(writer, "(90) ReadStatus");

            //(91) ReadError
            WriteSectionHeader(writer, "(91) ReadError");
        }
    }
}
