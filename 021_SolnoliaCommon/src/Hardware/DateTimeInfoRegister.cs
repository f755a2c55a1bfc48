/*
 * Reads the register numbers of a date and time block from an XML node: seconds, minutes, hours,
 * day, month, year and a trigger. Each read passes 0 as the fallback to GetValue, and
 * HasDateTimeRegisters treats 0 as an unset register.
 */
using Solnolia.Common.DataTypes.Serialization;
using System.Xml;

namespace Solnolia.Common.Hardware
{
    public class DateTimeInfoRegister
    {
        internal DateTimeInfoRegister(XmlNode xmlDateTimeInfoRegister)
        {
            SecondReg = xmlDateTimeInfoRegister.GetValue<uint>("Seconds", 0u);
            MinuteReg = xmlDateTimeInfoRegister.GetValue<uint>("Minutes", 0u);
            HourReg = xmlDateTimeInfoRegister.GetValue<uint>("Hours", 0u);
            DayReg = xmlDateTimeInfoRegister.GetValue<uint>("Day", 0u);
            MonthReg = xmlDateTimeInfoRegister.GetValue<uint>("Month", 0u);
            YearReg = xmlDateTimeInfoRegister.GetValue<uint>("Year", 0u);
            TriggerReg = xmlDateTimeInfoRegister.GetValue<uint>("Trigger", 0u);

            // True only when all six date and time registers are nonzero. The trigger register is
            // not part of the test, so a block with no trigger can still count as complete.
            HasDateTimeRegisters = SecondReg != 0u &&
                                    MinuteReg != 0u &&
                                    HourReg != 0u &&
                                    DayReg != 0u &&
                                    MonthReg != 0u &&
                                    YearReg != 0u;
        }

        public uint SecondReg { get; }
        public uint MinuteReg { get; }
        public uint HourReg { get; }
        public uint DayReg { get; }
        public uint MonthReg { get; }
        public uint YearReg { get; }
        public uint TriggerReg { get; }
        public bool HasDateTimeRegisters { get; }
    }
}
